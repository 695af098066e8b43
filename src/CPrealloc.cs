/*
 * Awake allocates a 500000-byte array, fills it with 0xFF, and drops it; Dispose is empty, so only
 * the garbage collector reclaims it.
 */
using UnityEngine;
using System;

public class CPrealloc : MonoBehaviour
{
    void Awake() {
        using ( HeapBlock heapBlock = new HeapBlock()) {

            for( int i=0; i<heapBlock.bytes.Length; ++i ) {
                heapBlock.bytes[i] = 0xFF;             
            }
        }
    }

    private class HeapBlock : IDisposable
    {
        public byte[] bytes = new byte[ 500000 ];

        public void Dispose () {
           
        }
    }

}

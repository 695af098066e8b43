using UnityEngine;
using System;

/// <summary>
/// Runs the child path tests in order and stops at the first failure.
/// </summary>
public class CPathTestManager : MonoBehaviour {
	
	private Action<bool> m_endCallback;
	
	// Runs specified tests
	public void StartTests( Action<bool> endCallback )
	{
		// The callback is stored first: the coroutine runs up to its first yield at once, and with
		// no tests, or a test that finishes at once, it calls the callback before StartCoroutine returns.
		m_endCallback = endCallback;
		
		StartCoroutine(RunAllTests());
	}

	//determine what tests you want to run
	System.Collections.IEnumerator RunAllTests()
	{
		CPathTest[] tests = GetComponentsInChildren<CPathTest>();
		
		for (int p_i = 0; p_i < tests.Length; p_i++)
		{
			tests[p_i].Test();
            Debug.Log("TESTANDO O CARA " + p_i);
			while (!tests[p_i].IsDone)
			{
				yield return null;
			}
			Debug.Log("ACABOU TESTE DO CARA " + p_i);
			if (!tests[p_i].IsSuccessful)
			{
                Debug.Log("FALHOU TESTE DO CARA " + p_i);
				m_endCallback(false);
				yield break;
			}
		}
		Debug.Log("PASSOU TESTE");
		m_endCallback(true);
	}
}

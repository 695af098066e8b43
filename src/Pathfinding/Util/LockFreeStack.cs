using System.Linq;
using System.Threading;

namespace Pathfinding.Util {
    /**
	 * Very simple lock free stack.
	 * This avoids having to lock any threads since locking will block the thread
	 * for thread switches which is very slow in some cases.
	 * Instead this class will use an atomic compare-and-swap (interlocked.CompareExchange) operation
	 * on the head of the stack to make sure it is consistent.
	 */
    public class LockFreeStack {
        /** Head of the stack.
		 * The object at the top of the stack.
		 */
        public Path head;

        /** Push an item to the stack */
        public void Push(Path p) {
            // Retries until no other thread has moved head between reading it and swapping it.
            while (true) {
                // next is linked before publishing, so a concurrent PopAll always sees a complete
                // chain.
                p.next = head;
                // Try to switch the pointer to the new value
                Path tmp = System.Threading.Interlocked.CompareExchange(ref head, p, p.next);

                // if the head was equal to the item, then we know that
                // it was successfully changed and we can break the loop
                // otherwise try again
                if (tmp == p.next) {
                    break;
                }
            }
        }

        /** Pop all items from the stack.
		 * Pops all items from the stack and resets the #head
		 */
        public Path PopAll() {
            // Detaches the whole chain in one atomic step. The result is newest first, linked
            // through next, and null when empty.
            return System.Threading.Interlocked.Exchange(ref head, null);
        }
    }
}

/*
 * Runs a for loop body over an index range on one worker thread per processor core. Workers claim
 * chunks of indices from a shared counter until the range runs out, and the caller blocks until
 * every worker reports idle. Each static For call builds a new pool, runs a single loop and then
 * closes the pool. If there is only one core, the loop runs inline on the calling thread.
 */
using System;
using System.Threading;
using UnityEngine;

namespace Pathfinding.Threading
{
	/**
	 * Performs many calculations in parallel using multiple threads.
	 */
	public class Parallel
	{
		private Parallel Instance = null;
		/// <summary>
		/// One auto-reset event per worker. Setting it wakes that worker once, either for a job or
		/// for shutdown.
		/// </summary>
		private AutoResetEvent[] jobAvailable;
		/// <summary>
		/// Created signaled. ForLoop resets these and then waits until each worker sets its own
		/// again.
		/// </summary>
		private ManualResetEvent[] threadIdle;
		private Thread[] threads;
        private static System.Object sync = new System.Object();

		/// <summary>
		/// Static, and overwritten with the processor count by every Initialize call.
		/// </summary>
		public static int threadsCount = 2;

		/// <summary>
		/// Number of loop iterations a worker claims per grab, multiplied by step.
		/// </summary>
		public static int iterationStepLength = 10;

        /// <summary>
        /// Next unclaimed index, shared by all workers and advanced only with Interlocked.Add.
        /// </summary>
        private int currentIndex = 0;

		private int stopIndex;

		private int step = 1;

		public delegate void ForLoopBody(int i);

		private ForLoopBody loopBody;

		public Parallel ()
		{
		}
		private void Initialize ()
		{
			threadsCount = Environment.ProcessorCount;
			// With one core no threads or events are created, and ForLoop takes its inline path.
			if (threadsCount <= 1) return;
			jobAvailable = new AutoResetEvent[threadsCount];
			threadIdle = new ManualResetEvent[threadsCount];
			threads = new Thread[threadsCount];
			for (int i = 0; i < threadsCount; i++) {
				jobAvailable [i] = new AutoResetEvent (false);
				threadIdle [i] = new ManualResetEvent (true);
				threads [i] = new Thread (WorkerThread);
				// Foreground threads keep the process alive until Close lets them exit.
				threads [i].IsBackground = false;
				threads [i].Start (i);
			}
		}
		/// <summary>
		/// A null loopBody is the shutdown signal: each worker wakes, sees null and leaves its
		/// loop.
		/// </summary>
		public void Close ()
		{
			loopBody = null;
			for (int i = 0; i < threadsCount; i++) {
				jobAvailable [i].Set ();
			}
		}
		public static void For (int start, int stop, ForLoopBody loopBody)
		{
			For (start, stop, 1, loopBody);
		}
		public static void For (int start, int stop, int stepLength, ForLoopBody loopBody)
		{
			For (start, stop, stepLength, loopBody, true);
		}
		public static void For (int start, int stop, int stepLength, ForLoopBody loopBody, bool close)
		{
			Parallel parallel = new Parallel();
			parallel.Initialize ();
			parallel.ForLoop (start, stop, stepLength, loopBody, true);
		}

		public void ForLoop (int start, int stop, int stepLength, ForLoopBody loopBody, bool close)
		{
            // The lock is on a static object, so only one ForLoop runs at a time across all
            // instances.
            lock (sync)
            {
                // Step lengths below 1 are treated as 1.
                stepLength = stepLength < 1 ? 1 : stepLength;
                currentIndex = start;
                stopIndex = stop;
                this.loopBody = loopBody;
                step = stepLength;
                if (threadsCount <= 1)
                {
                    for (int i = start; i < stop; i += stepLength)
                    {
                        loopBody(i);
                    }
                    return;
                }
                for (int i = 0; i < threadsCount; i++)
                {
                    // Idle is reset before the job is signaled, so the waits below cannot pass
                    // before a worker has finished.
                    threadIdle[i].Reset();
                    jobAvailable[i].Set();
                }
                for (int i = 0; i < threadsCount; i++)
                {
                    threadIdle[i].WaitOne();
                }
                if (close)
                {
                    Close();
                }
            }
		}
		private void WorkerThread(System.Object index)
		{
			int i = (int)index;
			int current = 0;
			while (true) {
				// Waits for a job or for shutdown.
				jobAvailable [i].WaitOne ();
				if (loopBody == null) {
					break;
				}
				while (true) {
					// Claims a chunk atomically. Example: with step 2 and iterationStepLength 10,
					// each claim advances the counter by 20, so with start 0 and stop 35 one
					// worker runs 0, 2 … 18 and the next runs 20 … 34.
					current = Interlocked.Add (ref currentIndex, iterationStepLength * step);
					int start = current - iterationStepLength * step;
					bool reachEnd = false;
					// The final chunk is clipped to stopIndex. Later claims start past the end,
					// run nothing and exit the loop.
					if (current >= stopIndex) {
						reachEnd = true;
						current = stopIndex;
					}
					for ( int j = start; j < current; j += step) {
						loopBody (j);
					}
					if (reachEnd)
						break;
				}
				// Reports this worker done so that ForLoop's wait can finish.
				threadIdle [i].Set ();
			}
		}
	}
}

/*
 * Builds the ITestResult values the runner passes around: single results for a success, an
 * assertion failure or an unhandled exception, and aggregates that combine them. Accumulate never
 * changes the receiver; each call returns a new result, and Successes and Failures sum over every
 * leaf. Report walks the results in order, handing each leaf to an IReporter and stopping as soon
 * as the reporter returns false.
 */
namespace UTest
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;

    public static class TestResultFactory 
    {
        /// <summary>
        /// An empty aggregate, counting zero and reporting nothing, is the starting value for every
        /// fold.
        /// </summary>
        public static ITestResult GetNeutral() 
        {
            return new AggregatedTestsResult();
        }

        /// <summary>
        /// With stopOnFirstFailure, the fold returns as soon as a failure has been added. For
        /// results pass, fail, pass, it returns after the second with 1 success and 1 failure, and
        /// with a lazy source such as TestsService the third test never runs.
        /// </summary>
        public static ITestResult Accumulate(IEnumerable<ITestResult> enumerable, bool stopOnFirstFailure)
        {
            ITestResult ret = GetNeutral();

            foreach(ITestResult r in enumerable)
            {
                ret = ret.Accumulate(r);

                if(stopOnFirstFailure && ret.Failures > 0)
                {
                    return ret;
                }
            }
        
            return ret;
        }

        public static ITestResult GetASuccess() 
        {
            return new SuccessfulTestResult();
        }

        public static ITestResult GetAFailure(AssertionFailure exception, string moduleName, string testName) 
        {
            return new AssertFailedTestResult(exception, moduleName, testName);
        }

        public static ITestResult GetAFailure(Exception exception) 
        {
            return new UnhandledExceptionFailure(exception);
        }

        /// <summary>
        /// Composite result whose counts are summed over its children on every read.
        /// </summary>
        private class AggregatedTestsResult : ITestResult 
        {
            private List<ITestResult> m_aggregates;
        
            public AggregatedTestsResult() 
            {
                m_aggregates = new List<ITestResult>();
            }
        
            /// <summary>
            /// Copies the list so the new aggregate never shares its list with the source.
            /// </summary>
            public AggregatedTestsResult(IList<ITestResult> aggregates) 
            {
                m_aggregates = new List<ITestResult>(aggregates);
            }
            
            public int Successes 
            {
                get 
                {
                    int ret = 0;
        
                    foreach(ITestResult r in m_aggregates) 
                    {
                        ret += r.Successes;
                    }
        
                    return ret;
                }
            }

            public int Failures 
            {
                get 
                {
                    int ret = 0;
        
                    foreach (ITestResult r in m_aggregates) 
                    {
                        ret += r.Failures;
                    }
        
                    return ret;
                }
            }

            public ITestResult Accumulate(ITestResult other) 
            {
                // The copy constructor plus the collection initializer, which calls Add on
                // m_aggregates, returns a new aggregate with other appended and leaves the
                // receiver untouched. Folding a, b and c from neutral gives [a], then [a,b], then
                // [a,b,c].
                return new AggregatedTestsResult(m_aggregates) { m_aggregates = { other } };
            }

            public bool Report(IReporter reporter) 
            {
                foreach(ITestResult r in m_aggregates) 
                {
                    // The first child that returns false stops the walk, and false propagates
                    // upward.
                    if(!r.Report(reporter))
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Leaf result with fixed counts: subclasses pass 1/0 for a success or 0/1 for a failure
        /// and supply Report.
        /// </summary>
        public abstract class AtomicTestResult : ITestResult 
        {
            private int m_successes;
            private int m_failures;

            public abstract bool Report(IReporter reporter);

            public AtomicTestResult(int successes, int failures) 
            {
                m_successes = successes;
                m_failures = failures;
            }

            public int Failures 
            {
                get { return m_failures; }
            }

            public int Successes 
            {
                get { return m_successes; }
            }

            public ITestResult Accumulate(ITestResult other) 
            {
                // Combining a leaf with another result wraps both in a new two-child aggregate, so
                // a success plus a failure counts 1 and 1.
                return new AggregatedTestsResult( new List<ITestResult>{ this, other } );
            }

        }

        /// <summary>
        /// Failure from an Assert call, keeping what Report needs to locate and describe it.
        /// </summary>
        private class AssertFailedTestResult : AtomicTestResult 
        {
            private AssertionFailure m_exception;
            private string m_moduleName;
            private string m_testName;

            public AssertFailedTestResult(AssertionFailure exception, string moduleName, string testName) : base(0, 1) 
            {
                m_exception = exception;
                m_moduleName = moduleName;
                m_testName = testName;
            }

            public override bool Report(IReporter reporter)
            {
                // Frame 0 is the Assert method that threw and frame 1 is the test code that called
                // it. Without debug symbols, the line comes back as 0 and the file as null.
                StackTrace trace = new StackTrace(m_exception, true);

                StackFrame frame = trace.GetFrame(1);
 
                int line = frame.GetFileLineNumber();
                string file = frame.GetFileName();

                return reporter.ReportFailure(new AssertFailureReport(line, file, m_moduleName, m_testName, m_exception.AssertMessage, m_exception.AssertType));
            }
        }

        private class UnhandledExceptionFailure : AtomicTestResult 
        {
            private Exception m_exception;

            public UnhandledExceptionFailure(Exception exception) : base(0, 1) 
            {
                m_exception = exception;
            }

            public override bool Report(IReporter reporter) 
            {
                // Passes the reporter an UnhandledExceptionFailureReport, which carries no fields.
                return reporter.ReportFailure(new UnhandledExceptionFailureReport());
            }
        }

        private class SuccessfulTestResult : AtomicTestResult 
        {
            public SuccessfulTestResult() : base(1, 0) 
            {
            }   

            public override bool Report(IReporter reporter)
            {
                // Reports success with two fixed strings, not with details of the test.
                return reporter.ReportSuccess("uhul", "uhul");
            }
        }
    }
}

/*
 * Collects the Test-marked instance methods of one module type, public or not, and runs them
 * lazily. Each enumeration creates one fresh module object, runs every test on it in the order
 * reflection returned them, and then disposes the object. RunAllTests folds all the results into
 * one aggregate.
 */
namespace UTest
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    public class TestModuleInstance : IEnumerable<ITestResult> 
    {
        private IList<TestInstance> m_allTests;
        private Type m_moduleType;
        private string m_moduleName;

        public TestModuleInstance(Type t, string moduleName) 
        {
            IEnumerable<MethodInfo> methods = t.GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Where( m => m.GetCustomAttributes(typeof(Test), false).Length > 0);
                
            m_allTests = new List<TestInstance>();
            m_moduleType = t;
            m_moduleName =  moduleName;

            foreach (MethodInfo mi in methods) 
            {
                m_allTests.Add(new TestInstance(mi));
            }

        }
        
        IEnumerator<ITestResult> IEnumerable<ITestResult>.GetEnumerator() 
        {
            // The module type needs a public parameterless constructor and must implement
            // IDisposable. All tests in one pass share this object and any state it keeps.
            using (IDisposable testInstance = (IDisposable)Activator.CreateInstance(m_moduleType)) 
            {
                foreach (TestInstance test in m_allTests) 
                {
                    // Each test runs only when the caller advances, so stopping early skips the
                    // later tests. Disposal happens when enumeration finishes or the enumerator is
                    // disposed.
                    yield return test.Run(testInstance, m_moduleName);
                }
            }
        }

        IEnumerator IEnumerable.GetEnumerator() 
        {
            return ((IEnumerable<ITestResult>)this).GetEnumerator();
        }

        public ITestResult RunAllTests() 
        {
            ITestResult aggregatedResult = TestResultFactory.GetNeutral();

            foreach (var result in this) 
            {
                aggregatedResult = aggregatedResult.Accumulate(result);
            }

            return aggregatedResult;
        }
    }
}

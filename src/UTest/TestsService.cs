/*
 * Entry point of the test runner. It finds every class marked Module in an assembly, builds a
 * TestModuleInstance for each, and exposes all their results as one lazy sequence. Each
 * enumeration runs every module again in the order found, with fresh module objects, so a caller
 * can stop early or pass the service to TestResultFactory.Accumulate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UTest
{
    public class TestsService : IEnumerable<ITestResult> 
    {
        private IList<TestModuleInstance> m_allTestModules;

        /// <summary>
        /// Private; instances are created only by GetTestService.
        /// </summary>
        private TestsService(IList<TestModuleInstance> allTestModules) 
        {
            m_allTestModules = allTestModules;
        }

        IEnumerator<ITestResult> IEnumerable<ITestResult>.GetEnumerator()
        {
            foreach(TestModuleInstance module in m_allTestModules)
            {
                IEnumerable<ITestResult> results = module;
                foreach(ITestResult result in results)
                {
                    yield return result;
                }
            }
        }

        // This implementation is needed by .NET but never used..
        IEnumerator IEnumerable.GetEnumerator()
        {
            // Same walk as the generic enumerator, so a non-generic foreach yields the same
            // results.
            foreach(TestModuleInstance module in m_allTestModules)
            {
                IEnumerable<ITestResult> results = module;
                foreach(ITestResult result in results)
                {
                    yield return result;
                }
            }
        }

        public static TestsService GetTestService(Assembly assembly) 
        {
            return new TestsService( BuildTestModuleList(assembly) );
        }

        private static IList<TestModuleInstance> BuildTestModuleList(Assembly assembly) 
        {
            IList<Type> moduleTypes = Helpers.GetAllConformingTypes<Module>(assembly);
            IList<TestModuleInstance> ret = new List<TestModuleInstance>();

            foreach (Type t in moduleTypes) 
            {
                // Index 0 is safe because only types carrying Module were returned. The module
                // name comes from the attribute, not from the class name.
                string name = ((Module)(t.GetCustomAttributes(typeof(Module), false)[0])).Name;

                ret.Add(new TestModuleInstance(t, name));
            }

            return ret;
        }
    }
}

/*
 * Runs one reflected test method on a module object and turns the outcome into an ITestResult. A
 * normal return gives a success, an AssertionFailure gives an assertion failure with module and
 * test names, and any other exception gives an unhandled-exception failure.
 */
namespace UTest
{
    using System;
    using System.Reflection;

    public class TestInstance 
    {
        private MethodInfo m_method;
       
        public TestInstance(MethodInfo method) 
        {
            m_method = method;
        }

        public ITestResult Run(object testSubject, string moduleName) 
        {
            try 
            {
                try 
                {
                    // Reflection wraps whatever the test throws in a TargetInvocationException;
                    // unwrapping lets the outer handlers see the real exception type.
                    m_method.Invoke(testSubject, new object[] { });
                }
                catch (TargetInvocationException e)
                {
                    // Rethrown with its own stack trace, so a report can find the assert's caller.
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
                catch (Exception e)
                {
                    // Exceptions raised by Invoke itself, such as a parameter count mismatch,
                    // become unhandled-exception failures.
                    return TestResultFactory.GetAFailure(e);
                }
            }
            catch (AssertionFailure e)
            {
                // Index 0 exists because TestModuleInstance only keeps methods that carry Test.
                string testName = ((Test)(m_method.GetCustomAttributes(typeof(Test), false)[0])).Name;

                return TestResultFactory.GetAFailure(e, moduleName, testName);
            }
            catch (Exception e)
            {
                return TestResultFactory.GetAFailure(e);
            }

            return TestResultFactory.GetASuccess();
        }
    }

}

/*
 * Report for a failed assertion. It adds the module and test names, the assertion message and the
 * assertion kind to the file and line held by FailureReport.
 */
namespace UTest
{
    public class AssertFailureReport : FailureReport 
    {
        private string m_assertMsg;
        private string m_moduleName;
        private string m_testName;
        private AssertType m_assertType;

        /// <summary>
        /// Built by AssertFailedTestResult.Report from the stack frame that called the assertion.
        /// The fields are set only here and exposed read-only.
        /// </summary>
        public AssertFailureReport(int line, string file, string moduleName, string testName, string assertMsg, AssertType assertType) : base(line, file) 
        {
            m_assertMsg = assertMsg;
            m_assertType = assertType;
            m_moduleName = moduleName;
            m_testName = testName;
        }

        public AssertType AssertType 
        {
            get { return m_assertType; }
        }

        public string ModuleName 
        {
            get { return m_moduleName; }
        }

        public string TestName 
        {
            get { return m_testName; }
        }

        public string AssertMsg 
        {
            get { return m_assertMsg; }
        }
    }
}

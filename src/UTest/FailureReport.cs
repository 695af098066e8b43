/*
 * Base report for a failed test, holding the source file and line of the failure; both can be
 * reassigned.
 */
namespace UTest
{
    public class FailureReport 
    {
        int m_line;
        string m_file;

        public FailureReport(int line, string file) 
        {
            m_line = line;
            m_file = file;
        }

        public string File 
        {
            get { return m_file; }
            set { m_file = value; }
        }

        public int Line 
        {
            get { return m_line; }
            set { m_line = value;}
        }
    }

}

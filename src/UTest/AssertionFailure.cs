/*
 * Exception thrown by Assert, carrying the message and assertion kind that become an
 * assertion-failure result.
 */
namespace UTest
{
    using System;

    public class AssertionFailure : Exception 
    {
        private string m_assertMessage;
        private AssertType m_assertType;

        /// <summary>
        /// The message goes into its own field, not the Exception base, so Exception.Message keeps
        /// its default text.
        /// </summary>
        public AssertionFailure(string assertMsg, AssertType type) 
        {
            m_assertMessage = assertMsg;
            m_assertType = type;
        }

        public string AssertMessage 
        {
            get { return m_assertMessage; }
        }

        public AssertType AssertType 
        {
            get { return m_assertType; }
        }
    }

}

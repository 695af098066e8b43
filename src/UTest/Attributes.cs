namespace UTest
{
    using System;

    // All the attributes in this file are for marking up code and have
    // no efect on execution. This is what we use them for (example):
    //
    // if(member.GetCustomAttributes(typeof(Test), false).Length > 0) ...
    //

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class Module : Attribute 
    {
        private string m_description;
        private string m_name;

        public Module(string name, string description) 
        {
            m_name = name;
            m_description = description;
        }

        public string Description 
        {
            get { return m_description; }
        }

        public string Name 
        {
            get { return m_name; }
        }
    }

    /// <summary>
    /// Marks an instance method as a test; TestModuleInstance collects these by reflection, and
    /// Name is used in failure reports.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class Test : Attribute 
    {
        private string m_description;
        private string m_name;

        public Test(string name, string description) 
        {
            m_name = name;
            m_description = description;
        }

        public string Description 
        {
            get { return m_description; }
        }

        public string Name 
        {
            get { return m_name; }
        }
    }
}

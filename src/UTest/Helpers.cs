/*
 * Reflection helper that lists the types in an assembly carrying a given attribute; TestsService
 * uses it to find Module classes.
 */
namespace UTest
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;

    public class Helpers 
    {
        public static IList<Type> GetAllConformingTypes<T>(Assembly assembly) where T : Attribute 
        {
            List<Type> moduleClasses = new List<Type>();

            foreach (Type t in assembly.GetTypes()) 
            {
                // Passing false ignores inherited attributes, so a subclass of a Module class is
                // found only if it is marked itself.
                object[] results = t.GetCustomAttributes(typeof(T), false);

                if (results != null && results.Length > 0) 
                {
                    moduleClasses.Add(t);
                }
            }

            return moduleClasses;
        }
    }

}

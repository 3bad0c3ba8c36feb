/*
 * Attribute that accepts one string argument and stores nothing.
 */
using System;

namespace Support
{
    public class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(string str)
        { }
    }
}

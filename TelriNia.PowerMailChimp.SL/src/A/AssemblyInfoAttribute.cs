/*
 * Declares an attribute whose string argument is accepted but never stored.
 */
using System;

namespace A
{
    public class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
        }
    }
}

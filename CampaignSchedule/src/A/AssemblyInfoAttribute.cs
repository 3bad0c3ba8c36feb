/*
 * Declares an assembly-level attribute whose constructor accepts one string and stores nothing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

[assembly:A.AssemblyInfo("")]

namespace A
{
    public class AssemblyInfoAttribute : System.Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
        }
    }
}

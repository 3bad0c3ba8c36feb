using System;
using System.Windows.Controls;

namespace TelriNia.Dynamix.CRM.UserControls
{
    /// <summary>
    /// The toolbar button 008 places above its grid: a Button under the library's name.
    /// </summary>
    public class ToolBarButton : Button
    {
        public ToolBarButton()
        {
        }
    }
}

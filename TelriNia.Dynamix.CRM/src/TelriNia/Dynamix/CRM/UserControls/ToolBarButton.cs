using System;
using System.Windows.Controls;

namespace TelriNia.Dynamix.CRM.UserControls
{
    /// <summary>
    /// The toolbar button OrganizeMergeTage places above its grid: a Button under the library's name.
    /// </summary>
    public class ToolBarButton : Button
    {
        public ToolBarButton()
        {
        }
    }
}

using System;
using System.Windows.Controls;

namespace TelriNia.Dynamix.CRM.UserControls
{
    /// <summary>
    /// The data grid the pages place (MailChimpIntegration, OrganizeMergeTage, TemplateList, the configuration screen): the SDK DataGrid under the library's name.
    /// </summary>
    public class PODataGrid : DataGrid
    {
        public PODataGrid()
        {
        }
    }
}

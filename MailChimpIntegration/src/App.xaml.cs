using System;
using System.Windows;

namespace MailChimpIntegration
{
    /// <summary>
    /// The start of the XAP. The host page's object tag names the page to show in its initParams:
    /// page=SynchronizeGroupMembers shows SynchronizeGroupMembers, anything else (or none) MainPage,
    /// the MailChimp list lookup.
    /// </summary>
    public partial class App : Application
    {
        public App()
        {
            this.Startup += this.Application_Startup;
            InitializeComponent();
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            string page;
            if (this.Host.InitParams.TryGetValue("page", out page) && page == "SynchronizeGroupMembers")
                this.RootVisual = new SynchronizeGroupMembers();
            else
                this.RootVisual = new MainPage();
        }
    }
}

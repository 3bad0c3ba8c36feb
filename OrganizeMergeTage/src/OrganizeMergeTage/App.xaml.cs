using System;
using System.Windows;

namespace OrganizeMergeTage
{
    /// <summary>
    /// The start of the XAP: the host page's object tag loads it, and Startup shows MainPage.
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
            this.RootVisual = new MainPage();
        }
    }
}

/*
 * Starts the XAP: the constructor hooks Startup before InitializeComponent, and Startup makes a
 * new MainPage the root visual.
 */
using System.Windows;

namespace CampaignSendNow
{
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

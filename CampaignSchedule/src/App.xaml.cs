using System.Windows;

namespace CampaignSchedule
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
            // MainPage reads RootVisual back to place its date popup.
            this.RootVisual = new MainPage();
        }
    }
}

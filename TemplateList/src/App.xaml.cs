using System.Windows;
using System.Windows.Browser;

namespace TemplateList
{
    /// <summary>
    /// The start of the XAP: the host page's object tag loads it, and Startup picks the page from the
    /// host page's query string: with templateid the preview of that template (PreviewTemplate),
    /// without it the template list (NavigatorPage, which holds MainPage).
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
            if (HtmlPage.Document.QueryString.ContainsKey("templateid"))
                this.RootVisual = new PreviewTemplate();
            else
                this.RootVisual = new NavigatorPage();
        }
    }
}

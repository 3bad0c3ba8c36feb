/*
 * Page that shows a new MainPage inside its RootGrid as soon as it is built.
 */
using System.Windows.Controls;
using System.Windows;

namespace TemplateList
{
     public  partial class NavigatorPage : Page
     {
         public NavigatorPage()
         {
             InitializeComponent();

             // Must follow InitializeComponent, which creates RootGrid.
             this.RootGrid.Children.Add(new MainPage());
         }
     }
}

using System;
using System.Windows;
using System.Windows.Controls;

namespace TelriNia.Xrm.PowerPack.PowerMailchimpConfiguration
{
    /// <summary>
    /// The configuration screen: the licence registration (status, progress, payment section) and the
    /// PowerMailchimpConfiguration settings, all bound to its view model; the buttons call it.
    /// </summary>
    public partial class PowerMailchimpConfigurationView : UserControl
    {
        private PowerMailchimpConfigurationViewModel _viewModel;

        public PowerMailchimpConfigurationView(PowerMailchimpConfigurationViewModel viewModel)
        {
            InitializeComponent();
            _viewModel = viewModel;
            this.DataContext = viewModel;
        }

        private void RetrieveButton_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.RetrieveRegistration();
        }

        private void SubmitButton_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.Submit();
        }

        private void UnsubscribeButton_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.Unsubscribe();
        }

        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            // A value still being edited goes into its PropertyItem first.
            SetupGrid.CommitEdit();
            _viewModel.SaveSetup();
        }
    }
}

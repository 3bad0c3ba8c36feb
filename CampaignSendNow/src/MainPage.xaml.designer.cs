#pragma warning disable 1591

namespace CampaignSendNow {
    
    
    public partial class MainPage {
        
        internal System.Windows.Controls.Grid gridBack;
        
        internal System.Windows.Controls.Border outerborder;
        
        internal System.Windows.Controls.Label lblOverlay;
        
        internal System.Windows.Controls.Label lblLovernlay;
        
        internal System.Windows.Controls.ProgressBar pgStatus;
        
        internal System.Windows.Controls.TextBlock txtLoading;
        
        internal System.Windows.Controls.ScrollViewer txtsv;
        
        internal System.Windows.Controls.TextBlock txtcampSchDate;
        
        internal System.Windows.Controls.Label lblCampaignSchedule;
        
        internal System.Windows.Controls.Button btnSendNow;
        
        internal System.Windows.Controls.Button btnCancel;
        
        private bool _contentLoaded;
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/CampaignSendNow;component/MainPage.xaml", System.UriKind.Relative));
            this.gridBack = ((System.Windows.Controls.Grid)(this.FindName("gridBack")));
            this.outerborder = ((System.Windows.Controls.Border)(this.FindName("outerborder")));
            this.lblOverlay = ((System.Windows.Controls.Label)(this.FindName("lblOverlay")));
            this.lblLovernlay = ((System.Windows.Controls.Label)(this.FindName("lblLovernlay")));
            this.pgStatus = ((System.Windows.Controls.ProgressBar)(this.FindName("pgStatus")));
            this.txtLoading = ((System.Windows.Controls.TextBlock)(this.FindName("txtLoading")));
            this.txtsv = ((System.Windows.Controls.ScrollViewer)(this.FindName("txtsv")));
            this.txtcampSchDate = ((System.Windows.Controls.TextBlock)(this.FindName("txtcampSchDate")));
            this.lblCampaignSchedule = ((System.Windows.Controls.Label)(this.FindName("lblCampaignSchedule")));
            this.btnSendNow = ((System.Windows.Controls.Button)(this.FindName("btnSendNow")));
            this.btnCancel = ((System.Windows.Controls.Button)(this.FindName("btnCancel")));
        }
    }
}

#pragma warning restore 1591

#pragma warning disable 1591

namespace HelpThePrincessToBeRich {
    
    
    public partial class MainPage : Microsoft.Phone.Controls.PhoneApplicationPage {
        
        internal System.Windows.Controls.Grid LayoutRoot;
        
        internal System.Windows.Controls.StackPanel TitlePanel;
        
        internal System.Windows.Controls.Grid ContentPanel;
        
        internal System.Windows.Controls.Button button1;
        
        internal System.Windows.Controls.Button btnScore;
        
        internal System.Windows.Controls.Button btnSettings;
        
        internal System.Windows.Controls.Button btnExit;
        
        internal System.Windows.Controls.Button btnTrial;
        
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
            System.Windows.Application.LoadComponent(this, new System.Uri("/HelpThePrincessToBeRich;component/MainPage.xaml", System.UriKind.Relative));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.TitlePanel = ((System.Windows.Controls.StackPanel)(this.FindName("TitlePanel")));
            this.ContentPanel = ((System.Windows.Controls.Grid)(this.FindName("ContentPanel")));
            this.button1 = ((System.Windows.Controls.Button)(this.FindName("button1")));
            this.btnScore = ((System.Windows.Controls.Button)(this.FindName("btnScore")));
            this.btnSettings = ((System.Windows.Controls.Button)(this.FindName("btnSettings")));
            this.btnExit = ((System.Windows.Controls.Button)(this.FindName("btnExit")));
            this.btnTrial = ((System.Windows.Controls.Button)(this.FindName("btnTrial")));
        }
    }
}

#pragma warning restore 1591

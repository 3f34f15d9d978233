#pragma warning disable 1591

namespace HelpThePrincessToBeRich {
    
    
    public partial class Game : Microsoft.Phone.Controls.PhoneApplicationPage {
        
        internal System.Windows.Controls.Grid LayoutRoot;
        
        internal System.Windows.Controls.StackPanel TitlePanel;
        
        internal System.Windows.Controls.Grid ContentPanel;
        
        internal System.Windows.Controls.TextBlock txtPunkty;
        
        internal System.Windows.Shapes.Rectangle recTrial;
        
        internal System.Windows.Controls.TextBlock txtInfoTrial;
        
        internal System.Windows.Controls.Button btnPlay;
        
        internal System.Windows.Controls.Button btnScore;
        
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
            System.Windows.Application.LoadComponent(this, new System.Uri("/HelpThePrincessToBeRich;component/Game.xaml", System.UriKind.Relative));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.TitlePanel = ((System.Windows.Controls.StackPanel)(this.FindName("TitlePanel")));
            this.ContentPanel = ((System.Windows.Controls.Grid)(this.FindName("ContentPanel")));
            this.txtPunkty = ((System.Windows.Controls.TextBlock)(this.FindName("txtPunkty")));
            this.recTrial = ((System.Windows.Shapes.Rectangle)(this.FindName("recTrial")));
            this.txtInfoTrial = ((System.Windows.Controls.TextBlock)(this.FindName("txtInfoTrial")));
            this.btnPlay = ((System.Windows.Controls.Button)(this.FindName("btnPlay")));
            this.btnScore = ((System.Windows.Controls.Button)(this.FindName("btnScore")));
        }
    }
}

#pragma warning restore 1591

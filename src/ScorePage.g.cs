#pragma warning disable 1591

namespace HelpThePrincessToBeRich {
    
    
    public partial class ScorePage : Microsoft.Phone.Controls.PhoneApplicationPage {
        
        internal System.Windows.Controls.Grid LayoutRoot;
        
        internal System.Windows.Controls.StackPanel TitlePanel;
        
        internal System.Windows.Controls.Grid ContentPanel;
        
        internal System.Windows.Controls.TextBlock textBlock1;
        
        internal System.Windows.Controls.TextBlock textBlock4;
        
        internal System.Windows.Controls.TextBlock txtName;
        
        internal System.Windows.Controls.TextBlock txtScore;
        
        internal System.Windows.Controls.TextBlock txtPierwsze;
        
        internal System.Windows.Controls.TextBlock txtPierwszePunkty;
        
        internal System.Windows.Controls.TextBlock txtDrugie;
        
        internal System.Windows.Controls.TextBlock txtDrugiePunkty;
        
        internal System.Windows.Controls.TextBlock txtTrzecie;
        
        internal System.Windows.Controls.TextBlock txtTrzeciePunkty;
        
        internal System.Windows.Controls.TextBlock txtCzwarte;
        
        internal System.Windows.Controls.TextBlock txtCzwartePunkty;
        
        internal System.Windows.Controls.TextBlock txtPiate;
        
        internal System.Windows.Controls.TextBlock txtPiatePunkty;
        
        internal System.Windows.Controls.TextBlock txtSzoste;
        
        internal System.Windows.Controls.TextBlock txtSzostePunkty;
        
        internal System.Windows.Controls.TextBlock txtSiodme;
        
        internal System.Windows.Controls.TextBlock txtSiodmePunkty;
        
        internal System.Windows.Controls.TextBlock txtOsme;
        
        internal System.Windows.Controls.TextBlock txtOsmePunkty;
        
        internal System.Windows.Controls.TextBlock txtDziewiate;
        
        internal System.Windows.Controls.TextBlock txtDziewiatePunkty;
        
        internal System.Windows.Controls.TextBlock txtDzeiseate;
        
        internal System.Windows.Controls.TextBlock txtDziesiatePunkty;
        
        internal System.Windows.Controls.Button button1;
        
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
            System.Windows.Application.LoadComponent(this, new System.Uri("/HelpThePrincessToBeRich;component/ScorePage.xaml", System.UriKind.Relative));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.TitlePanel = ((System.Windows.Controls.StackPanel)(this.FindName("TitlePanel")));
            this.ContentPanel = ((System.Windows.Controls.Grid)(this.FindName("ContentPanel")));
            this.textBlock1 = ((System.Windows.Controls.TextBlock)(this.FindName("textBlock1")));
            this.textBlock4 = ((System.Windows.Controls.TextBlock)(this.FindName("textBlock4")));
            this.txtName = ((System.Windows.Controls.TextBlock)(this.FindName("txtName")));
            this.txtScore = ((System.Windows.Controls.TextBlock)(this.FindName("txtScore")));
            this.txtPierwsze = ((System.Windows.Controls.TextBlock)(this.FindName("txtPierwsze")));
            this.txtPierwszePunkty = ((System.Windows.Controls.TextBlock)(this.FindName("txtPierwszePunkty")));
            this.txtDrugie = ((System.Windows.Controls.TextBlock)(this.FindName("txtDrugie")));
            this.txtDrugiePunkty = ((System.Windows.Controls.TextBlock)(this.FindName("txtDrugiePunkty")));
            this.txtTrzecie = ((System.Windows.Controls.TextBlock)(this.FindName("txtTrzecie")));
            this.txtTrzeciePunkty = ((System.Windows.Controls.TextBlock)(this.FindName("txtTrzeciePunkty")));
            this.txtCzwarte = ((System.Windows.Controls.TextBlock)(this.FindName("txtCzwarte")));
            this.txtCzwartePunkty = ((System.Windows.Controls.TextBlock)(this.FindName("txtCzwartePunkty")));
            this.txtPiate = ((System.Windows.Controls.TextBlock)(this.FindName("txtPiate")));
            this.txtPiatePunkty = ((System.Windows.Controls.TextBlock)(this.FindName("txtPiatePunkty")));
            this.txtSzoste = ((System.Windows.Controls.TextBlock)(this.FindName("txtSzoste")));
            this.txtSzostePunkty = ((System.Windows.Controls.TextBlock)(this.FindName("txtSzostePunkty")));
            this.txtSiodme = ((System.Windows.Controls.TextBlock)(this.FindName("txtSiodme")));
            this.txtSiodmePunkty = ((System.Windows.Controls.TextBlock)(this.FindName("txtSiodmePunkty")));
            this.txtOsme = ((System.Windows.Controls.TextBlock)(this.FindName("txtOsme")));
            this.txtOsmePunkty = ((System.Windows.Controls.TextBlock)(this.FindName("txtOsmePunkty")));
            this.txtDziewiate = ((System.Windows.Controls.TextBlock)(this.FindName("txtDziewiate")));
            this.txtDziewiatePunkty = ((System.Windows.Controls.TextBlock)(this.FindName("txtDziewiatePunkty")));
            this.txtDzeiseate = ((System.Windows.Controls.TextBlock)(this.FindName("txtDzeiseate")));
            this.txtDziesiatePunkty = ((System.Windows.Controls.TextBlock)(this.FindName("txtDziesiatePunkty")));
            this.button1 = ((System.Windows.Controls.Button)(this.FindName("button1")));
        }
    }
}

#pragma warning restore 1591

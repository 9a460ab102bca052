using System.Windows;
using ValtaTec.Commands.Help;
using ValtaTec.License;

namespace ValtaTec
{
    /// <summary>
    /// Interaction logic for Window1.xaml: the main window, with the Help menu and the status
    /// bar that shows the licence state.
    /// </summary>
    public partial class Window1 : Window
    {
        public Window1()
        {
            InitializeComponent();

            licensemenu.Command = new LicenseMenuCommand();
        }

        public void setLicInfoInStatusBar(string licinfo)
        {
            this.licinfo.Text = licinfo;
        }

        private void floatinglicensemenu_Click(object sender, RoutedEventArgs e)
        {
            FloatingLicenseWindow fl = new FloatingLicenseWindow();
            fl.Owner = this;
            fl.Show();
        }
    }
}

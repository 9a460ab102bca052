/*
 * Shows the current license state, gathers machine identifiers for the user to send off, and
 * installs a chosen .lic file. On construction and after each activation, GetLicenseStatus asks
 * the license service through CheckLicense and writes the result to the status and days boxes and
 * to the main window's status bar. Browsing only fills licpath. Activation reads licpath, copies
 * that file into the current working directory and re-checks, deleting the copy if the service
 * then reports no valid license.
 */
using System;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Windows.Shapes;
using SelsaLor.Lifetime;
using SelsaLor.Lifetime.Interfaces;
using SelsaLor.Lifetime.Services;
using SelsaLor.Lic.Service.Interfaces;
using Unity;


namespace ValtaTec.License
{
    /// <summary>
    /// Interaction logic for LicenseWindow.xaml
    /// </summary>
    public partial class LicenseWindow : Window
    {
        /// <summary>
        /// Both services come from the shared container when the window is created; licService is
        /// queried by CheckLicense and read again after activation.
        /// </summary>
        ILoggerService logService = LifetimeService.Instance.Container.Resolve<ILoggerService>();
        IBSkyLicService licService = LifetimeService.Instance.Container.Resolve<IBSkyLicService>();
        public LicenseWindow()
        {
            InitializeComponent();

            // Status text is filled before the window is first shown.
            GetLicenseStatus();
        }

        /// <summary>
        /// Turns CheckLicense's outcome into two messages: on a valid license a days value of -1
        /// reads as permanent and any other value as days remaining, e.g. 30 gives "License will
        /// expire in 30 day(s)."; an invalid license shows the service's message and a fixed expiry
        /// text.
        /// </summary>
        private void GetLicenseStatus()
        {
            string licstatus = "";
            int days = 0;
            string licstatusmsg = string.Empty;
            string daysleftmsg = string.Empty;
            bool lic = CheckLicense(ref licstatus, ref days);
            if (lic)
            {
                licstatusmsg = "Valid License. " + licstatus;
                if(days == -1)
                {
                    daysleftmsg = "Permanent License!";
                }
                else
                {
                    daysleftmsg = "License will expire in " + days + " day(s).";
                }               
            }
            else
            {
                licstatusmsg = licstatus;
                daysleftmsg = "Demo/Permanent License Expired!";
            }
            status.Text = licstatusmsg;
            // this.days names the text box, because the local int days hides it inside this
            // method.
            this.days.Text = daysleftmsg;
            Window1 wnd = LifetimeService.Instance.Container.Resolve<Window1>();
            // The status bar gets the days message, not the status message.
            wnd.setLicInfoInStatusBar(daysleftmsg);
        }

        /// <summary>
        /// Fills both ref arguments on every path and returns true only when CheckLicStatus returns
        /// 0 and the service also reports ValidLic; if either fails, the else branch runs.
        /// </summary>
        private bool CheckLicense(ref string msg, ref int daysleft)
        {
            string key1 = "ValtaTec Statistics Application needs a valid license.";
            string key2 = "\nContact ValtaTec Statistics at ( support@analytics-vendor.example ).";
            bool lic = false;
            string disksn = string.Empty;
            int ret = licService.CheckLicStatus(false);
            if (ret == 0 && licService.ValidLic)
            {
                lic = true;
                msg = licService.LicType;
                // DaysLeft is passed through unchanged, so the -1 that GetLicenseStatus reads as
                // permanent comes from the service.
                daysleft = licService.DaysLeft;
            }
            else
            {
                // On failure the service's own message is shown with a contact line appended, and
                // daysleft is reset to 0.
                msg = licService.LicMessage + key2;
                daysleft = 0;
            }
            return lic;
        }

        //show machine ids
        private void hostidbutton_Click(object sender, RoutedEventArgs e)
        {
            // The text puts the executing assembly's version first, followed by the disk serials
            // and MAC addresses from getDisksnAndMACinfo.
            StringBuilder sb = new StringBuilder("\nValtaTec App Ver:" + getSelsaLorAppVersion());
            sb.Append("\n");
            sb.Append(getDisksnAndMACinfo());
            ValtaTec.Model.CiphDeciph cd = new ValtaTec.Model.CiphDeciph();
            // Only the string returned by RijndaelCipherText reaches the text box, so
            // copybutton_Click copies that form rather than the plain identifiers.
            string cdtxt = cd.RijndaelCipherText(sb.ToString());
            sb.Clear();
            hostids.Text = cdtxt;
        }

        //copy hostids to clipboard
        private void copybutton_Click(object sender, RoutedEventArgs e)
        {
            // Copies the host-id box as it stands, which holds the ciphered text once the host-id
            // button has run.
            Clipboard.SetText(hostids.Text);
        }

        //browse for the license file
        private void browsebutton_Click(object sender, RoutedEventArgs e)
        {
            string licf = string.Empty;
            string filter = "ValtaTec License (*.lic)|*.lic";
            Microsoft.Win32.OpenFileDialog ofd = new Microsoft.Win32.OpenFileDialog();
            ofd.Filter = filter;
            // The file dialog is owned by the application's main window rather than by this
            // license window.
            bool? result = ofd.ShowDialog(Application.Current.MainWindow);
            if (result.HasValue && result.Value)
            {
                try
                {
                    if (!System.IO.File.Exists(ofd.FileName))
                    {
                        MessageBox.Show(this, "License file does not exist in specified location!", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                        logService.WriteToLogLevel("License file does not exist in specified location!", LogLevelEnum.Error);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message);
                    logService.WriteToLogLevel(ex.Message, LogLevelEnum.Error);
                    return;
                }
                // licpath is the hand-off to activatebutton_Click, which checks the extension and
                // existence again itself.
                licf = ofd.FileName;
                licpath.Text = licf;
            }
        }

        //activate and copy selected file to user's storage area
        private void activatebutton_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult mboxConfirmOverwrite;
            bool overwrite = true;

            //master location
            string userappdatastorage = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string masterStoreAddress = System.IO.Path.Combine(userappdatastorage, "ValtaTec\\Config\\");

            //copy to folder
            string appcopyfolder = Environment.CurrentDirectory;

            // Write access is checked on the current working directory because the license is
            // copied there through the relative path below.
            bool permission = SelsaLor.Lifetime.CheckWritePermission.hasWritePermission(appcopyfolder);
            if (!permission)
            {
                MessageBox.Show("You do not have permissiontion to write to " + appcopyfolder + "\nPlease try running Valtatec in Admin mode (run as administrator)");
                return;
            }

            string sourcefolder = licpath.Text;
            // The extension check is case-insensitive through ToLower, so "KEY.LIC" passes; an
            // empty path falls through to the browse prompt at the end.
            if (sourcefolder != null && sourcefolder.Length > 0 && sourcefolder.ToLower().EndsWith(".lic"))
            {
                if (System.IO.File.Exists(sourcefolder))
                {
                    string licfile = System.IO.Path.GetFileName(sourcefolder);
                    // ".\\" is relative, so copyto resolves against the current directory; e.g. a
                    // chosen C:\Downloads\site.lic becomes .\site.lic there.
                    string copyto = ".\\";
                    copyto = System.IO.Path.Combine(copyto, licfile);

                    try
                    {
                        #region Overwrite
                        //deal with overwrite                                
                        if (System.IO.File.Exists(copyto))
                        {
                            // File.Copy without an overwrite flag throws when the target exists,
                            // so Yes deletes the old file first, while No sets overwrite to false
                            // and aborts.
                            mboxConfirmOverwrite = MessageBox.Show(this, "File already exists. Do you want to overwrite this with the new one?", "Overwrite License?", MessageBoxButton.YesNo, MessageBoxImage.Question);
                            if (mboxConfirmOverwrite == MessageBoxResult.Yes)
                            {
                                System.IO.File.Delete(copyto);
                                overwrite = true;
                            }
                            else
                                overwrite = false;
                        }
                        #endregion Overwrite

                        //Copy the file.
                        if (overwrite)
                        {
                            System.IO.File.Copy(sourcefolder, copyto);
                            if (System.IO.File.Exists(copyto))
                            {
                                // Re-running the status check refreshes the window and the status
                                // bar, and ValidLic is read just after this fresh CheckLicStatus
                                // call.
                                GetLicenseStatus();
                                if (licService.ValidLic)
                                {
                                    logService.WriteToLogLevel("License Activation Successful", LogLevelEnum.Info);
                                    MessageBox.Show(this, "License Activation Successful", "License Activation Success", MessageBoxButton.OK, MessageBoxImage.Information);
                                }
                                else
                                {
                                    logService.WriteToLogLevel("License Activation Failed! " + this.status.Text, LogLevelEnum.Info);
                                    MessageBox.Show("License Activation Failed!\nCheck refreshed status, in license window.", "License Activation Failed", MessageBoxButton.OK, MessageBoxImage.Error);
                                    // A copy that gives no valid license is removed from the
                                    // working directory, while the status fields keep the failure
                                    // text just shown.
                                    System.IO.File.Delete(copyto);
                                }
                            }
                            else
                            {
                                logService.WriteToLogLevel("Activation Failed! Cannot write to target location.May not have a write previlege.", LogLevelEnum.Info);
                                MessageBox.Show("License Activation Failed!\nCannot write to target location.\nMay not have a write previlege.", "License Activation Failed", MessageBoxButton.OK, MessageBoxImage.Error);
                            }
                        }
                        else
                        {
                            logService.WriteToLogLevel("Activation aborted by the user", LogLevelEnum.Error);
                            MessageBox.Show(this, "Activation aborted by the user!", "Abort License Activation", MessageBoxButton.OK, MessageBoxImage.Information);
                        }
                    }                       
                    catch (Exception ex)
                    {
                        // An exception from the delete or the copy ends up here; its message is
                        // logged and shown with the administrator-mode hint.
                        logService.WriteToLogLevel(ex.Message, LogLevelEnum.Error);
                        MessageBox.Show(this, "Error:" + ex.Message + " You need to run the ValtaTec Statistics application in administrator mode");
                    }
                }
                else//file not exists
                {
                    logService.WriteToLogLevel("Lic file not found in specified location.", LogLevelEnum.Error);
                    MessageBox.Show(this, "License file not found in specified location!", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }
            else//licpath is empty
            {
                MessageBox.Show(this, "Please click 'Browse' button first to locate the license file sent to you by ValtaTec Statistics. Then click 'Activate' button."
                                , "License file not specified.", MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }

        //close window
        private void closebutton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs the external host-id tool twice on one Process object and reads all of its standard
        /// output each time. The first run uses disksn; the second uses ether after the Arguments
        /// of the shared StartInfo are changed.
        /// </summary>
        private string getDisksnAndMACinfo()
        {
            string disksn = string.Empty;
            string addrs = string.Empty;
            string macc = string.Empty;

            System.IO.StreamReader output = null;
            ProcessStartInfo procStartInfo = new ProcessStartInfo();
            procStartInfo.FileName = "rlmhostid.exe";
            procStartInfo.Arguments = "disksn";
            procStartInfo.UseShellExecute = false;
            procStartInfo.CreateNoWindow = false;
            procStartInfo.RedirectStandardOutput = true;
            Process procExecuting = new Process();
            procExecuting.StartInfo = procStartInfo;
            procExecuting.Start();
            output = procExecuting.StandardOutput;
            while (!output.EndOfStream)
            {
                macc = output.ReadToEnd();
            }
            // The offset skips the 8-character "machine:" marker plus one more character, and
            // spaces become newlines, so "machine: A1 B2" yields "A1\nB2".
            disksn = macc.Substring(macc.IndexOf("machine:") + 9).Replace(" ", "\n");

            //do for mac
            procStartInfo.Arguments = "ether";
            procExecuting.Start();
            output = procExecuting.StandardOutput;
            while (!output.EndOfStream)
            {
                macc = output.ReadToEnd();
            }
            // Only the MAC part gets a heading, so the result reads as the serials, then "MACs:",
            // then the addresses.
            addrs = "MACs:\n" + macc.Substring(macc.IndexOf("machine:") + 9).Replace(" ", "\n");
            output.Close();

            return disksn + addrs;
        }

        private string getSelsaLorAppVersion()
        {
            System.Version selsalorAppVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            string selsalor_AppVersion = selsalorAppVersion.ToString();
            return selsalor_AppVersion;
        }

        //navigate to valtatec website to trial and buy link
        private void SelsaLorBuyLicLink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // Hands the link's absolute URI to Process.Start and marks the event handled, so the
            // hyperlink's own navigation goes no further.
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }
    }
}

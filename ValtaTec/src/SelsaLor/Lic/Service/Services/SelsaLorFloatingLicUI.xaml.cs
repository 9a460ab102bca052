using System.Windows;
using System.Windows.Controls;
using SelsaLor.Lic.Service.Interfaces;
using SelsaLor.Lifetime;
using Unity;

namespace SelsaLor.Lic.Service.Services
{
    /// <summary>
    /// Asks the floating licence service for a licence while it is constructed, and shows the
    /// service's message, which it also keeps as Message.
    /// </summary>
    public partial class SelsaLorFloatingLicUI : UserControl
    {
        IBSkyFloatingLicenseService floatingLic = LifetimeService.Instance.Container.Resolve<IBSkyFloatingLicenseService>();

        /// <param name="hostWindow">The window that hosts this control.</param>
        public SelsaLorFloatingLicUI(Window hostWindow)
        {
            InitializeComponent();

            floatingLic.CheckOutLic();
            Message = floatingLic.LicMessage;
            message.Text = Message;
        }

        public string Message { get; private set; }
    }
}

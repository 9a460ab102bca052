/*
 * Shows the license dialog modally, centered over the main window resolved from the container;
 * only OnExecute does any work, and the pre- and post-execute hooks are empty.
 */
using System;
using ValtaTec.CommandBase;
using System.Reflection;
using SelsaLor.Lifetime;
using ValtaTec.License;
using Unity;

namespace ValtaTec.Commands.Help
{
    class LicenseMenuCommand : SelsaLorCommandBase
    {
        protected override void OnPreExecute(object param)
        {
        }

        protected override void OnExecute(object param)
        {
            Window1 mv = LifetimeService.Instance.Container.Resolve<Window1>();
            LicenseWindow li = new LicenseWindow();
            // CenterOwner needs this Owner to know where to place the dialog.
            li.Owner = mv;
            li.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
            li.ShowDialog();
        }

        protected override void OnPostExecute(object param)
        {
        }
    }
}

using System;
using System.Windows.Forms;
using GalviDex.Base;
using GalviDex.Platform;
using GalviDex.Platform.WTEntities;

namespace RolesAdministration
{
    /// <summary>
    /// Roles administration: shows the roles screen to the user named on the command line, over the
    /// database that WTDataProvider.cfg names.
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            ZendaViaApplication.appUser = args.Length == 1 ? AppUser.GetUserByName(WTDataProvider.GetDefaultInstance(), args[0]) : null;
            if (ZendaViaApplication.appUser == null)
            {
                Console.Error.WriteLine("usage: RolesAdministration.exe <name of a user of the database>");
                return 2;
            }
            frmRoles form = LanriNorApp.GetInstance<frmRoles>();
            // Mono fails the validation of a data-bound list box while it is empty, which would
            // cancel every close of the screen.
            form.FormClosing += (sender, e) => e.Cancel = false;
            Application.Run(form);
            return 0;
        }
    }
}

// Stand-in for the maker's registration wizard library, which no registry serves.
// Like any stand-in for a licence server it always refuses: it writes no licence and makes no key.
using System.Windows.Forms;

namespace ITHit.WebDAV.Server.Wizard5_6_3502_12
{
    public static class WebDavWizard
    {
        public static void RegistrationRun()
        {
            MessageBox.Show("No licence server is here: the registration is refused.", "Registration");
        }
    }
}

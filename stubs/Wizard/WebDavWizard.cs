// Stand-in for the maker's licence registration wizard, which no registry serves: it reaches no
// licence server, always refuses, and neither makes nor stores a key.
using System.Windows.Forms;

namespace ITHit.WebDAV.Server.Wizard5_5_3491_11
{
    public static class WebDavWizard
    {
        public static void RegistrationRun()
        {
            MessageBox.Show("No licence server is reachable here; the licence was not registered.", "Registration wizard (stand-in)");
        }
    }
}

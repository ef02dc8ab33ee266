/*
 * Launches a registration wizard held in a separate assembly when the first argument is "license".
 * Main attaches an assembly resolver first, so the wizard reference is loaded from a DLL beside
 * the executable whatever version it names.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SetITHitWebDAVServerLicense
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            // With no arguments the exit code is 1; any first argument other than "license" exits
            // with 0 and does nothing.
            if (args.Length < 1)
            {
                return 1;
            }

            if (string.CompareOrdinal(args[0], "license") == 0)
            {
                // Running registration wizard.                
                try
                {
                    // Add custom assembly resolver for ITHit.WebDAV.Server.Wizard assemblies.
                    AppDomain.CurrentDomain.AssemblyResolve += currentDomain_AssemblyResolve;

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    RunRegWizard();
                }
                catch (Exception ex)
                {
                    // Any failure is shown to the user, and the exit code is still 0.
                    MessageBox.Show(ex.ToString());
                }
                return 0;
            }
            return 0;
        }

        // Resolve ITHit.WebDAV.Server.Wizard5_...dll.
        // Because we cannot change assembly version during the runtime - we use  a custom resolver.
        private static Assembly currentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // The name check ignores version and case, so every requested version maps to the same
            // file.
            if (args.Name.StartsWith("ITHit.WebDAV.Server.Wizard", StringComparison.InvariantCultureIgnoreCase))
            {
                return Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().EscapedCodeBase).LocalPath), @"ITHit.WebDAV.Server.Wizard.dll"));
            }
            // Returning null leaves other assembly names to normal resolution.
            return null;
        }

        /// <summary>
        /// NoInlining keeps the wizard reference out of Main, so its assembly is requested only
        /// after the resolver is attached.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RunRegWizard()
        {           
            ITHit.WebDAV.Server.Wizard5_5_3491_11.WebDavWizard.RegistrationRun();
        }

    }
}

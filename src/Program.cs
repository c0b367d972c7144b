/*
 * When the first argument is "license", the code attaches an assembly-resolve handler, sets up
 * Windows Forms rendering and starts the registration wizard, showing any exception in a message
 * box.
 */
using System;
using System.Windows.Forms;
using System.IO;
using ITHit.WebDAV.Server.Wizard5_6_3502_12;

namespace SetITHitWebDAVServerLicense
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            // With no arguments the process exits with code 1; any other first argument falls
            // through and returns 0.
            if (args.Length < 1)
                return 1;

            switch (args[0])
            {
                case "license":
                    try
                    {                        
                        // The handler is attached before RunRegWizard is first compiled, so the
                        // wizard assembly request it triggers can be redirected.
                        AppDomain.CurrentDomain.AssemblyResolve += currentDomain_AssemblyResolve;
                        Application.EnableVisualStyles();
                        Application.SetCompatibleTextRenderingDefault(false);

                        RunRegWizard();
                    }
                    catch(Exception err)
                    {
                        MessageBox.Show(err.ToString());
                    }
                    // Returns 0 even when the wizard threw.
                    return 0;
            }

            return 0;
        }

        static System.Reflection.Assembly currentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // Any name with this prefix, whatever its version, loads the fixed file beside the
            // calling assembly; other names return null so resolution fails normally.
            if (args.Name.StartsWith("ITHit.WebDAV.Server.Wizard", StringComparison.InvariantCultureIgnoreCase))
                return System.Reflection.Assembly.LoadFrom(
                    Path.Combine(Path.GetDirectoryName(new Uri(System.Reflection.Assembly.GetCallingAssembly().EscapedCodeBase).LocalPath),
                    "ITHit.WebDAV.Server.Wizard.dll"));

            return null;
        }

        private static void RunRegWizard()
        {
            WebDavWizard.RegistrationRun();
        }
    }
}

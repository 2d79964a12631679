/*
 * Keeps a single running instance through a named mutex, then copies key=value command-line
 * arguments into static CheckVersion settings and initializes Internationalization.
 */
using System;
using System.Threading;
using System.Windows;

namespace FirmwareUpdate
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Static, so the owned mutex stays referenced for the life of the process.
        /// </summary>
        private static Mutex _mutex;

        protected override void OnStartup(StartupEventArgs e)
        {

            var productName = "Cyvizo Polar 65 – FW Updater";

            bool createdNew;
            _mutex = new Mutex(true, productName, out createdNew);
            // A zero timeout makes this a non-blocking test: when another process already holds
            // the named mutex, it returns false and this instance shuts down.
            if (!_mutex.WaitOne(0, false))
            {
                Application.Current.Shutdown();
                return;
            }
            base.OnStartup(e);
        }

        public EventWaitHandle ProgramStarted { get; set; }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            try
            {


                // Defaults; a --device or --extra argument on the command line overrides them.
                CheckVersion.device_type = "Cyvizo";
                CheckVersion.extra = "wired";
         
                for (int i = 0; i < e.Args.Length; i++)
                {
                    // Removes every "--", not only the prefix, so "--device=A--B" becomes
                    // "device=AB".
                    var arg = e.Args[i].Replace("--", "");
                    var cmd = arg.Split('=')[0];
                    // Value is everything after the first '='. An argument without '=' is skipped.
                    if (!arg.Contains("="))
                    {
                        continue;
                    }
                    // Splitting into at most two parts keeps later '=' in the value, so
                    // "extra=a=b" gives "a=b".
                    string value = arg.Split(new[] { '=' }, 2)[1];
                    // Unrecognized keys are ignored.
                    switch (cmd)
                    {
                        case "device":
                            CheckVersion.device_type = value;
                            break;

                         case "device_path":
                            CheckVersion.device_path = value;
                            break;

                        case "extra":
                            CheckVersion.extra = value;
                            break;
                    }

                }

                // Runs after all arguments are applied.
                Internationalization.Instance.Initialize();
            }
            catch (Exception)
            {
 
            }
            
        }
        
    }
}

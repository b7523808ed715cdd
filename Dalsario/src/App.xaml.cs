using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;
using Dalsario.Utility;
using Xceed.Wpf.DataGrid;

namespace Dalsario
{
    /// <summary>
    /// Interaction logic for App.xaml.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class App : Application, ISingleInstanceApp
    {
        /// <summary>
        /// A named constant indicating how many files can be opened with Cli file association.
        /// </summary>
        private const int MaxDalsarioFileCountFromCommandLine = 8;

        /// <summary>
        /// The channel to be used for remote services.
        /// </summary>
        private static IpcServerChannel channel;

        /// <summary>
        /// Path with environment variable.
        /// </summary>
        private const string ProgramDataPath = @"%ProgramData%\RALSATRA\Dalsario\";

        /// <summary>
        /// A string constant represents a colon.
        /// </summary>
        private const string Colon = ":";

        /// <summary>
        /// Name of the channel to be used for remote services.
        /// </summary>
        private const string SingleInstanceDalsarioChannelName = "SingeInstanceDalsarioChannel";

        /// <summary>
        /// Name of the <see cref="IpcRemoteService"/> type for remote service.
        /// </summary>
        private const string SingleInstanceDalsarioServiceTypeName = "SingleInstanceDalsarioService";

        /// <summary>
        /// A named constant for the protocol prefix.
        /// </summary>
        private const string IpcPrefix = @"ipc://";

        /// <summary>
        /// Action to handle Cli commands in the already-open module.
        /// </summary>
        private System.Action<List<string>> cliCommandCallbackAction;

        /// <summary>
        /// A bool value indicating if <see cref="InitializeComponent"/> has been called.
        /// </summary>
        private bool contentLoaded;

        /// <summary>
        /// Gets the system Dpi of a window.
        /// </summary>
        /// <param name="hdc">Device context handle for mentioning the resolution type.</param>
        /// <param name="index">An enum for mentioning device context type. Device context type variable.</param>
        /// <returns>Returns the system Dpi as an int.</returns>
        [DllImport("gdi32.dll")]
        [SuppressMessage("Microsoft.Design", "CA1060:MovePInvokesToNativeMethodsClass", Justification = "NativeMethods class not needed")]
#pragma warning disable CA1060
        private static extern int GetDeviceCaps(IntPtr hdc, DeviceCaps index);
#pragma warning restore CA1060

        /// <summary>
        /// Signals from an external command line file passed to Dalsario when an instance of Dalsario is already running.
        /// </summary>
        /// <param name="commandLineArgs">Array of File names.</param>
        /// <returns>Returns an boolean if file is selected or not.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#", Justification = "Name is ok")]
        public bool SignalExternalCommandLineArgs(string[] commandLineArgs)
        {
            if (this.MainWindow != null)
            {
                this.MainWindow.Activate();

                var validPaths = this.ResolveFilePathsFromCommandLineArguments(commandLineArgs);

                if (validPaths.Count > 0 && validPaths.Count <= MaxDalsarioFileCountFromCommandLine)
                {
                    this.cliCommandCallbackAction(validPaths);
                }
            }

            return true;
        }

        /// <summary>
        /// Shut down Dalsario.
        /// </summary>
        /// <param name="e"><see cref="Application"/> event parameter.</param>
        protected override void OnExit(ExitEventArgs e)
        {
            base.OnExit(e);

            if (channel != null)
            {
                ChannelServices.UnregisterChannel(channel);
                channel = null;
            }
        }

        /// <summary>
        /// Starts Dalsario.
        /// </summary>
        /// <param name="e"><see cref="Application"/> event parameter.</param>
        protected override void OnStartup(StartupEventArgs e)
        {
            string[] commandLineArgs = Environment.GetCommandLineArgs();
            SettingEnvironmentCurrentDirectory(commandLineArgs);

            string processChannelName = CreateRemoteServiceChannelName();

            if (!IsAlreadyStarted())
            {
                Licenser.LicenseKey = Dalsario.Resources.Messages.DalsarioDatagridLicenseKey;

                base.OnStartup(e);

                this.CheckIfSystemDpiIsProper();

                InitializeAppConfig();

                var bootstrapper = new DalsarioBootstrapper(this);

                var validPaths = this.ResolveFilePathsFromCommandLineArguments(commandLineArgs);
                if (validPaths.Count > 0 && validPaths.Count <= MaxDalsarioFileCountFromCommandLine)
                {
                    bootstrapper.AddFilePathsToStartUp(validPaths);
                }

                this.cliCommandCallbackAction = new System.Action<List<string>>(bootstrapper.OpenExperimentsFromFiles);
                bootstrapper.Run();

                CreateRemoteService(processChannelName);
            }
            else
            {
                SignalFirstInstance(processChannelName, commandLineArgs);

                this.Shutdown();
            }
        }

        /// <summary>
        /// This is necessary for loading project files opened from Windows OS environment.
        /// </summary>
        /// <param name="commandLineArgs">Command line arguments to this application.</param>
        private static void SettingEnvironmentCurrentDirectory(string[] commandLineArgs)
        {
            if (commandLineArgs.Length > 0)
            {
                var directoryName = System.IO.Path.GetDirectoryName(commandLineArgs[0]);

                if (!string.IsNullOrEmpty(directoryName) && directoryName != Environment.CurrentDirectory)
                {
                    Environment.CurrentDirectory = directoryName;
                }
            }
        }

        /// <summary>
        /// Checks if system Dpi of a window is proper.
        /// </summary>
        private void CheckIfSystemDpiIsProper()
        {
            var systemDpi = GetSystemDpi(IntPtr.Zero);

            if (systemDpi > 96)
            {
                if (this.ShowMessageBoxWithHiddenOwner(
                        Dalsario.Resources.Messages.DalsaRio_SystemDPIWarning_msg,
                        MessageBoxButton.OKCancel,
                        MessageBoxImage.Warning)
                    == MessageBoxResult.Cancel)
                {
                    this.Shutdown();
                }
            }
        }

        /// <summary>
        /// Gets the system Dpi of a window.
        /// </summary>
        /// <param name="value">Device context handle for mentioning the resolution type.</param>
        /// <returns>Returns the system Dpi of a window as an int.</returns>
        public static int GetSystemDpi(IntPtr value)
        {
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(value))
            {
                IntPtr desktop = g.GetHdc();
                int logicalScreenHeight = GetDeviceCaps(desktop, DeviceCaps.HORZRES);
                int physicalScreenHeight = GetDeviceCaps(desktop, DeviceCaps.DESKTOPHORZRES);

                g.ReleaseHdc(desktop);

                return (int)(96f * physicalScreenHeight / logicalScreenHeight);
            }
        }

        /// <summary>
        /// Resolves valid file paths with correct extensions from invalid combined file paths of passed command line arguments.
        /// </summary>
        /// <param name="commandLineArgs">Array of some invalid combined file paths to be validated and resolved.</param>
        /// <returns>Returns a list of valid file paths.</returns>
        private List<string> ResolveFilePathsFromCommandLineArguments(string[] commandLineArgs)
        {
            List<string> validPaths = new List<string>();
            if (commandLineArgs.Length > 0)
            {
                foreach (var item in commandLineArgs)
                {
                    if (commandLineArgs.Length > 1)
                    {
                        if (!string.IsNullOrEmpty(commandLineArgs[1]) &&
                            (item.EndsWith(Constants.DalsarioExtension, StringComparison.OrdinalIgnoreCase) ||
                            item.EndsWith(Constants.DalsarioRetExtension, StringComparison.OrdinalIgnoreCase)))
                        {
                            if (validPaths.Count < MaxDalsarioFileCountFromCommandLine)
                            {
                                validPaths.Add(item);
                            }
                            else
                            {
                                this.ShowMessageBoxWithHiddenOwner(
                                        Dalsario.Resources.Messages.MaxAmountOfCliFileParameters,
                                        MessageBoxButton.OK,
                                        MessageBoxImage.Exclamation);

                                break;
                            }
                        }
                    }
                    else
                    {
                        // If no fold out filepath args were passed, support the adhoc use of DalsaRio.
                        if (!item.EndsWith(@".exe", StringComparison.OrdinalIgnoreCase))
                        {
                            this.ShowMessageBoxWithHiddenOwner(
                                        Dalsario.Resources.Messages.DalsaRio_SupportsOnlyDalsaRioAndQRetFilesAsParameter_msg,
                                        MessageBoxButton.OK,
                                        MessageBoxImage.Exclamation);
                        }
                    }
                }
            }

            return validPaths;
        }

        /// <summary>
        /// Shows a message box owned by a hidden window and closes that window afterwards.
        /// </summary>
        /// <param name="messageBoxText">Text to display.</param>
        /// <param name="button">Buttons to display.</param>
        /// <param name="icon">Icon to display.</param>
        /// <returns>Returns the result of the message box.</returns>
        private MessageBoxResult ShowMessageBoxWithHiddenOwner(string messageBoxText, MessageBoxButton button, MessageBoxImage icon)
        {
            var shutdownMode = this.ShutdownMode;
            this.ShutdownMode = System.Windows.ShutdownMode.OnExplicitShutdown;
            Window owner = this.CreateHiddenWindow();
            try
            {
                return System.Windows.MessageBox.Show(owner, messageBoxText, string.Empty, button, icon);
            }
            finally
            {
                owner.Close();
                if (this.MainWindow == owner)
                {
                    this.MainWindow = null;
                }

                this.ShutdownMode = shutdownMode;
            }
        }

        /// <summary>
        /// Create a hidden Window.
        /// </summary>
        /// <returns>Returns the Window object.</returns>
        private Window CreateHiddenWindow()
        {
            Window w = new Window
            {
                AllowsTransparency = true,
                Background = Brushes.Transparent,
                WindowStyle = WindowStyle.None,
                Top = 0,
                Left = 0,
                Width = 1,
                Height = 1,
                ShowInTaskbar = false,
            };
            w.Show();
            return w;
        }

        /// <summary>
        /// Checks if there is already an instance of application is running.
        /// </summary>
        /// <returns>Returns true if there is an instance of application already running, otherwise false.</returns>
        private static bool IsAlreadyStarted()
        {
            var name = Assembly.GetExecutingAssembly().GetName().Name;
            var currentProcess = System.Diagnostics.Process.GetCurrentProcess();
            var count =
                System.Diagnostics.Process.GetProcessesByName(name)
                    .Where(proc => proc.Id != currentProcess.Id && proc.SessionId == currentProcess.SessionId)
                    .ToList().Count;
            return count > 0;
        }

        /// <summary>
        /// Initialize the configuration of the application.
        /// </summary>
        [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1303:ConstFieldNamesMustBeginWithUpperCaseLetter", Justification = "Local constants start with lower case.")]
        private static void InitializeAppConfig()
        {
            string envVariableOverrideRegExPattern = "[%](.*?)[%]";
            string overridePathsKey = Regex.Match(ProgramDataPath, envVariableOverrideRegExPattern).Groups["1"].Value;

            string overridePathsValue = Environment.GetEnvironmentVariable(overridePathsKey);

            if (!string.IsNullOrEmpty(overridePathsValue))
            {
                string overridePath = Regex.Replace(
                                            ProgramDataPath,
                                            envVariableOverrideRegExPattern,
                                            overridePathsValue);

                if (Directory.Exists(overridePath))
                {
                    AppConfig.ChangePath(overridePath);
                }
            }

            System.Configuration.Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            KeyValueConfigurationCollection keyValueConfigurationCollection = configuration.AppSettings.Settings;

            string pluginFilepath = keyValueConfigurationCollection[Constants.PluginFilepathKeyName].Value;
            string experimentRootFolder = keyValueConfigurationCollection[Constants.ExperimentRootFolderKeyName].Value;

            bool isWriteConfig = false;

            if (Regex.IsMatch(pluginFilepath, envVariableOverrideRegExPattern))
            {
                var regEx = Regex.Match(pluginFilepath, envVariableOverrideRegExPattern);
                string environmentKey = regEx.Groups["1"].Value;
                string environmentValue = Environment.GetEnvironmentVariable(environmentKey);

                if (!string.IsNullOrEmpty(environmentValue))
                {
                    pluginFilepath = Regex.Replace(pluginFilepath, envVariableOverrideRegExPattern, environmentValue);
                    keyValueConfigurationCollection[Constants.PluginFilepathKeyName].Value = pluginFilepath;
                    isWriteConfig = true;
                }
            }

            if (Regex.IsMatch(experimentRootFolder, envVariableOverrideRegExPattern))
            {
                var regEx = Regex.Match(experimentRootFolder, envVariableOverrideRegExPattern);
                string environmentKey = regEx.Groups["1"].Value;
                string environmentValue = Environment.GetEnvironmentVariable(environmentKey);

                if (!string.IsNullOrEmpty(environmentValue))
                {
                    experimentRootFolder = Regex.Replace(experimentRootFolder, envVariableOverrideRegExPattern, environmentValue);
                    keyValueConfigurationCollection[Constants.ExperimentRootFolderKeyName].Value = experimentRootFolder;
                    isWriteConfig = true;
                }
            }

            if (isWriteConfig)
            {
                configuration.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }
        }

        /// <summary>
        /// Activates the first instance of the Dalsario application.
        /// </summary>
        /// <param name="commandLineArgs">Array of file names.</param>
        private static void ActivateFirstInstance(string[] commandLineArgs)
        {
            if (Application.Current == null)
            {
                return;
            }

            ((ISingleInstanceApp)Current).SignalExternalCommandLineArgs(commandLineArgs);
        }

        /// <summary>
        /// Activate the first dalsario instance and initialize application for callback.
        /// </summary>
        /// <param name="commandLineArgs">Array of file names.</param>
        /// <returns>Returns null value.</returns>
        private static object ActivateFirstInstanceCallback(object commandLineArgs)
        {
            var args = commandLineArgs as string[];
            ActivateFirstInstance(args);
            return null;
        }

        /// <summary>
        /// Creates a unique channel name for each user.
        /// </summary>
        /// <returns>Returns the unique channel name as a string.</returns>
        private static string CreateRemoteServiceChannelName()
        {
            string userChannelName = SingleInstanceDalsarioChannelName + Colon + Environment.UserName;
            return userChannelName + Colon + ApplicationServices.ApplicationVersion;
        }

        /// <summary>
        /// Creates the remote service.
        /// </summary>
        /// <param name="channelName">Name of the channel to be used for remote service.</param>
        private static void CreateRemoteService(string channelName)
        {
            var serverProvider = new BinaryServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Low };
            IDictionary properties = new Dictionary<string, string>();
            properties["name"] = channelName;
            properties["portName"] = channelName;
            properties["exclusiveAddressUse"] = "false";
            properties["authorizedGroup"] = WindowsIdentity.GetCurrent().Name;

            channel = new IpcServerChannel(properties, serverProvider);
            ChannelServices.RegisterChannel(channel, true);

            var serviceTypeObject = new IpcRemoteService();
            RemotingServices.Marshal(serviceTypeObject, SingleInstanceDalsarioServiceTypeName);
        }

        /// <summary>
        /// Signals the first instance of the application.
        /// </summary>
        /// <param name="channelName">Name of the channel to be used for the remote communication.</param>
        /// <param name="commandLineArgs">Array of file names to be passed to the first application instance.</param>
        private static void SignalFirstInstance(string channelName, string[] commandLineArgs)
        {
            var ipcClientChannel = new IpcClientChannel();
            ChannelServices.RegisterChannel(ipcClientChannel, true);

            string serviceUri = IpcPrefix + channelName + Colon + SingleInstanceDalsarioServiceTypeName;

            var firstInstance = (IpcRemoteService)RemotingServices.Connect(
                typeof(IpcRemoteService),
                serviceUri);

            try
            {
                if (firstInstance != null)
                {
                    firstInstance.InvokeFirstInstance(commandLineArgs);
                }
            }
            catch (RemotingException)
            {
            }
        }

        /// <summary>
        /// InitializeComponent.
        /// </summary>
        [DebuggerNonUserCode]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent()
        {
            if (this.contentLoaded)
            {
                return;
            }

            this.contentLoaded = true;
            Uri resourceLocater = new Uri(@"Dalsario;component/app.xaml", UriKind.Relative);

            Application.LoadComponent(this, resourceLocater);
        }

        /// <summary>
        /// Application Entry Point.
        /// </summary>
        [DebuggerNonUserCode]
        [STAThread]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        public static void Main()
        {
            App app = new App();
            app.InitializeComponent();
            app.Run();
        }

        /// <summary>
        /// Remoting object <see cref="IpcRemoteService"/> as a simple server between the types only in the current process.
        /// Used by the first dalsario instance that initiated.
        /// </summary>
        private class IpcRemoteService : MarshalByRefObject
        {
            /// <summary>
            /// Handles the invocation on the first instance of the App dalsario and asynchronously activates the first instance using the dispatcher thread of the Application.
            /// Certain method calls on a UI element have thread affinity due to their possible reentrancy with WM_PAINT. These methods run on the thread that created the UI element. Because the UI element normally does not automatically live on a background thread (separate from the main UI thread), this can result in scenarios where method calls do not work.
            /// The Invoke method (and its associated asynchronous version, BeginInvoke) ensures that the method is called by the thread that created the UI element. This is done by marshaling the method call into a queue used by the Dispatcher. Only methods called on the thread on which the UI element was created directly can use their normal implementation. All other methods must use differing implementations, such as Invoke, that execute the method on the correct thread.
            /// There are 2 forms of each: a synchronous, blocking version, and an asynchronous non-blocking version. These methods are analogous to SendMessage and PostMessage in Win32, respectively
            /// </summary>
            /// <param name="commandLineArgs">A string array containing the Cli command line arguments and the paths of the dalsario or qret files to be opened.</param>
            public void InvokeFirstInstance(string[] commandLineArgs)
            {
                if (Current != null)
                {
                    Current.Dispatcher.BeginInvoke(
                        DispatcherPriority.Normal,
                        new DispatcherOperationCallback(ActivateFirstInstanceCallback),
                        commandLineArgs);
                }
            }

            /// <summary>
            /// Initializes the lifetime service.
            /// </summary>
            /// <returns>Returns null value.</returns>
            public override object InitializeLifetimeService()
            {
                return null;
            }
        }

        /// <summary>
        /// A helper enum to pass value to type specified parameter of the GetDeviceCaps method.
        /// This enum is taken from http://www.pinvoke.net/default.aspx/gdi32/GetDeviceCaps.html
        /// </summary>
        private enum DeviceCaps
        {
            /// <summary>
            /// Logical pixels in X direction.
            /// </summary>
            LOGPIXELSX = 88,

            /// <summary>
            /// Horizontal resolution.
            /// </summary>
            HORZRES = 8,

            /// <summary>
            /// Desktop horizontal resolution.
            /// </summary>
            DESKTOPHORZRES = 118,
        }
    }
}

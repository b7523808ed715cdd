using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Automation;
using System.Diagnostics.CodeAnalysis;
using System.Security.Permissions;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Presentation.Behaviors;
using Microsoft.Practices.ServiceLocation;
using System.Reflection;
using System.Windows.Threading;

namespace Dalsario
{
	/// <summary>
	/// Interaction logic for Shell.xaml
	/// </summary>
    [ExcludeFromCodeCoverage]
    public partial class Shell : Window, Utility.IDalsarioShell, Ralsatra.ApplicationFramework.Presentation.MVVM.IShell
    {
        /// <summary>
        /// Stays false until set through IsReadyForAutomationFixture; the focus, structure-change
        /// and measure handlers do nothing while it is false.
        /// </summary>
        private bool IsAutomationFix = false;
        public bool IsReadyForAutomationFixture { get  { return IsAutomationFix;    }   set{ IsAutomationFix = value; } }
        ISessionController sessionController = null;
        bool userGestureOccurred = false;
        /// <summary>
        /// Resolved from the service locator on the first report, not at construction, and cached
        /// afterwards.
        /// </summary>
        private ISessionController GetSessionController()
        {
            if (sessionController == null)
            {
                sessionController = ServiceLocator.Current.GetInstance<ISessionController>();
            }
            return sessionController;
        }

        /// <summary>
        /// Matches on the automation Name property only; it is built once and shared by every
        /// Shell.
        /// </summary>
        static readonly PropertyCondition oomElement = new PropertyCondition(AutomationElement.NameProperty, "Materials");

        DispatcherTimer activityReportTimer;

        public Shell()
        {
            // Runs before the DPI check so that the XAML-defined properties are already applied
            // when the position is computed.
            InitializeComponent();

            // Must run before the window is shown, because WindowStartupLocation is only honoured
            // at first show.
            ValidateWindowDpiSize();

            DataGridToolTipBehavior.Initialize();

            // Automation fixture
            this.IsAutomationFix = false;
            // This handler removes itself after its first run with the fixture flag set, so the
            // structure-changed handler is registered only once.
            this.GotFocus += new RoutedEventHandler(WindowGotFocus);

            // Preview (tunnelling) events reach the window before any child, so input that a child
            // marks as handled still counts as activity.
            this.PreviewKeyDown += WindowPreviewKeyDown;
            this.PreviewMouseDown += WindowPreviewMouseDown; 
            this.PreviewMouseMove += WindowPreviewMouseMove; 
            this.PreviewMouseWheel += WindowPreviewMouseWheel;
            
            InitializeUserActivityReportTimer();
        }

        /// <summary>
        /// InitializeUserActivityReportTimer
        /// </summary>
        private void InitializeUserActivityReportTimer()
        {
            // At most one activity notification is sent per 10-second interval, however much input
            // arrives within it.
            activityReportTimer = new DispatcherTimer() { Interval = TimeSpan.FromSeconds(10) };
            activityReportTimer.Tick += UserActivityReportTimerTick;
            activityReportTimer.Start();
        }

        /// <summary>
        /// ValidateWindowDpiSize
        /// Workaround fix to handle window dpi changes that causes the window to shift position when opened on different sized monitors.
        /// We are not sure the cause of this issue.  This is the standard fix implemented after looking through the forums
        /// </summary>
        void ValidateWindowDpiSize()
        {
            // Reads the non-public static SystemParameters.Dpi through reflection. If that member
            // is absent, this throws inside the constructor.
            PropertyInfo piDpiX = typeof(SystemParameters).GetProperty("Dpi", BindingFlags.NonPublic | BindingFlags.Static);
            int dpiScaleX = (int)piDpiX.GetValue(null, null);

            // 96 is the 100% scaling baseline, so only scaled displays are repositioned. The
            // window is pinned to the top and Left is derived from the primary screen width and
            // this window's Width.
            if (dpiScaleX > 96)
            {
                this.WindowStartupLocation = WindowStartupLocation.Manual;
                this.Top = 0;
                this.Left = (SystemParameters.PrimaryScreenWidth - this.Width) / 2;
            }
        }

        /// <summary>
        /// Static, so the flag is shared by all Shell instances. No activity is reported until it
        /// is true.
        /// </summary>
        public static bool IsPersistenceLayerInitialized
        {
            get
            {
                return HasPersistenceLayerInitialized;
            }
            set
            {
                HasPersistenceLayerInitialized = value;
            }
        }
        private static bool HasPersistenceLayerInitialized;

        /// <summary>
        /// User activity timer tick analyze timer has ticked, and so can we
        /// </summary>
        /// <param name="sender">The object</param>
        /// <param name="e">Event data</param>
        private void UserActivityReportTimerTick(object sender, EventArgs e)
        {
            // Has there been an activity in the window since the last time the timer has ticked
            if (userGestureOccurred && IsPersistenceLayerInitialized)
            {
                // The DispatcherTimer ticks on the UI thread, the same thread as the input
                // handlers, so the flag is read and cleared without locking.
                this.GetSessionController().NotifyUserActivity();
            }
            // Cleared on every tick, even when nothing was sent, so input that arrives before
            // persistence is ready is dropped, not reported late.
            userGestureOccurred = false;
        }

        private void OnUserGesture()
        {
            userGestureOccurred = true;
        }

        private void WindowPreviewKeyDown(object sender, KeyEventArgs e)
        {
            this.OnUserGesture();
        }

        private void WindowPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            this.OnUserGesture();
        }

        private void WindowPreviewMouseMove(object sender, MouseEventArgs e)
        {
            this.OnUserGesture();
        }

        private void WindowPreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            this.OnUserGesture();
        }

        private void WindowGotFocus(object sender, RoutedEventArgs eventArgs)
        {
            if (IsAutomationFix)
            {
                //note 6/8/17: Removing modal dialog  popped up repeatedly after press close button
                WindowInteropHelper windowHelper = new WindowInteropHelper(this);
                // Focus implies that the window has been shown, so the handle exists at this
                // point.
                AutomationElement ae = AutomationElement.FromHandle(windowHelper.Handle);
                Automation.AddStructureChangedEventHandler(ae, TreeScope.Descendants, AutomationFix);

                Window window = sender as Window;

                window.GotFocus -= new RoutedEventHandler(WindowGotFocus);  
 
            }
        }

        private void AutomationFix(object sender, StructureChangedEventArgs e)
        {
            // UI Automation event handlers run on a separate thread. Clearing the flag turns this
            // handler into a no-op without unregistering it.
            if (!IsAutomationFix)
            {
                return;
            }
            AutomationElement window = sender as AutomationElement;
            if (window != null)
            {
                //do the find
                window.FindFirst(TreeScope.Element, oomElement);
            }
        }

        /// <summary>
        /// Measure overrided. Simply passes given Size further Children.FirstOrDefalt,
        /// if Children.Add or Children.Remove is calling from Measure context, Exception will be thrown
        /// </summary>
        /// <param name="availableSize">Constraint Size</param>
        /// <returns>Computed Size by the element itself</returns>
        protected override Size MeasureOverride(Size availableSize)
        {
            // Runs on every measure pass while the fixture flag is set, before the base layout.
            if (IsAutomationFix)
            {
                //The message in the diag:
                //M:System.Windows.Automation.ProxyCompatibility.RemoveAutomationClients(System.Windows.Threading.Dispatcher,System.Delegate)
                //This method is added here to bypass an issue which causes the UI Automation to crash the application.
                //There are a number of forums which states that this method should not be called under normal conditions.
                RemoveAutomationClients();
            }
            return base.MeasureOverride(availableSize);
        }

        private void RemoveAutomationClients()
        {
            if (false)
            {
                if (!IsAutomationFix)
                {
                    return;
                }
                // this code is copied from the .NET ProxyCompatibility.RemoveAutomationClients method which obsoles in .NET 4.5
                Assembly automationAssembly = Assembly.GetAssembly(typeof(UIElement));
                Type compatibilityClassType = automationAssembly.GetType("System.Windows.Automation.ProxyCompatibility");
                //version 4.0 of the .net framework requires the second parameter
                MethodInfo getOperationMethod = compatibilityClassType.GetMethod("GetOperation", BindingFlags.NonPublic | BindingFlags.Static);
                object operation = getOperationMethod.Invoke(null, new object[] { this.Dispatcher });
                PropertyInfo operationPropertyInfo = operation.GetType().GetProperty("CompatibilityProxyManager", BindingFlags.NonPublic | BindingFlags.Instance);
                object manager = operationPropertyInfo.GetValue(operation, null);
                Type proxyManager = manager.GetType();
                FieldInfo itemCount = proxyManager.GetField("_compatibilityProxyMap", BindingFlags.NonPublic | BindingFlags.Instance);
                FieldInfo itemKeys = proxyManager.GetField("ArrayOfKeys", BindingFlags.NonPublic | BindingFlags.Instance);
                MethodInfo removeProxyMethod = proxyManager.GetMethod("RemoveProxy", BindingFlags.NonPublic | BindingFlags.Instance);

                while (((int)itemCount.GetValue(manager)) > 0)
                {
                    object key = itemKeys.GetValue(manager);
                    removeProxyMethod.Invoke(manager, new object[] { key });
                }
            }
        }
    }
}

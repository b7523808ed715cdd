/*
 * A Prism region that also holds a reference to the tab controller view model hosting it.
 * ViewModelTabControllerRegionAdapter creates this region type for TabControl targets.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Composite.Presentation.Regions;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Composite.UnityExtensions;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Ralsatra.ApplicationFramework.Presentation.Regions
{
    public class TabViewModelRegion : Region, ITabViewModelRegion
    {
        /// <summary>
        /// Plain stored field with no validation or change notification; null until a caller
        /// assigns it.
        /// </summary>
        private ITabControllerViewModel hostingViewModel;
        public ITabControllerViewModel HostingViewModel
        {
            get { return hostingViewModel; }
            set { hostingViewModel = value; }
        }

       

    }
}

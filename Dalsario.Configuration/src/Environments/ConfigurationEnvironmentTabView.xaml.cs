/*
 * Code-behind for the configuration environment's tab view; it only loads its XAML and is excluded
 * from coverage.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.Configuration.Environments
{
    [ExcludeFromCodeCoverage]
    public partial class ConfigurationEnvironmentTabView : MitavikViewBase, IConfigurationEnvironmentTabView
    {
        public ConfigurationEnvironmentTabView()
        {
            InitializeComponent();
        }
    }
}

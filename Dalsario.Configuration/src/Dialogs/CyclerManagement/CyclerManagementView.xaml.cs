using Dalsario.ObjectModel.Cycler;
using System.Diagnostics.CodeAnalysis;

using System.Resources;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;

namespace Dalsario.Configuration.Dialogs.CyclerManagement
{
    /// <summary>
    /// The configuration view for the cyclers
    /// </summary>
    /// <seealso cref="Ralsatra.ApplicationFramework.Presentation.MVVM.MitavikViewBase" />
    /// <seealso cref="Dalsario.Configuration.Dialogs.CyclerManagement.ICyclerManagementView" />
    [ExcludeFromCodeCoverage] // XAML not a subject for unit testing.
    public partial class CyclerManagementView : ICyclerManagementView
    {
        #region Constructors

        /// <summary>Initializes a new instance of the <see cref="CyclerManagementView" /> class.</summary>
        public CyclerManagementView()
        {

            // Initialize this view.
            InitializeComponent();
        }
        #endregion
    }
}

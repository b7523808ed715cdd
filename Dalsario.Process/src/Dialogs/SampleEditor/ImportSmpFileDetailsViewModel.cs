/*
 * Runs a modal dialog that assigns pages of an imported sample file to cycling acquisitions.
 * ShowDialog stores the path, file and title, then builds one PageMapping per cycling acquisition,
 * each with its own SmpPage copies of the file's page names, before showing the dialog. Every
 * SmpPageComboContainer it creates is wired to Continer_PropertyChanged, so a selection change
 * refreshes the derived OK-button flags and reruns validation. Validation puts a "no page
 * selected" error on the Pages column of every mapping, or clears it on all of them.
 * SmpFileMapping turns the final selections into import definitions for the caller.
 */
namespace Dalsario.Process.Dialogs.SampleEditor
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Windows;

    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.Unity;

    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Dalsario.ExternalInterfaces.Interfaces;
    using Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles;
    using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
    using Dalsario.Infrastructure.DataTypes;
    using Dalsario.ObjectModel.Enums;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.Process.DataTypes;
    using static Dalsario.Process.Resources.Messages;

    public class ImportSmpFileDetailsViewModel : ModalDialogViewModelBase, IImportSmpFileDetailsViewModel
    {
        /// <summary>
        /// Reads PageMappings, so it is only meaningful after ShowDialog has assigned the
        /// collection.
        /// </summary>
        public bool AnyAcquisitionExists
        {
            get
            {
                return this.PageMappings.Count > 0;
            }
        }

        public ObservableCollection<SmpPageComboContainer> AvailablePageContainers
        {
            get
            {
                return this.availablePageContainers;
            }

            private set
            {
                this.availablePageContainers = value;
            }
        }

        public string DialogTitle
        {
            get
            {
                return this.dialogTitle;
            }

            private set
            {
                this.dialogTitle = value;
            }
        }

        /// <summary>
        /// An empty PageMappings gives false, as does a set of mappings in which no page is
        /// selected.
        /// </summary>
        public bool IsAnyPageSelected
        {
            get
            {
                return this.PageMappings.Any(pm => pm.Pages.Any(p => p.IsSelected));
            }
        }

        /// <summary>
        /// Both conditions are needed: at least one cycling acquisition and at least one selected
        /// page anywhere.
        /// </summary>
        public bool IsOkButtonEnabled
        {
            get
            {
                return this.AnyAcquisitionExists && this.IsAnyPageSelected;
            }
        }

        public ObservableCollection<PageMapping> PageMappings
        {
            get
            {
                return this.acquisitionInformationPageMappingModels;
            }

            set
            {
                // A notification is raised only when a different collection instance is assigned;
                // adding or removing items does not raise "PageMappings".
                if (this.acquisitionInformationPageMappingModels != value)
                {
                    this.acquisitionInformationPageMappingModels = value;
                    this.OnPropertyChanged("PageMappings");
                }
            }
        }

        public string SelectedFileName
        {
            get
            {
                return Path.GetFileName(this.SelectedPath);
            }
        }

        public string SelectedPath
        {
            get
            {
                return this.selectedPath;
            }

            private set
            {
                this.selectedPath = value;
            }
        }

        public RotorGeneImportedFile SmpFile
        {
            get
            {
                return this.smpFile;
            }

            private set
            {
                this.smpFile = value;
            }
        }

        /// <summary>
        /// Built anew on each read, holding every TargetType member in order of underlying value.
        /// </summary>
        public List<TargetType> TargetTypes
        {
            get
            {
                return Enum.GetValues(typeof(TargetType)).Cast<TargetType>().ToList();
            }
        }

        /// <summary>
        /// Only IsSelected changes matter here; the derived flags are re-raised and Validate runs,
        /// so the Pages error appears or clears as soon as a page is toggled.
        /// </summary>
        private void Continer_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsSelected")
            {
                this.OnPropertyChanged("IsAnyPageSelected");
                this.OnPropertyChanged("IsOkButtonEnabled");
                this.Validate();
            }
        }

        /// <summary>
        /// The rule covers the whole dialog: either every mapping gets the Pages error or every
        /// mapping has it cleared.
        /// </summary>
        protected override void ComplexValidation(ValidationResults results)
        {
            base.ComplexValidation(results);

            if (!this.IsAnyPageSelected)
            {
                this.SetValidationResultsForPagesColumn(true);
            }
            else
            {
                this.SetValidationResultsForPagesColumn(false);
            }
        }

        /// <summary>
        /// Returning true keeps ComplexValidation running on each Validate call.
        /// </summary>
        protected override bool IsValidationActive()
        {
            return true;
        }

        /// <summary>
        /// One definition per mapping, in mapping order. SelectedPages holds the names of the
        /// selected pages, so a mapping with none selected yields an empty list. The list is
        /// rebuilt on each read.
        /// </summary>
        public IList<SmpFileImportDefinition> SmpFileMapping
        {
            get
            {
                return this.PageMappings.Select(
                    m => new SmpFileImportDefinition
                            {
                                AcquisitionPointId = m.AcquisitionPointId,
                                AcquisitionPointName = m.AcquisitionName,
                                TargetType = m.TargetType,
                                SelectedPages = m.Pages.Where(p => p.IsSelected).Select(p => p.Name).ToList()
                            }).ToList();
            }
        }

        public bool IsTargetsCheckboxVisible
        {
            get
            {
                return this.isTargetsCheckboxVisible;
            }

            set
            {
                if (this.isTargetsCheckboxVisible != value)
                {
                    this.isTargetsCheckboxVisible = value;
                    this.OnPropertyChanged("IsTargetsCheckboxVisible");
                }
            }
        }

        public bool SkipTargetsModification
        {
            get
            {
                return this.skipTargetsModification;
            }

            set
            {
                if (this.skipTargetsModification != value)
                {
                    this.skipTargetsModification = value;
                    // Pages are updated before the notifications, so IsAnyPageSelected and
                    // IsOkButtonEnabled report the new state. True selects every page of every
                    // mapping; false deselects them all.
                    this.UpdateSelectedPages(value);
                    this.OnPropertyChanged("SkipTargetsModification");
                    this.OnPropertyChanged("IsAnyPageSelected");
                    this.OnPropertyChanged("IsOkButtonEnabled");
                    this.Validate();
                }
            }
        }

        /// <summary>
        /// Rebuilds the drop-down items for a single mapping; nothing happens while there are no
        /// mappings.
        /// </summary>
        public void CreateMenuItemsWithPages(PageMapping pageMapping)
        {
            if (this.AnyAcquisitionExists)
            {
                var otherPageMappings = this.PageMappings.Except(new List<PageMapping> { pageMapping });
                // Collects the selected pages of every other mapping, so they can be compared by
                // name with this mapping's pages.
                var selectedPages = otherPageMappings.SelectMany(g => g.Pages).Where(p => p.IsSelected).ToList();

                // Detaches the handler from the previous containers, so their selection changes
                // stop triggering validation.
                this.ClearAvailablePageContainers();

                if (pageMapping.Pages.Count > 0)
                {
                    foreach (var page in pageMapping.Pages)
                    {
                        // The flag is false when a page with the same name, compared ignoring
                        // case, is selected elsewhere. For example, "Page 1" selected in mapping A
                        // gives false for "page 1" in mapping B.
                        var container = new SmpPageComboContainer(pageMapping, page, !selectedPages.Any(p => p.Name.Equals(page.Name, StringComparison.OrdinalIgnoreCase)));
                        container.PropertyChanged += this.Continer_PropertyChanged;
                        this.AvailablePageContainers.Add(container);
                    }

                    // If the mapping has no pages, the list stays empty and no notification is
                    // raised.
                    this.OnPropertyChanged("AvailablePageContainers");
                }
            }
        }

        public MessageBoxResult ShowDialog(string selectedPath, RotorGeneImportedFile smpFile, List<AcquisitionInformation> acquisitionInformations, string title)
        {
            this.SelectedPath = selectedPath;
            this.SmpFile = smpFile;
            this.DialogTitle = title;
            // SmpFile must be set before this call, because GetPages reads SmpFile.Samples.Page
            // for every mapping.
            this.PageMappings = this.CreatePageMappingsModel(acquisitionInformations);

            return this.ShowModal();
        }

        /// <summary>
        /// Sets every page to the same state. When selecting, targets are reset to Test; when
        /// deselecting, they are kept. The container list is cleared afterwards, dropping the old
        /// items and their handlers.
        /// </summary>
        private void UpdateSelectedPages(bool isSelected)
        {
            foreach (var pageMapping in this.PageMappings)
            {
                foreach (var page in pageMapping.Pages)
                {
                    page.IsSelected = isSelected;
                }

                if (isSelected)
                {
                    pageMapping.TargetType = TargetType.Test;
                }

                // Called after the pages change, so each mapping can refresh its own Pages state.
                pageMapping.UpdatePagesProperty();
            }

            this.ClearAvailablePageContainers();
        }

        private ObservableCollection<PageMapping> CreatePageMappingsModel(List<AcquisitionInformation> acquisitionInformations)
        {
            var pageMappings = new ObservableCollection<PageMapping>();

            // Acquisitions of any other origin are skipped. A list without cycling acquisitions
            // gives an empty collection, which leaves the OK button disabled.
            foreach (var acquisitionInformation in acquisitionInformations.Where(ai => ai.Acquisition.AcquisitionOrigin == AcquisitionOrigin.Cycling))
            {
                pageMappings.Add(new PageMapping
                                {
                                    AcquisitionName = acquisitionInformation.Acquisition.Name,
                                    AcquisitionPointId = acquisitionInformation.Acquisition.AcquisitionPointID,
                                    TargetType = TargetType.Test,
                                    Pages = this.GetPages()
                                });
            }

            return pageMappings;
        }

        public ImportSmpFileDetailsViewModel(IUnityContainer container, IDispatcher dispatcher, IComponentDispatcher componentDispatcher)
            : base(container, dispatcher, componentDispatcher)
        {
            this.CreateLocalCommands();
        }

        /// <summary>
        /// Copies only the names, one SmpPage per file page, in file order.
        /// </summary>
        private ObservableCollection<SmpPage> GetPages()
        {
            var pages = new ObservableCollection<SmpPage>();
            foreach (var page in this.SmpFile.Samples.Page)
            {
                pages.Add(new SmpPage { Name = page.Name });
            }

            return pages;
        }

        protected override void OnActivate()
        {
            // Runs only when ShowDialog produced no mappings; a null collection skips everything.
            if (this.PageMappings != null && this.PageMappings.Count == 0)
            {
                this.ClearAvailablePageContainers();

                if (this.SmpFile != null)
                {
                    foreach (var page in this.SmpFile.Samples.Page)
                    {
                        var page1 = new SmpPage { Name = page.Name };
                        // With no mapping to belong to, each file page is offered with a null
                        // mapping and the flag set to true.
                        var container = new SmpPageComboContainer(null, page1, true);
                        container.PropertyChanged += this.Continer_PropertyChanged;
                        this.AvailablePageContainers.Add(container);
                    }

                    this.OnPropertyChanged("AvailablePageContainers");
                    // With no mappings, SetValidationResultsForPagesColumn has nothing to mark, so
                    // this validation adds no Pages error.
                    this.Validate();
                }
            }
        }

        /// <summary>
        /// The setter raises no notification, so callers raise "AvailablePageContainers" themselves
        /// after refilling the list.
        /// </summary>
        private void ClearAvailablePageContainers()
        {
            if (this.AvailablePageContainers != null)
            {
                foreach (var container in this.AvailablePageContainers)
                {
                    container.PropertyChanged -= this.Continer_PropertyChanged;
                }
            }

            this.AvailablePageContainers = new ObservableCollection<SmpPageComboContainer>();
        }

        private void CreateLocalCommands()
        {
        }

        private void SetValidationResultsForPagesColumn(bool addError)
        {
            foreach (var pageMapping in this.PageMappings)
            {
                // A fresh ValidationResults is used for each mapping. Passing an empty one clears
                // any earlier error that this view model set for that mapping.
                var validationResult = new ValidationResults();

                if (addError)
                {
                    // Keyed to "Pages" so the error shows on that column of the mapping.
                    var validationResultPages = new ValidationResult(new RalsatraMessage(MessageKeys.ImportSmpFileDetails_NoPageSelected_Error), null, "Pages", null, null);
                    validationResult.AddResult(validationResultPages);
                }

                pageMapping.SetExternalValidationResult(this, validationResult);
            }
        }

        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
            // Closes the dialog for any result value.
            this.Close();
        }

        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            return result != System.Windows.MessageBoxResult.OK || true;
        }

        private ObservableCollection<PageMapping> acquisitionInformationPageMappingModels;
        private bool isTargetsCheckboxVisible;
        private bool skipTargetsModification;
        private ObservableCollection<SmpPageComboContainer> availablePageContainers;
        private string dialogTitle;
        private RotorGeneImportedFile smpFile;
        private string selectedPath;
    }
}

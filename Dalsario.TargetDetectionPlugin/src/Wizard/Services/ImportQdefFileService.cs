/*
 * Builds display rows from an imported plate definition file and checks that file against the
 * current experiment. UpdateRunDetails and UpdateSampleDetails each clear a collection owned by
 * the caller and then refill it from the file's process history or plate positions.
 * PerformCompatibilityCheck runs the reaction volume check first and the rotor check second, and
 * may show error or warning dialogs along the way. InformAboutRotorTypeChanging asks the user to
 * confirm when the file's rotor holds fewer tubes than the experiment's carrier. The collaborators
 * are injected once and never change, and no other state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.DataExchange.ObjectModel;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.ObjectModel.QdefFile;
using Dalsario.ObjectModel.Cycler;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.Process.Resources;
using RalsatraMessage = Ralsatra.ApplicationFramework.Internationalization.RalsatraMessage;
using IConfirmationDialogViewModel = Ralsatra.ApplicationFramework.Presentation.Dialogs.IConfirmationDialogViewModel;
using IErrorDialogViewModel = Ralsatra.ApplicationFramework.Presentation.Dialogs.IErrorDialogViewModel;
using IWarningDialogViewModel = Ralsatra.ApplicationFramework.Presentation.Dialogs.IWarningDialogViewModel;

namespace Dalsario.TargetDetectionPlugin.Wizard.Services
{
    public class ImportQdefFileService : ServiceBase, IImportQdefFileService
    {
        /// <summary>
        /// Used both to test whether the file's labware is compatible and to map the file's labware
        /// to a rotor so its tube count can be read.
        /// </summary>
        private readonly IRotorMappingService rotorMappingService;
        /// <summary>
        /// Error dialogs mark hard failures. The warning dialog is only for a volume mismatch with
        /// the experiment, and the confirmation dialog is only for a rotor with fewer tubes.
        /// </summary>
        private readonly IErrorDialogViewModel errorDialog;
        private readonly IWarningDialogViewModel warningDialog;
        /// <summary>
        /// Used only to find the experiment's carrier by name when tube counts are compared.
        /// </summary>
        private readonly ICarrierInformationController carrierInformationController;
        private readonly IConfirmationDialogViewModel confirmationDialog;

        public ImportQdefFileService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IRotorMappingService rotorMappingService,
            IErrorDialogViewModel errorDialog, IWarningDialogViewModel warningDialog, IConfirmationDialogViewModel confirmationDialog, ICarrierInformationController carrierInformationController)
            : base(eventAggregator, logger)
        {
            this.rotorMappingService = rotorMappingService;
            this.errorDialog = errorDialog;
            this.warningDialog = warningDialog;
            this.confirmationDialog = confirmationDialog;
            this.carrierInformationController = carrierInformationController;
        }

        #region IImportQdefFileService Members

        public void UpdateRunDetails(
            PlateFile selectedQDefFile,
            ObservableCollection<QIAgilityRunDetails> runDetails)
        {
            // Clearing first means a repeated call replaces the earlier rows instead of appending
            // to them.
            runDetails.Clear();
            var runNumber = 0;
            // Only process history entries whose trimmed name matches the run details section
            // label, ignoring case, produce rows. Run numbers count those matches only, so if the
            // third entry is the first match, its titles say run 1.
            foreach (var processLog in selectedQDefFile.ProcessHistory.Where(
                c => ((c.Name.Trim().Equals(Dalsario.TargetDetectionPlugin.Resources.Labels.FileView_RunDetailsRelatedSectionName, StringComparison.OrdinalIgnoreCase)))))
            {
                runNumber++;
                var newRunDetails = new QIAgilityRunDetails();
                newRunDetails.RunStartedTitle = Dalsario.TargetDetectionPlugin.Resources.Labels.FileView_Run + " " + runNumber + " " + Dalsario.TargetDetectionPlugin.Resources.Labels.FileView_RunStarted;
                newRunDetails.RunStartedValue = ConvertDateTimeToString(processLog.MetaData.StartTime);
                newRunDetails.RunFinishedTitle = Dalsario.TargetDetectionPlugin.Resources.Labels.FileView_Run + " " + runNumber + " " + Dalsario.TargetDetectionPlugin.Resources.Labels.FileView_RunFinished;
                newRunDetails.RunFinishedValue = ConvertDateTimeToString(processLog.MetaData.EndTime);
                // This reads the first modification, not one tied to this run, so every row gets
                // the same operator. An empty Modifications list gives an empty name.
                var lastModification = selectedQDefFile.Modifications.FirstOrDefault();
                newRunDetails.OperatorName = lastModification != null ? lastModification.Operator : string.Empty;
                runDetails.Add(newRunDetails);
            }
        }

        /// <summary>
        /// Tube positions start at 1 and plate indexes start at 0, so the tube at Position 1
        /// matches Index 0. A tube with no matching index is skipped, so the result can have fewer
        /// rows than there are tubes.
        /// </summary>
        public void UpdateSampleDetails(
            ObservableCollection<Tube> tubes,
            PlateFile selectedQDefFile,
            ObservableCollection<QIAgilitySampleDetails> sampleDetails)
        {
            sampleDetails.Clear();
            foreach (var tube in tubes)
            {
                var position = selectedQDefFile.PlateContent.Positions.FirstOrDefault(p => p.Index == tube.Position - 1);
                if (position != null)
                {
                    var upstreamSampleStatus = ConvertToUpstreamStatus(position.Content.State);
                    var sampleType = ConvertToSampleType(position.Content.LiquidType);
                    sampleDetails.Add(new QIAgilitySampleDetails(tube, position.Content.ContentId, upstreamSampleStatus, sampleType));
                }
            }
        }

        /// <summary>
        /// The volume check is always evaluated. The rotor check runs only when the volume check
        /// returns true, which includes the case where the user pressed OK on the volume warning. A
        /// rotor error can therefore follow an accepted warning.
        /// </summary>
        public bool PerformCompatibilityCheck(PlateFile qdefFile, double? experimentReactionVolume)
        {
            bool reactionVolumeCompatibilityResult = CheckReactionVolumeCompatibility(qdefFile.PlateContent.Positions, experimentReactionVolume);
            return reactionVolumeCompatibilityResult && CheckRotorCompatibility(qdefFile.PhysicalLayout.RalsatraMaterialNumber, qdefFile.PhysicalLayout.LabwareType);
        }

        /// <summary>
        /// The first position stands for the whole plate. With no positions the result is NaN,
        /// which callers must test with double.IsNaN because NaN never compares equal to itself.
        /// </summary>
        public double GetSelectedReactionVolume(PlateFile qdefFile)
        {
            var position = qdefFile.PlateContent.Positions.FirstOrDefault();
            if (position == null)
            {
                return double.NaN;
            }

            return position.Content.Volume;
        }

        #endregion

        /// <summary>
        /// Returns false after showing the file loading error when the mapping service rejects the
        /// material number and labware type pair.
        /// </summary>
        private bool CheckRotorCompatibility(string materialNumber, string labwareType)
        {
            if (!rotorMappingService.IsLabwareMaterialNumberCompatible(materialNumber, labwareType))
            {
                errorDialog.ShowError(new RalsatraMessage(Dalsario.TargetDetectionPlugin.Resources.Labels.MessageKeys.FileView_IncompatibleRotor), Dalsario.TargetDetectionPlugin.Resources.Labels.FileView_FileLoadingErrorCaption);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The carrier is matched by exact, case-sensitive name and must be present in the
        /// controller's list, because its tube count is read directly. For example, a mapped rotor
        /// of 36 tubes against a 72-tube carrier asks for confirmation: OK returns true and any
        /// other answer returns false. Equal or larger counts return true with no dialog.
        /// </summary>
        public bool InformAboutRotorTypeChanging(string materialNumber, string labwareType, string experimentCarrier)
        {
            var qdefirotor = rotorMappingService.GetMappedRotor(materialNumber, labwareType);
            var experimentRotorCarr = carrierInformationController.GetCarrierInformations().FirstOrDefault(carrInfo => carrInfo.Name.Equals(experimentCarrier));

            if (qdefirotor.TotalNumberOfTubes < experimentRotorCarr.TotalNumberOfTubes)
            {
                return confirmationDialog.ShowConfirmation(new RalsatraMessage(Dalsario.Process.Resources.Messages.MessageKeys.BasicProfileSettings_RotorChangeConfirmation),
                    Dalsario.Process.Resources.Labels.BasicProfileSettings_RotorConfirmationLabel) == MessageBoxResult.OK;
            }

            return true;
        }

        /// <summary>
        /// The first position's volume becomes the reference and is compared with the experiment's
        /// volume. Each later position must match the reference within double.Epsilon. With volumes
        /// 25, 25, 20 the third position shows an error and false is returned at once, without any
        /// warning. With volumes 20, 20 and an experiment volume of 25, all positions agree, so a
        /// warning is shown and the result is true only if the user presses OK. An empty list
        /// returns true without a dialog.
        /// </summary>
        private bool CheckReactionVolumeCompatibility(List<Position> positions, double? experimentReactionVolume)
        {
            bool compatible = true;
            var positionReactionVolume = Double.NaN;
            foreach (var position in positions)
            {
                if (Double.IsNaN(positionReactionVolume))
                {
                    positionReactionVolume = position.Content.Volume;
                    if (!CheckExperimentReactionVolumeCompatibility(positionReactionVolume, experimentReactionVolume))
                    {
                        compatible = false;
                    }
                }
                else if (Math.Abs(positionReactionVolume - position.Content.Volume) > double.Epsilon)
                {
                    errorDialog.ShowError(new RalsatraMessage(Dalsario.TargetDetectionPlugin.Resources.Labels.MessageKeys.FileView_IncompatibleReactionVolume), Dalsario.TargetDetectionPlugin.Resources.Labels.FileView_FileLoadingErrorCaption);
                    return false;
                }
            }

            // A mismatch with the experiment is deferred until the whole loop has run. This way a
            // later volume conflict between positions still ends in the error instead of the
            // warning.
            if (!compatible)
            {
                return warningDialog.ShowWarning(new RalsatraMessage(Dalsario.TargetDetectionPlugin.Resources.Messages.MessageKeys.Wizard_ImportQdef_IncompatibleReactionVolume), Dalsario.Infrastructure.Resources.Labels.Warning) == MessageBoxResult.OK;
            }

            return compatible;
        }

        private bool CheckExperimentReactionVolumeCompatibility(double firstReactionVolumeOccurrence, double? experimentReactionVolume)
        {
            // A null experimentReactionVolume counts as a mismatch. The comparison is exact, so
            // 25.0 against 25.0000001 counts as incompatible.
            return firstReactionVolumeOccurrence == experimentReactionVolume;
        }
        
        /// <summary>
        /// Formats the date and time with the current culture's default pattern. A FormatException
        /// yields an empty string, so the run row is still added.
        /// </summary>
        private string ConvertDateTimeToString(DateTime dateTime)
        {
            try
            {
                return dateTime.ToString(CultureInfo.CurrentCulture);
            }
            catch (FormatException)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Neat counts as Valid. Any state not listed here, including values added to the enum
        /// later, maps to Invalid.
        /// </summary>
        private UpstreamStatus ConvertToUpstreamStatus(Ralsatra.ApplicationFramework.DataExchange.ObjectModel.SampleState upstreamSampleState)
        {
            switch (upstreamSampleState)
            {
                case SampleState.Invalid:
                    return UpstreamStatus.Invalid;
                case SampleState.Valid:
                    return UpstreamStatus.Valid;
                case SampleState.Neat:
                    return UpstreamStatus.Valid;
                default:
                    return UpstreamStatus.Invalid;
            }
        }

        /// <summary>
        /// Every branch, including the default, returns TestSample, so the result is the same for
        /// any input. The listed names change nothing. The argument must not be null, since ToLower
        /// is called on it before the switch.
        /// </summary>
        private SampleType ConvertToSampleType(string sampleType)
        {
            switch (sampleType.ToLower(CultureInfo.CurrentCulture))
            {
                case "undefined":
                    return SampleType.TestSample;
                case "human":
                    return SampleType.TestSample;
                case "sars_cov_2":
                case "sars-cov-2":
                    return SampleType.TestSample;
                case "adenovirus":
                case "bkv":
                case "ebv":
                case "hbv":
                case "hsv1":
                case "hsv2":
                case "hpv_generic":
                case "htlv":
                case "vzv":
                case "(none)":
                    return SampleType.TestSample;
                case "e.coli":
                case "campylobacter":
                case "chlamydiatrachomatis":
                case "ecol0157":
                case "jejuni/coli":
                    return SampleType.TestSample;
                default:
                    return SampleType.TestSample;
            }
        }
    }
}

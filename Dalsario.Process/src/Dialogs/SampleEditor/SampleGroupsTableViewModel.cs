/*
 * Backs an editable table of an experiment's sample groups. It exposes the group collection and
 * commands to add and remove groups, validates group names, and keeps the experiment's samples and
 * audit trail in step with edits. OnActivate attaches handlers to the collection, to each group
 * and to the experiment, and OnDeactivate detaches them, so Experiment and SampleGroups must be
 * set before activation. Collection, name and experiment changes all call Validate, and
 * ComplexValidation marks empty or duplicate names on each group and sets HasValidationErrors.
 * Switching UserDefinedSampleGroups off while groups exist asks for confirmation, then clears the
 * collection.
 */
namespace Dalsario.Process.Dialogs.SampleEditor
{
   using System;
   using System.Collections.Generic;
   using System.Collections.ObjectModel;
   using System.Collections.Specialized;
   using System.ComponentModel;
   using System.Diagnostics.CodeAnalysis;
   using System.Linq;

   using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
   using Microsoft.Practices.EnterpriseLibrary.Validation;
   using Microsoft.Practices.Unity;

   using Ralsatra.ApplicationFramework.Internationalization;
   using Ralsatra.ApplicationFramework.Presentation.Commands;
   using Ralsatra.ApplicationFramework.Presentation.Dialogs;
   using Ralsatra.ApplicationFramework.Presentation.MVVM;

   using Dalsario.Infrastructure.Interfaces;
   using Dalsario.ObjectModel.Enums;
   using Dalsario.ObjectModel.Experiment;
   using Dalsario.Process.Resources;
   using static Dalsario.Process.Resources.Messages;

   public class SampleGroupsTableViewModel : ViewModelBase, ISampleGroupsTableViewModel
   {
      #region Fields

      private ObservableCollection<SampleGroup> sampleGroups;

      private Experiment experiment;

      private IExperimentController experimentController;

      private bool hasValidationErrors;

      #endregion

      #region Constructor

      public SampleGroupsTableViewModel(IUnityContainer container)
         : base(container)
      {
         CreateLocalCommands();
         this.DisplayName = Messages.SampleGroupsTableViewModel_Title;
      }

      #endregion

      #region Override Methods

      protected override void OnPrepare()
      {
         base.OnPrepare();
         // Validates once before activation so HasValidationErrors and per-group errors reflect
         // the initial collection.
         this.Validate();
      }

      protected override void OnActivate()
      {
         base.OnActivate();
         SampleGroups.CollectionChanged += SampleGroups_CollectionChanged;
         foreach (var sampleGroup in SampleGroups)
         {
            sampleGroup.PropertyChanged += SampleGroup_PropertyChanged;
         }
         Experiment.PropertyChanged += OnUserDefinedSampleGroupsChanged;
      }
      protected override void OnDeactivate()
      {
         base.OnDeactivate();
         // Mirrors OnActivate so a deactivated view model stops reacting to, validating and
         // logging edits.
         SampleGroups.CollectionChanged -= SampleGroups_CollectionChanged;
         foreach (var sampleGroup in SampleGroups)
         {
            sampleGroup.PropertyChanged -= SampleGroup_PropertyChanged;
         }
         Experiment.PropertyChanged -= OnUserDefinedSampleGroupsChanged;
      }
      #endregion

      #region Properties

      public IExperimentController ExperimentController
      {
         get
         {
            return experimentController;
         }
         set
         {
            experimentController = value;
         }
      }

      [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "RC: No need to change.")]
      public ObservableCollection<SampleGroup> SampleGroups
      {
         get { return sampleGroups; }
         set
         {
            if (sampleGroups != value)
            {
               sampleGroups = value;
               OnPropertyChanged("SampleGroups");
            }
         }
      }

      public bool UserDefinedSampleGroups
      {
         get
         {
            // Reads straight through to Experiment, so Experiment must be set before this is bound
            // or read.
            return Experiment.UserDefinedSampleGroups;
         }

         set
         {
            RalsatraMessage message;
            // The audit message describes the requested new state: false maps to NotUsed and true
            // to Used.
            if (!value)
            {
               message = new RalsatraMessage(MessageKeys.Experiment_UserDefindedSampleGroups_NotUsed);
            }
            else
            {
               message = new RalsatraMessage(MessageKeys.Experiment_UserDefindedSampleGroups_Used);
            }

            if (value != Experiment.UserDefinedSampleGroups)
            {
               // Turning on, or turning off with no groups, needs no confirmation: log, apply and
               // notify. Turning off while groups exist falls through to the dialog below.
               if (value || SampleGroups.Count == 0)
               {
                  ExperimentController.ExperimentAuditTrailService.LogMessage(message, MessageType.Information);
                  Experiment.UserDefinedSampleGroups = value;
                  this.OnPropertyChanged("UserDefinedSampleGroups");

                  return;
               }
            }

            // Do the confirmation dialog that the user wants to delete.
            var popUp = this.Container.Resolve<IConfirmationDialogViewModel>();
            var confirmationMessage = Messages.TargetsTableViewModel_TurnOffUserDefinedSampleGroupsConfirmation;
            if (popUp.ShowConfirmation(RalsatraMessage.CreateMessageWrapperForFixedValue(confirmationMessage), Messages.TargetsTableViewModel_TurnOffUserDefinedSampleGroupsConfirmationPopUpCaption)
                == System.Windows.MessageBoxResult.OK)
            {
               // Clearing raises a Reset on the collection; while active, its handler empties the
               // biological groups of every first-run tube sample.
               SampleGroups.Clear();
               // Rechecked so that an unchanged value is applied without writing an audit entry.
               if (value != Experiment.UserDefinedSampleGroups)
               {
                  ExperimentController.ExperimentAuditTrailService.LogMessage(message, MessageType.Information);
               }

               Experiment.UserDefinedSampleGroups = value;
               OnPropertyChanged("UserDefinedSampleGroups");
            }
         }
      }

      public Experiment Experiment
      {
         get { return experiment; }
         set
         {
            if (experiment != value)
            {
               experiment = value;
               OnPropertyChanged("Experiment");
            }
         }
      }

      public bool IsEditable
      {
         // Always reports editable; the setter only raises a change notification when it is given
         // false.
         get { return true; }
         set
         {
            if (!value)
            {
               OnPropertyChanged("IsEditable");
            }
         }
      }

      public bool HasValidationErrors
      {
         get
         {
            return hasValidationErrors;
         }
         set
         {
            if (hasValidationErrors != value)
            {
               hasValidationErrors = value;
               OnPropertyChanged("HasValidationErrors");
            }
         }
      }

      #endregion

      #region ComplexValidation

      protected override void ComplexValidation(ValidationResults results)
      {
         // Accumulates across all groups, so a single bad group sets HasValidationErrors.
         bool hasError = false;

         // Only test for duplication on sample groups if there is sample groups to
         // test with
         if (SampleGroups.Any())
         {
            foreach (SampleGroup sampleGroup in SampleGroups)
            {
               SampleGroup group = sampleGroup;

               // Detaching before and reattaching after keeps repeated validations from stacking
               // subscriptions, gives groups added after OnActivate the handler, and keeps
               // PropertyChanged raised while results are set from reaching
               // SampleGroup_PropertyChanged.
               group.PropertyChanged -= SampleGroup_PropertyChanged;
               // Clears this view model's earlier result for the group before it is recomputed.
               group.SetExternalValidationResult(this, null);

               var sampleGroupValidationResults = new ValidationResults();

               if (string.IsNullOrEmpty(group.Name))
               {
                  sampleGroupValidationResults.AddResult(
                      new ValidationResult(new RalsatraMessage(Errors.MessageKeys.SampleGroupsTableViewModel_TargetNameEmpty), null, "Name", null, null));
                  hasError = true;
               }

               // Case-sensitive comparison against every other group, excluded by reference. With
               // names A, A and B, both A groups are flagged and B passes; two empty names get
               // both the empty error and the duplicate error.
               if (SampleGroups.Any(sampleGroup2 => sampleGroup2.Name.Equals(group.Name) && !ReferenceEquals(sampleGroup2, group)))
               {
                  sampleGroupValidationResults.AddResult(
                      new ValidationResult(new RalsatraMessage(Errors.MessageKeys.SampleGroupsTableViewModel_TargetNameDuplicate), null, "Name", null, null));
                  hasError = true;
               }

               group.SetExternalValidationResult(this, sampleGroupValidationResults);

               group.PropertyChanged += SampleGroup_PropertyChanged;
            }
         }

         // With no groups this resets to false.
         HasValidationErrors = hasError;
      }

      protected override bool IsValidationActive()
      {
         return true;
      }

      #endregion

      #region EventHandling

      private void OnUserDefinedSampleGroupsChanged(object sender, PropertyChangedEventArgs e)
      {
         // Relays the experiment's flag change as this view model's own property so that bindings
         // refresh; any experiment property change still triggers revalidation.
         if (e.PropertyName.Equals("UserDefinedSampleGroups"))
         {
            this.OnPropertyChanged("UserDefinedSampleGroups");
         }

         this.Validate();
      }

      [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1119:StatementMustNotUseUnnecessaryParenthesis", Justification = "Not feasible")]
      void SampleGroup_PropertyChanged(object sender, PropertyChangedEventArgs eventArgs)
      {
         // Only renames matter here; other property changes are ignored.
         if (eventArgs.PropertyName.Equals("Name"))
         {
            Validate();
            // Log and update the renaming.
            var senderAsSampleGroup = sender as SampleGroup;
            if (senderAsSampleGroup != null)
            {
               // Samples are matched by GroupId rather than by reference, and
               // UpdateBiologicalGroups is called on each sample holding a group with the renamed
               // id.
               Experiment.Samples.Where(
                  s => s.BiologicalGroups.Any(
                          bg => bg.GroupId == senderAsSampleGroup.GroupId)).ForEach(s => s.UpdateBiologicalGroups());

               // GroupId is logged as context because the name alone changes with every rename.
               ExperimentController.ExperimentAuditTrailService.LogMessage(
                   new RalsatraMessage(Dalsario.Process.Resources.Messages.MessageKeys.SampleGroup_Renamed, senderAsSampleGroup.Name),
                   MessageType.Information,
                   "GroupId:" + senderAsSampleGroup.GroupId);
            }
         }
      }

      void SampleGroups_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
      {
         if (e.Action == NotifyCollectionChangedAction.Add)
         {
            // Only single-item adds are logged, which is what AddSampleGroupCommand produces.
            if (e.NewItems.Count == 1)
            {
               var sampleGroup = e.NewItems[0] as SampleGroup;
               if (sampleGroup != null)
               {
                  ExperimentController.ExperimentAuditTrailService.LogMessage(new RalsatraMessage(MessageKeys.SampleGroup_Added), MessageType.Information);
               }
            }
         }
         else if (e.Action == NotifyCollectionChangedAction.Remove)
         {
            if (e.OldItems.Count > 0)
            {
               foreach (var sampleGroup in e.OldItems)
               {
                  var sg = sampleGroup as SampleGroup;
                  if (sg != null)
                  {
                     // A removed group stops being watched, so later renames of it are not
                     // validated or logged.
                     sg.PropertyChanged -= SampleGroup_PropertyChanged;
                     ExperimentController.ExperimentAuditTrailService.LogMessage(
                         new RalsatraMessage(MessageKeys.SampleGroup_Removed, sg.Name),
                         MessageType.Information);
                     // Only the first run's tubes are updated, so Runs must hold at least one run.
                     foreach (var tube in this.Experiment.Runs[0].Tubes)
                     {
                        tube.Sample.BiologicalGroups.Remove(sg);
                        tube.Sample.UpdateBiologicalGroups();
                     }
                  }
               }
            }
         }
         else if (e.Action == NotifyCollectionChangedAction.Reset)
         {
            // A Reset carries no old items, so every first-run tube sample's biological groups are
            // cleared outright.
            this.Experiment.Runs[0].Tubes.ForEach(tube => tube.Sample.BiologicalGroups.Clear());
         }

         // Runs for every action, including Move and Replace, which are otherwise not handled.
         this.Validate();
      }
      #endregion

      #region Commands

      public RalsatraCommand AddSampleGroupCommand
      {
         get; private set;
      }

      public RalsatraParameterCommand<SampleGroup> RemoveSampleGroupCommand
      {
         get; private set;
      }

      void OnAddSampleGroupCommandExecute(EmptyCommandArgument args)
      {
         var newGroup = new SampleGroup();
         // The new id is one above the current maximum, not the count: ids 0, 1 and 5 give 6. An
         // empty collection starts at 0, and ids stay distinct after removals.
         newGroup.GroupId = sampleGroups.Any() ? sampleGroups.Max(g => g.GroupId) + 1 : 0;
         SampleGroups.Add(newGroup);
         // Raised after Add, so subscribers see the group already in the collection.
         OnNewSampleGroupAdded(newGroup);
      }

      bool OnAddSampleGroupCommandCanExecute(EmptyCommandArgument args)
      {
         return true;
      }

      void OnRemoveSampleGroupCommandExecute(SampleGroup group)
      {
         // A group that is not in the collection is ignored.
         if (!SampleGroups.Contains(group))
         {
            return;
         }

         SampleGroups.Remove(group);

         // Raised in addition to the collection's own Remove notification.
         OnPropertyChanged("SampleGroups");
      }

      bool OnRemoveSampleGroupCommandCanExecute(SampleGroup group)
      {
         return true;
      }

      private void CreateLocalCommands()
      {
         AddSampleGroupCommand = new RalsatraCommand(this, OnAddSampleGroupCommandExecute, OnAddSampleGroupCommandCanExecute);
         RemoveSampleGroupCommand = new RalsatraParameterCommand<SampleGroup>(this, OnRemoveSampleGroupCommandExecute, OnRemoveSampleGroupCommandCanExecute);
      }
      #endregion

      #region Events

      /// <summary>
      /// The event raised on the arrival of a new sample group
      /// </summary>
      public event EventHandler NewSampleGroupAdded;

      /// <summary>
      /// Raises the <see cref="SampleGroupsTableViewModel.NewSampleGroupAdded"/> event.
      /// </summary>
      /// <param name="sampleGroup">The added sample group</param>
      void OnNewSampleGroupAdded(SampleGroup sampleGroup)
      {
         // The new group, not this view model, is passed as the sender.
         if (NewSampleGroupAdded != null)
         {
            NewSampleGroupAdded(sampleGroup, EventArgs.Empty);
         }
      }
      #endregion
   }
}

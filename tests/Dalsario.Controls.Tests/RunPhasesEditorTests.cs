namespace Dalsario.Controls.Tests
{
    using System.Linq;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.Unity;
    using Dalsario.Controls.RunPhaseControl;
    using Dalsario.Controls.RunPhaseControl.Phases;
    using Dalsario.Infrastructure.Events.Process;
    using Dalsario.ObjectModel.Experiment.Run;
    using Xunit;

    /// <summary>
    /// The run phase editor: adding, moving and deleting a phase changes the run profile's phases
    /// (ObjectModelRunPhases) the same way as the editor's phase list.
    /// </summary>
    public class RunPhasesEditorTests
    {
        [Fact]
        public void DroppingAPhaseType_AddsAPhaseWithDefaults_AtTheDropIndex()
        {
            var container = EditorContainer.Create();
            var editor = EditorContainer.CreateEditor(container);
            var events = container.Resolve<IEventAggregator>();

            events.GetEvent<RunPhaseDropEvent>().Publish(new RunPhaseDropArguments(0, RunPhaseTypes.Hold));
            events.GetEvent<RunPhaseDropEvent>().Publish(new RunPhaseDropArguments(0, RunPhaseTypes.Melt));

            Assert.Equal(2, editor.ObjectModelRunPhases.Count);
            var melt = Assert.IsType<Melt>(editor.ObjectModelRunPhases[0]);
            Assert.Equal(MeltType.Melt, melt.MeltType);
            Assert.Equal(72, melt.StartTemperature);
            Assert.Equal(95, melt.EndTemperature);
            var hold = Assert.IsType<Hold>(editor.ObjectModelRunPhases[1]);
            Assert.Equal(95, hold.Temperature);
            Assert.Equal(editor.ObjectModelRunPhases, editor.RunPhases.Select(p => p.RunPhase));
            Assert.Equal("Hold 2", hold.PhaseName);
            Assert.False(editor.HasValidationErrors);
        }

        [Fact]
        public void MovingAPhase_MovesItInTheRunProfile()
        {
            var container = EditorContainer.Create();
            var editor = EditorContainer.CreateEditor(container);
            var events = container.Resolve<IEventAggregator>();
            events.GetEvent<RunPhaseDropEvent>().Publish(new RunPhaseDropArguments(0, RunPhaseTypes.Hold));
            events.GetEvent<RunPhaseDropEvent>().Publish(new RunPhaseDropArguments(1, RunPhaseTypes.Melt));
            var holdPhase = editor.RunPhases[0];

            events.GetEvent<RunPhasePositionChangedEvent>().Publish(new RunPhasePositionChangedArguments(holdPhase, 0, 1));

            Assert.IsType<Melt>(editor.ObjectModelRunPhases[0]);
            Assert.Same(holdPhase.RunPhase, editor.ObjectModelRunPhases[1]);
            Assert.Equal("Hold 2", holdPhase.HeaderText);
        }

        [Fact]
        public void DeletingThePhases_EmptiesTheRunProfile_WhichIsThenInvalid()
        {
            var container = EditorContainer.Create();
            var editor = EditorContainer.CreateEditor(container);
            var events = container.Resolve<IEventAggregator>();
            events.GetEvent<RunPhaseDropEvent>().Publish(new RunPhaseDropArguments(0, RunPhaseTypes.Hold));
            events.GetEvent<RunPhaseDropEvent>().Publish(new RunPhaseDropArguments(1, RunPhaseTypes.Melt));

            editor.ClearRunPhases();

            Assert.Empty(editor.ObjectModelRunPhases);
            Assert.Empty(editor.RunPhases);
            Assert.True(editor.HasValidationErrors);
        }

        [Fact]
        public void PhasesLoadedIntoAReadOnlyEditor_AreReadOnly()
        {
            var container = EditorContainer.Create();
            var editor = EditorContainer.CreateEditor(container);
            editor.IsEditable = false;

            editor.ObjectModelRunPhases.Add(new Hold { Temperature = 95, Duration = 120 });
            editor.ObjectModelRunPhases.Add(new Melt { MeltType = MeltType.Melt, StartTemperature = 72, EndTemperature = 95, TemperatureDelta = 1, HoldFor = 5 });
            editor.UpdatePhases();

            Assert.Equal(2, editor.RunPhases.Count);
            Assert.All(editor.RunPhases, phase => Assert.False(phase.IsEditable));
            Assert.All(editor.RunPhases, phase => Assert.False(phase.PhaseContentViewModel.IsEditable));
        }

        [Fact]
        public void AHoldOutsideTheRecommendedRange_IsWarnedOf_AndOneInsideItIsNot()
        {
            var container = EditorContainer.Create();
            var editor = EditorContainer.CreateEditor(container);
            editor.ObjectModelRunPhases.Add(new Hold { Temperature = 99, Duration = 120 });
            editor.ObjectModelRunPhases.Add(new Hold { Temperature = 95, Duration = 120 });
            editor.UpdatePhases();
            var holds = editor.RunPhases.Select(phase => (TemperatureStepViewModelBase)phase.PhaseContentViewModel).ToList();

            holds.ForEach(hold => hold.ValidateTargetTemperature(new ValidationResults()));

            Assert.True(holds[0].TemperatureNotRecommended);
            Assert.False(holds[1].TemperatureNotRecommended);
        }
    }
}

namespace Dalsario.TargetDetectionPlugin.Tests
{
    using System;
    using System.Collections.ObjectModel;

    using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
    using Dalsario.ObjectModel.Cycler;
    using Dalsario.ObjectModel.Enums;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;
    using Dalsario.TargetDetectionPlugin.DataTypes;

    /// <summary>
    /// An experiment of one finished run with one cycling acquisition (one target) and a target
    /// detection analysis whose settings the analysis controller would generate for that target.
    /// </summary>
    internal sealed class ExperimentBuilder
    {
        public const int Cycles = 40;

        public ExperimentBuilder()
        {
            this.Channel = new Channel { Name = "Green" };
            this.Cycling = new Acquisition { Name = "Green", Channel = this.Channel, AcquisitionOrigin = AcquisitionOrigin.Cycling };
            var step = new CycleStep { Duration = 30, Temperature = 60 };
            step.Acquisitions.Add(this.Cycling);
            var cycling = new Cycling { RepetitionCount = Cycles };
            cycling.CycleSteps.Add(step);

            this.Experiment = new Experiment();
            this.Experiment.RunProfile.RunPhases.Add(cycling);
            this.Target = new Target { Name = "virus", AcquisitionPointId = this.Cycling.AcquisitionPointID };
            this.Experiment.Targets.Add(this.Target);
            this.Run = new Run { Tubes = new ObservableCollection<Tube>(), IsRunFinished = true };
            this.Experiment.Runs.Add(this.Run);

            this.Analysis = new TargetDetectionAnalysis();
            this.Analysis.NormalizationSettings.Add(this.Target, new NormalizationSettings
            {
                AreNormalizationOptionsEnabled = true,
                UseDynamicTube = true,
                UseSlopeCorrection = false,
                Filter = Filter.Light,
                AreCropCycleOptionsEnabled = false,
                IsTakeOffPointAdjustmentEnabled = false,
                RemoveNonAmplifiedCurves = false,
                UseIgnoreFirst = false
            });
            this.Analysis.FluorescenceThreshold.Add(this.Target, null);
            this.Analysis.IsFluorescenceThresholdReadOnly.Add(this.Target, false);
            this.Analysis.LeftThreshold.Add(this.Target, 1);
            this.Analysis.IsLeftThresholdReadOnly.Add(this.Target, false);
        }

        public Channel Channel { get; }

        public Acquisition Cycling { get; }

        public Experiment Experiment { get; }

        public Run Run { get; }

        public Target Target { get; }

        public TargetDetectionAnalysis Analysis { get; }

        /// <summary>
        /// An amplification curve: a baseline of 100 that rises by 1000 around the given cycle.
        /// </summary>
        public static double Sigmoid(double cycle, double shift)
        {
            return 100 + (1000 / (1 + Math.Exp(-(cycle - shift) / 1.5)));
        }

        /// <summary>
        /// Adds a tube; a null shift gives a flat curve (no amplification).
        /// </summary>
        public Tube AddTube(Sample sample, double? shift)
        {
            var information = new AcquisitionInformation { Acquisition = this.Cycling, Target = this.Target };
            for (int cycle = 1; cycle <= Cycles; cycle++)
            {
                information.FluorescenceCurve.Data.Add(shift.HasValue ? Sigmoid(cycle, shift.Value) : 100 + ((cycle % 3) * 0.5));
            }

            var tube = new Tube { Position = this.Run.Tubes.Count + 1, Sample = sample, IsSelected = true };
            tube.AcquisitionInformations.Add(information);
            this.Run.Tubes.Add(tube);
            return tube;
        }

        public Sample AddSample(string name, SampleType sampleType)
        {
            var sample = new Sample { Name = name, SampleType = sampleType };
            this.Experiment.Samples.Add(sample);
            return sample;
        }
    }
}

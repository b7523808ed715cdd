namespace Dalsario.AnalysisLibrary.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    using Dalsario.AnalysisLibrary.DataTypes;
    using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
    using Dalsario.ObjectModel.Cycler;
    using Dalsario.ObjectModel.Enums;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;

    /// <summary>
    /// Builds experiments whose curves are made from known functions: a sigmoid amplification per
    /// tube and, where asked, a melt curve falling around a known temperature.
    /// </summary>
    internal sealed class RunBuilder
    {
        public const int Cycles = 40;

        public RunBuilder()
        {
            this.Channel = new Channel { Name = "FAM" };
            this.Cycling = new Acquisition { Name = "FAM", Channel = this.Channel, AcquisitionOrigin = AcquisitionOrigin.Cycling };
            var step = new CycleStep { Duration = 30, Temperature = 60 };
            step.Acquisitions.Add(this.Cycling);
            var cycling = new Cycling { RepetitionCount = Cycles };
            cycling.CycleSteps.Add(step);

            this.Experiment = new Experiment();
            this.Experiment.RunProfile.RunPhases.Add(cycling);
            this.Target = new Target { Name = "gene A", AcquisitionPointId = this.Cycling.AcquisitionPointID };
            this.Experiment.Targets.Add(this.Target);
            this.Run = new Run { Tubes = new ObservableCollection<Tube>() };
            this.Experiment.Runs.Add(this.Run);
            this.Analysis = new TestQuantificationAnalysis();
            this.Analysis.NormalizationSettings.Add(this.Target, DefaultNormalizationSettings());
            this.Analysis.FluorescenceThreshold.Add(this.Target, null);
            this.Analysis.IsFluorescenceThresholdReadOnly.Add(this.Target, false);
            this.Analysis.LeftThreshold.Add(this.Target, 1);
            this.Analysis.IsLeftThresholdReadOnly.Add(this.Target, false);
        }

        public Channel Channel { get; }

        public Experiment Experiment { get; }

        public Run Run { get; }

        public Acquisition Cycling { get; }

        public Acquisition MeltAcquisition { get; private set; }

        public Melt Melt { get; private set; }

        public Target Target { get; }

        public TestQuantificationAnalysis Analysis { get; }

        /// <summary>
        /// The normalization the analysis controller gives a new target (GetNormalizationSettings).
        /// </summary>
        public static NormalizationSettings DefaultNormalizationSettings()
        {
            return new NormalizationSettings
            {
                AreNormalizationOptionsEnabled = true,
                UseDynamicTube = true,
                UseSlopeCorrection = false,
                Filter = Filter.Light,
                AreCropCycleOptionsEnabled = false,
                IsTakeOffPointAdjustmentEnabled = false,
                RemoveNonAmplifiedCurves = false,
                UseIgnoreFirst = false
            };
        }

        /// <summary>
        /// A logistic amplification curve: baseline 100, plateau 1100, midpoint at <paramref name="shift"/>.
        /// </summary>
        public static double Sigmoid(double cycle, double shift)
        {
            return 100 + (1000 / (1 + Math.Exp(-(cycle - shift) / 1.5)));
        }

        /// <summary>
        /// A melt curve falling from 1000 to 100 around <paramref name="meltTemperature"/>.
        /// </summary>
        public static double MeltCurve(double temperature, double meltTemperature)
        {
            return 100 + (900 / (1 + Math.Exp((temperature - meltTemperature) / 0.8)));
        }

        /// <summary>
        /// Adds a melt phase from 60 to 95 °C in steps of 0.5 °C with its own acquisition.
        /// </summary>
        public RunBuilder WithMelt()
        {
            // The melt acquisition reads the same channel, which maps the cycling target to it.
            this.MeltAcquisition = new Acquisition { Name = "FAM melt", Channel = this.Channel, AcquisitionOrigin = AcquisitionOrigin.Melt };
            this.Melt = new Melt { StartTemperature = 60, EndTemperature = 95, TemperatureDelta = 0.5, HoldFor = 5 };
            this.Melt.Acquisitions.Add(this.MeltAcquisition);
            this.Experiment.RunProfile.RunPhases.Add(this.Melt);
            this.Analysis.MeltSettings.Add(this.Target, new MeltSettings { MeltFlipSigns = true, DetermineMeltPeaks = true });
            return this;
        }

        /// <summary>
        /// Adds a tube of the given sample whose amplification is a sigmoid centred on <paramref name="shift"/>
        /// and, with a melt phase, whose melt curve falls at <paramref name="meltTemperature"/>.
        /// </summary>
        public Tube AddTube(Sample sample, double shift, double meltTemperature = 80)
        {
            var information = new AcquisitionInformation { Acquisition = this.Cycling, Target = this.Target };
            for (int cycle = 1; cycle <= Cycles; cycle++)
            {
                information.FluorescenceCurve.Data.Add(Sigmoid(cycle, shift));
            }

            var tube = new Tube { Position = this.Run.Tubes.Count + 1, Sample = sample, IsSelected = true };
            tube.AcquisitionInformations.Add(information);

            if (this.Melt != null)
            {
                var meltInformation = new AcquisitionInformation { Acquisition = this.MeltAcquisition, Target = this.Target };
                for (double temperature = 60; temperature <= 95; temperature += 0.5)
                {
                    meltInformation.FluorescenceCurve.Data.Add(MeltCurve(temperature, meltTemperature));
                }

                tube.AcquisitionInformations.Add(meltInformation);
            }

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

    /// <summary>
    /// The smallest concrete quantification analysis.
    /// </summary>
    [Serializable]
    public class TestQuantificationAnalysis : BasicQuantificationAnalysisBase
    {
        public override IList<Type> GetExtraTypes()
        {
            return new List<Type>();
        }
    }
}

namespace Dalsario.HRMPlugin.Tests
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;

    using Dalsario.Common.DataTypes;
    using Dalsario.HRMPlugin.ObjectModel;
    using Dalsario.ObjectModel.Cycler;
    using Dalsario.ObjectModel.Enums;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;

    /// <summary>
    /// Builds an HRM experiment whose melt curves are made from a known function: a cycling
    /// acquisition holding the target, and an HRM melt phase from 70 to 90 °C in steps of 0.1 °C
    /// reading the same channel. Each tube's melt curve falls around its melt temperature, with a
    /// tube-specific gain and offset (as tubes of one genotype differ in brightness).
    /// </summary>
    internal sealed class HRMRunBuilder
    {
        public const double StartTemperature = 70;

        public const double EndTemperature = 90;

        public const double TemperatureDelta = 0.1;

        public HRMRunBuilder()
        {
            var channel = new Channel { Name = "Green" };
            this.Cycling = new Acquisition { Name = "Green", Channel = channel, AcquisitionOrigin = AcquisitionOrigin.Cycling };
            var step = new CycleStep { Duration = 30, Temperature = 60 };
            step.Acquisitions.Add(this.Cycling);
            var cycling = new Cycling { RepetitionCount = 40 };
            cycling.CycleSteps.Add(step);

            // The HRM acquisition reads the same channel, which maps the cycling target to it.
            this.HrmAcquisition = new Acquisition { Name = "Green HRM", Channel = channel, AcquisitionOrigin = AcquisitionOrigin.HRM };
            this.Melt = new Melt { MeltType = MeltType.HRM, StartTemperature = StartTemperature, EndTemperature = EndTemperature, TemperatureDelta = TemperatureDelta, HoldFor = 2 };
            this.Melt.Acquisitions.Add(this.HrmAcquisition);

            this.Experiment = new Experiment();
            this.Experiment.RunProfile.RunPhases.Add(cycling);
            this.Experiment.RunProfile.RunPhases.Add(this.Melt);
            this.Target = new Target { Name = "SNP 1", AcquisitionPointId = this.Cycling.AcquisitionPointID };
            this.Experiment.Targets.Add(this.Target);
            this.Run = new Run { Tubes = new ObservableCollection<Tube>() };
            this.Experiment.Runs.Add(this.Run);
            this.Sample = new Sample { Name = "sample", SampleType = SampleType.TestSample };
            this.Experiment.Samples.Add(this.Sample);

            this.Analysis = new HRMPluginAnalysis();
        }

        public Experiment Experiment { get; }

        public Run Run { get; }

        public Acquisition Cycling { get; }

        public Acquisition HrmAcquisition { get; }

        public Melt Melt { get; }

        public Target Target { get; }

        public Sample Sample { get; }

        public HRMPluginAnalysis Analysis { get; }

        /// <summary>
        /// A melt curve falling from about 1000 to 200 around <paramref name="meltTemperature"/>,
        /// on a slowly falling background, times a gain plus an offset.
        /// </summary>
        public static double MeltCurve(double temperature, double meltTemperature, double gain, double offset)
        {
            return offset + (gain * (200 + (800 / (1 + Math.Exp((temperature - meltTemperature) / 0.5))) - (5 * (temperature - StartTemperature))));
        }

        /// <summary>
        /// Adds a tube whose melt curve falls at <paramref name="meltTemperature"/>.
        /// </summary>
        public Tube AddTube(double meltTemperature, double gain = 1, double offset = 0)
        {
            var tube = new Tube { Position = this.Run.Tubes.Count + 1, Sample = this.Sample, IsSelected = true };
            tube.AcquisitionInformations.Add(new AcquisitionInformation { Acquisition = this.Cycling, Target = this.Target });

            var meltInformation = new AcquisitionInformation { Acquisition = this.HrmAcquisition, Target = this.Target };
            for (int i = 0; i <= (int)Math.Round((EndTemperature - StartTemperature) / TemperatureDelta); i++)
            {
                meltInformation.FluorescenceCurve.Data.Add(MeltCurve(StartTemperature + (i * TemperatureDelta), meltTemperature, gain, offset));
            }

            tube.AcquisitionInformations.Add(meltInformation);
            this.Run.Tubes.Add(tube);
            return tube;
        }

        /// <summary>
        /// Gets the raw melt curves of the target, as the analysis controller hands them to the
        /// analysis: point i of a tube at the phase's start temperature plus i steps.
        /// </summary>
        public ObservableCollection<TargetTubesFluorescence> RawCurves()
        {
            var targetTubes = new TargetTubesFluorescence(this.Target);
            foreach (var tube in this.Run.Tubes)
            {
                var data = tube.AcquisitionInformations.Single(i => i.Acquisition == this.HrmAcquisition).FluorescenceCurve.Data;
                var points = new ObservableCollection<Point>(data.Select((value, index) => new Point(StartTemperature + (index * TemperatureDelta), value)));
                targetTubes.TubeFluorescences.Add(new MeltTubeFluorescence(tube, points, StartTemperature, EndTemperature, TemperatureDelta));
            }

            return new ObservableCollection<TargetTubesFluorescence> { targetTubes };
        }

        /// <summary>
        /// Adds a genotype of the target with its reference tubes.
        /// </summary>
        public Genotype AddGenotype(string name, params Tube[] referenceTubes)
        {
            var group = this.Analysis.GenotypeGroups.FirstOrDefault(g => g.Target == this.Target);
            if (group == null)
            {
                group = new GenotypeGroup(this.Target);
                this.Analysis.GenotypeGroups.Add(group);
            }

            var genotype = new Genotype(name, 255, 0, 0);
            foreach (var tube in referenceTubes)
            {
                genotype.Tubes.Add(tube);
            }

            group.Genotypes.Add(genotype);
            return genotype;
        }
    }
}

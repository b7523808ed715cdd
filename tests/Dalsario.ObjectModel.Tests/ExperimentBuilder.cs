namespace Dalsario.ObjectModel.Tests
{
    using System;
    using System.Collections.Generic;
    using Dalsario.ObjectModel.Datatypes;
    using Dalsario.ObjectModel.DataTypes;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;

    /// <summary>
    /// Builds a small experiment: a cycling phase with one acquisition, two targets on it, one run
    /// with two tubes (one sample each, with a short fluorescence curve) and an analysis holding a
    /// value per target.
    /// </summary>
    internal static class ExperimentBuilder
    {
        public static Experiment Build()
        {
            var acquisition = new Acquisition { Name = "FAM" };
            var step = new CycleStep { Duration = 30, Temperature = 60 };
            step.Acquisitions.Add(acquisition);
            var cycling = new Cycling { RepetitionCount = 40 };
            cycling.CycleSteps.Add(step);

            var experiment = new Experiment { ExperimentFileName = "clone test", Comment = "two tubes" };
            experiment.RunProfile.RunPhases.Add(cycling);

            var geneA = new Target { Name = "gene A", AcquisitionPointId = acquisition.AcquisitionPointID, Color = new RgbColor(200, 10, 10) };
            var geneB = new Target { Name = "gene B", AcquisitionPointId = acquisition.AcquisitionPointID, Color = new RgbColor(10, 10, 200) };
            experiment.Targets.Add(geneA);
            experiment.Targets.Add(geneB);

            var run = new Run { RunId = 7, Tubes = new System.Collections.ObjectModel.ObservableCollection<Tube>() };
            experiment.Runs.Add(run);
            AddTube(experiment, run, 1, "sample 1", acquisition, geneA, 1.0, 2.0, 4.0);
            AddTube(experiment, run, 2, "sample 2", acquisition, geneB, 1.5, 3.0, 6.0);

            var analysis = new TestAnalysis { Name = "Abs Quant" };
            analysis.CQValues[1] = new SerializableDictionary<Target, double> { { geneA, 24.5 }, { geneB, 31.25 } };
            experiment.Analyses.Add(analysis);

            return experiment;
        }

        private static void AddTube(Experiment experiment, Run run, int position, string sampleName, Acquisition acquisition, Target target, params double[] fluorescence)
        {
            var sample = new Sample { Name = sampleName, SampleType = SampleType.TestSample };
            experiment.Samples.Add(sample);

            var information = new AcquisitionInformation { Acquisition = acquisition, Target = target };
            foreach (var value in fluorescence)
            {
                information.FluorescenceCurve.Data.Add(value);
            }

            var tube = new Tube { Position = position, Sample = sample };
            tube.AcquisitionInformations.Add(information);
            run.Tubes.Add(tube);
        }
    }

    /// <summary>
    /// The smallest concrete analysis: it keeps a Cq value per run and target.
    /// </summary>
    [Serializable]
    public class TestAnalysis : Dalsario.ObjectModel.Analysis.Analysis
    {
        private SerializableDictionary<int, SerializableDictionary<Target, double>> cqValues = new SerializableDictionary<int, SerializableDictionary<Target, double>>();

        public override SerializableDictionary<int, SerializableDictionary<Target, double>> CQValues
        {
            get { return this.cqValues; }
            set { this.cqValues = value; }
        }

        public override string Name { get; set; }

        public override bool IsAnalysisValid { get; set; }

        public override IList<Type> GetExtraTypes()
        {
            return new List<Type>();
        }
    }
}

using Dalsario.AnalysisLibrary.DataTypes;

namespace Dalsario.GeneExpressionPlugin.ContainerObject
{
    using System.Globalization;
    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Dalsario.GeneExpressionPlugin.Converters;
    using Dalsario.GeneExpressionPlugin.DataTypes;
    using Dalsario.ObjectModel.Datatypes;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Replicate data.
    /// </summary>
    public class ReplicateResultsContainer : ObjectModelBase
    {
        /// <summary>
        /// A single converter per container is reused by every formatted property.
        /// </summary>
        private readonly NullableNumberFormatConverter numberFormat;

        /// <summary>
        /// The default empty.
        /// </summary>
        private string emptySymbol;

        /// <summary>
        /// The replicate experiment.
        /// </summary>
        private Replicate replicate;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReplicateResultsContainer"/> class.
        /// </summary>
        /// <param name="replicate">
        /// The replicate.
        /// </param>
        /// <param name="emptySymbol">
        /// The empty symbol.
        /// </param>
        public ReplicateResultsContainer(Replicate replicate, string emptySymbol)
        {
            this.numberFormat = new NullableNumberFormatConverter();
            this.Replicate = replicate;
            // The same placeholder is used for every null value in this row.
            this.EmptySymbol = emptySymbol;
        }

        /// <summary>
        /// Gets the symbol to be displayed in tables when value is empty.
        /// </summary>
        public string EmptySymbol
        {
            get
            {
                return this.emptySymbol;
            }

            private set
            {
                this.emptySymbol = value;
            }
        }

        /// <summary>
        /// Gets the replicate.
        /// </summary>
        public Replicate Replicate
        {
            get
            {
                return this.replicate;
            }

            private set
            {
                this.replicate = value;
            }
        }

        /// <summary>
        /// Gets the SampleResults to which the tube belongs .
        /// </summary>
        public SampleResults SampleResults
        {
            get
            {
                // All of these getters go through Replicate and throw if it is null.
                return this.Replicate.SampleResults;
            }
        }

        /// <summary>
        /// Gets the target name.
        /// </summary>
        public string TargetName
        {
            get
            {
                return this.Replicate.SampleResults.Target.Name;
            }
        }

        /// <summary>
        /// Gets the relative quantity.
        /// </summary>
        public string RelativeQuantity
        {
            get
            {
                // The min, max, delta Cq, quantity and normalization factor properties below are
                // formatted the same way, so every value column in the row looks consistent.
                return this.FormatNullable(this.Replicate.RelativeQuantity);
            }
        }

        /// <summary>
        /// Gets the min relative quantity.
        /// </summary>
        public string RelativeQuantityMin
        {
            get
            {
                return this.FormatNullable(this.Replicate.RelativeQuantityMin);
            }
        }

        /// <summary>
        /// Gets the max relative quantity.
        /// </summary>
        public string RelativeQuantityMax
        {
            get
            {
                return this.FormatNullable(this.Replicate.RelativeQuantityMax);
            }
        }

        /// <summary>
        /// Gets the delta cq.
        /// </summary>
        public string DeltaCq
        {
            get
            {
                return this.FormatNullable(this.Replicate.DeltaCq);
            }
        }

        /// <summary>
        /// Gets the quantity.
        /// </summary>
        public string Quantity
        {
            get
            {
                return this.FormatNullable(this.Replicate.Quantity);
            }
        }

        /// <summary>
        /// Gets the normalization factor.
        /// </summary>
        public string NormalizationFactor
        {
            get
            {
                return this.FormatNullable(this.Replicate.NormalizationFactor);
            }
        }

        /// <summary>
        /// Gets a value indicating whether show gene expression results.
        /// </summary>
        public bool ShowGeneExpressionResults
        {
            get
            {
                return this.Replicate.ShowGeneExpressionResults;
            }
        }

        /// <summary>
        /// Converts the double valued result into string.
        /// </summary>
        /// <param name="value">
        /// The value.
        /// </param>
        /// <returns>
        /// The string representation of the given value.
        /// </returns>
        private string FormatNullable(double? value)
        {
            // Values are formatted as a plain number with 3 as the precision argument, using the
            // current UI culture. EmptySymbol is passed as the converter parameter so it is shown
            // in place of a null value.
            return (string)this.numberFormat.Convert(new object[] { value, FloatingNumberFormat.Decimal, 3 }, typeof(string), this.EmptySymbol, CultureInfo.CurrentCulture);
        }
    }
}

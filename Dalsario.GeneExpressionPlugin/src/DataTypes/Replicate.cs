namespace Dalsario.GeneExpressionPlugin.DataTypes
{
    using System;
    using System.ComponentModel;
    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Dalsario.AnalysisLibrary.DataTypes;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Object for the representation of the results of the analysis
    /// </summary>
    [Serializable]
    public class Replicate : ObjectModelBase
    {
        /// <summary>
        /// Sample with the target of interest used for the reporting
        /// </summary>
        private SampleResults sampleResults;

        /// <summary>
        /// Depending on the motherReference levels of this sample set Relative Quantity to what is expected
        /// </summary>
        private double? relativeQuantity;

        /// <summary>
        /// The lower bound of the confidence interval for the Relative Quantity at the confidence level unbiasedConfidenceLevel.
        /// </summary>
        private double? relativeQuantityMin;

        /// <summary>
        /// The upper bound of the confidence interval for the Relative Quantity at the confidence level unbiasedConfidenceLevel.
        /// </summary>
        private double? relativeQuantityMax;

        /// <summary>
        /// Average deviation of Ct in sample from the averge value of reference level for the samples in the same file
        /// </summary>
        private double? deltaCq;

        /// <summary>
        /// Quantity in a sample provided in units of µM
        /// This value is defined only if this is an absolute quantitation experiment
        /// </summary>
        private double? quantity;

        /// <summary>
        /// Normalization factor for this file, which is used to calculate the relative quantities for each sample within this file
        /// </summary>
        private double? normalizationFactor;

        /// <summary>
        /// Initializes a new instance of the <see cref="Replicate"/> class.
        /// </summary>
        public Replicate()
        {
        }

        /// <summary>
        /// Gets or sets the <see cref="SampleResults"/> related to the target of interest
        /// </summary>
        public SampleResults SampleResults
        {
            get
            {
                return this.sampleResults;
            }

            set
            {
                // This reference check avoids re-subscribing and avoids a redundant notification
                // when the same object is assigned again.
                if (this.sampleResults != value)
                {
                    if (this.sampleResults != null)
                    {
                        // The handler is detached from the old results before the swap, so a
                        // replaced object no longer raises result notifications on this replicate.
                        this.sampleResults.PropertyChanged -= this.SampleResultsOnPropertyChanged;
                    }

                    this.sampleResults = value;

                    if (this.sampleResults != null)
                    {
                        this.sampleResults.PropertyChanged += this.SampleResultsOnPropertyChanged;
                    }

                    this.OnPropertyChanged("SampleResults");
                }
            }
        }

        /// <summary>
        /// Gets or sets the relative quantity
        /// </summary>
        public double? RelativeQuantity
        {
            get
            {
                // These results are hidden, returned as null, while the sample has validation
                // errors or is deselected. A null SelectedState counts as selected, because only
                // false hides the value. SampleResults must be set before this getter is read.
                if (this.SampleResults.HasValidationErrors || this.SampleResults.SelectedState == false)
                {
                    return null;
                }

                // The stored value is kept while hidden, and it reappears when the sample is
                // selected again.
                return this.relativeQuantity;
            }

            set
            {
                // The comparison uses lifted nullable equality, so null to null raises no event,
                // while null to a value does.
                if (this.relativeQuantity != value)
                {
                    this.relativeQuantity = value;
                    this.OnPropertyChanged("RelativeQuantity");
                }
            }
        }

        /// <summary>
        /// Gets or sets the lower bound of the confidence interval for the relative quantity
        /// </summary>
        public double? RelativeQuantityMin
        {
            get
            {
                if (this.SampleResults.HasValidationErrors || this.SampleResults.SelectedState == false)
                {
                    return null;                    
                }

                return this.relativeQuantityMin;
            }

            set
            {
                if (this.relativeQuantityMin != value)
                {
                    this.relativeQuantityMin = value;
                    this.OnPropertyChanged("RelativeQuantityMin");
                }
            }
        }

        /// <summary>
        /// Gets or sets the upper bound of the confidence interval for the relative quantity
        /// </summary>
        public double? RelativeQuantityMax
        {
            get
            {
                if (this.SampleResults.HasValidationErrors || this.SampleResults.SelectedState == false)
                {
                    return null;
                }

                return this.relativeQuantityMax;
            }

            set
            {
                if (this.relativeQuantityMax != value)
                {
                    this.relativeQuantityMax = value;
                    this.OnPropertyChanged("RelativeQuantityMax");
                }
            }
        }

        /// <summary>
        /// Gets or sets the delta value in Ct
        /// </summary>
        public double? DeltaCq
        {
            get
            {
                if (this.SampleResults.HasValidationErrors || this.SampleResults.SelectedState == false)
                {
                    return null;
                }

                return this.deltaCq;
            }

            set
            {
                if (this.deltaCq != value)
                {
                    this.deltaCq = value;
                    this.OnPropertyChanged("DeltaCq");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Quantity of the amplicon in the sample compared to a calibration sample.
        /// This property is defined only when the file is for absolute quantification.
        /// </summary>
        public double? Quantity
        {
            get
            {
                // Unlike the relative results, Quantity is not hidden for deselected or invalid
                // samples.
                return this.quantity;
            }

            set
            {
                if (this.quantity != value)
                {
                    this.quantity = value;
                    this.OnPropertyChanged("Quantity");
                }
            }
        }

        /// <summary>
        /// Gets or sets the normalization factor for this file, which is used to calculate the relative quantities for each sample within this file
        /// </summary>
        public double? NormalizationFactor
        {
            get
            {
                // NormalizationFactor is also returned regardless of selection and validation
                // state.
                return this.normalizationFactor;
            }

            set
            {
                if (this.normalizationFactor != value)
                {
                    this.normalizationFactor = value;
                    this.OnPropertyChanged("NormalizationFactor");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether gene expression results are shown, which is the case for all targets
        /// except Single Nucleotide Polymorphism targets
        /// </summary>
        public bool ShowGeneExpressionResults
        {
            get
            {
                // This requires SampleResults and its Target to be set.
                return this.SampleResults.Target.TargetType != TargetType.IC;
            }
        }

        /// <summary>
        /// Handles property changes of the sample results.
        /// A Linq Expression is used to obtain the name of the SelectedState property.
        /// In case of changes of the property SelectedState the dependent result properties are notified.
        /// The sender is not needed in this case.
        /// </summary>
        /// <param name="sender">current Replicate</param>
        /// <param name="propertyChangedEventArgs">the PropertyChangedEventArgs</param>
        private void SampleResultsOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // In .NET 4.5, there is a new way for obtaining the name of the property
            // by means of using CallerMemberNameAttribute;
            // http://msdn.microsoft.com/en-us/library/system.runtime.compilerservices.callermembernameattribute%28v=vs.110%29.aspx
            System.Linq.Expressions.Expression<Func<bool?>> propertyAccessLambdaExpression = () => this.sampleResults.SelectedState;

            // http://msdn.microsoft.com/en-us/library/system.linq.expressions.memberexpression%28v=vs.100%29.aspx            
            System.Linq.Expressions.MemberExpression lambdaBody = (System.Linq.Expressions.MemberExpression)propertyAccessLambdaExpression.Body;

            // The property name comes from an expression tree, so a rename of SelectedState stays
            // in step with this check at compile time. A change event with a null property name
            // would throw here.
            if (propertyChangedEventArgs.PropertyName.Equals(lambdaBody.Member.Name))
            {
                // The gated getters depend on SelectedState, so bindings are told to re-read them
                // when it changes.
                this.OnPropertyChanged("RelativeQuantity");
                this.OnPropertyChanged("RelativeQuantityMin");
                this.OnPropertyChanged("RelativeQuantityMax");
                this.OnPropertyChanged("DeltaCq");
                this.OnPropertyChanged("IsVisible");
            }
        }

        /// <summary>
        /// Creates a deep copy into .net known as cloning
        /// of the current object.
        /// </summary>
        /// <returns>
        /// The cloned clone of the object
        /// </returns>
        public Replicate DeepClone()
        {
            // The copy depth depends on Clone in the base class.
            return (Replicate)this.Clone();
        }

        /// <summary>
        /// Creates a clone without persistence information of the object.
        /// </summary>
        /// <returns>
        /// the cloned object without persistence information
        /// </returns>
        public Replicate DeepCloneWithoutPersistenceInformation()
        {
            return (Replicate)this.CloneWithoutPersistenceInformation();
        }
    }
}

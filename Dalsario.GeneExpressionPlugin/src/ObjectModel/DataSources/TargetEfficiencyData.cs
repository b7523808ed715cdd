namespace Dalsario.GeneExpressionPlugin.ObjectModel.DataSources
{   
    /// <summary>
    /// Contains information for the Target Efficiency report
    /// </summary>
    public class TargetEfficiencyData
    {
        /// <summary>
        /// The index of the record
        /// </summary>
        private int recordNumber;
        
        /// <summary>
        /// The name of the Target
        /// </summary>
        private string target;

        /// <summary>
        /// The type of SYBR designation of the Target
        /// </summary>
        private string targetType;

        /// <summary>
        /// The efficiency value of the target
        /// </summary>
        private string targetEfficiency;

        /// <summary>
        /// Gets or sets RecordNumber.
        /// </summary>
        public int RecordNumber
        {
            // Unlike the other report rows, this class has no Serializable attribute.
            get { return this.recordNumber; }
            set { this.recordNumber = value; }
        }

        /// <summary>
        /// Gets or sets Target.
        /// </summary>
        public string Target
        {
            get { return this.target; }
            set { this.target = value; }
        }

        /// <summary>
        /// Gets or sets TargetType.
        /// </summary>
        public string TargetType
        {
            get { return this.targetType; }
            set { this.targetType = value; }
        }

        /// <summary>
        /// Gets or sets TargetEfficiency.
        /// </summary>
        public string TargetEfficiency
        {
            // The efficiency is held as display text, separate from the nullable double in
            // Efficiency.EfficiencyValue.
            get { return this.targetEfficiency; }
            set { this.targetEfficiency = value; }
        }
    }
}

/*
 * Wraps a NormalizationRegion so a view can bind to its four boundary values: reads come straight
 * from the wrapped region, but every setter hands the new value to the analysis controller instead
 * of assigning it, so any update of the region is left to the controller. Validity is not stored;
 * it is asked of the region on each read.
 */
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Dalsario.Common.DataTypes;
using Dalsario.HRMPlugin.Controller;
using Dalsario.HRMPlugin.ObjectModel;

namespace Dalsario.HRMPlugin.ContainerObject
{
    public class NormalizationRegionContainer : ContainerBase<NormalizationRegion, IHRMPluginAnalysisController>
    {
        #region Private Members
        /// <summary>
        /// Holds the same instance that is passed to the base constructor, so the properties below
        /// can reach the region's boundary members through a typed field.
        /// </summary>
        private NormalizationRegion normalizationRegion;      
        #endregion

        #region Public Properties

        public NormalizationRegion NormalizationRegion
        {
            get { return normalizationRegion; } 
        }

        public double? EndRegionFrom
        {
            get  { return normalizationRegion.EndRegionFrom; }
            // The field is not written here and no change notification is raised in this class; a
            // read after this set returns whatever the controller has placed on the region.
            set  { AnalysisController.SetEndRegionFrom(normalizationRegion, value);  }
        }
        public double? EndRegionTo
        {
            get { return normalizationRegion.EndRegionTo; }
            set { AnalysisController.SetEndRegionTo(normalizationRegion, value); }
        }
        public double? StartRegionFrom
        {
            get { return normalizationRegion.StartRegionFrom; }
            set { AnalysisController.SetStartRegionFrom(normalizationRegion, value); }
        }
        public double? StartRegionTo
        {
            get { return normalizationRegion.StartRegionTo; }
            set { AnalysisController.SetStartRegionTo(normalizationRegion, value); }
        }

        public bool IsNormalizationRegionValid
        {
            // Re-evaluated on every read, so it reflects any boundary change the controller has
            // applied since the last read.
            get { return normalizationRegion.IsValid(); }
        }

        #endregion

        #region Constructor
        public NormalizationRegionContainer(NormalizationRegion normalizationRegion, IHRMPluginAnalysisController analysisController)
            : base(normalizationRegion, analysisController)
        {
            // Assigned after the base constructor runs; the properties above use this field, not
            // the base class, to reach the region.
            this.normalizationRegion = normalizationRegion;
        }
        #endregion
    }
}

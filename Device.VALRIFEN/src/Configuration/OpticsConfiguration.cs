/*
 * Holds one optics setting: a numeric value, two descriptions, and lists that map source and
 * detector ids to positions. The lookup methods turn an id into its position and return 0 when no
 * entry has that id. The check method confirms that every requested id has an entry.
 */
using System.Collections.Generic;
using System.Linq;
using Device.VALRIFEN.ObjectModel;
using System.Diagnostics.CodeAnalysis;


namespace Device.VALRIFEN.Configuration
{
    /// <summary>
    /// Configuration object that represents 
    /// the Optics settings.
    /// </summary>
    public class OpticsConfiguration
    {
        #region Public Properties

        public int OpticsValue { get; set; }

        public string Description { get; set; }

        public string ModelDescription { get; set; }

        [SuppressMessage("Microsoft.Usage", 
            "CA2227:CollectionPropertiesShouldBeReadOnly", 
            Justification = "AB: This behaviour has been verified and should not be changed.")]
        public List<OpticalPosition> SourcePositions { get; set; }


        [SuppressMessage("Microsoft.Usage", 
            "CA2227:CollectionPropertiesShouldBeReadOnly", 
            Justification = "AB: This behaviour has been verified and should not be changed.")]
        public List<OpticalPosition> DetectorPositions { get; set; }
        
        #endregion

        #region Public Methods

        /// <summary>
        /// Scans SourcePositions once to test for the id and again to fetch it. If several entries
        /// share the id, the first one in list order wins.
        /// </summary>
        public int GetSourcePositionById(int sourceId)
        {
            if (SourcePositions.Any(x => x.Id == sourceId))
            {
                var sourcePosition = this.SourcePositions.FirstOrDefault(x => x.Id == sourceId);
                if (sourcePosition != null) return sourcePosition.Position;
            }

            // This is reached only when no entry matches, so callers get the same 0 as for an
            // entry whose position really is 0.
            return 0;
        }

        /// <summary>
        /// Works like GetSourcePositionById but reads DetectorPositions, and it also returns 0 for
        /// an unknown id.
        /// </summary>
        public int GetDetectorPositionById(int detectorId)
        {
            if (this.DetectorPositions.Any(x => x.Id == detectorId))
            {
                var detectorPosition = this.DetectorPositions.FirstOrDefault(x => x.Id == detectorId);
                if (detectorPosition != null) return detectorPosition.Position;
            }

            return 0;
        }

        /// <summary>
        /// Stops at the first id with no entry, checking sources before detectors. Empty id lists
        /// pass. For example, sourceIds {1, 3} against source entries with ids {1, 2} returns false
        /// at id 3.
        /// </summary>
        public bool CheckSourcesAndDetectorsExist(List<int> sourceIds, List<int> detectorIds)
        {
            foreach (var sourceId in sourceIds)
            {
                var existing = this.SourcePositions.Any(sourcePosition => sourcePosition.Id == sourceId);
                if (!existing)
                {
                    return false;
                }
            }

            foreach (var detectorId in detectorIds)
            {
                var existing = this.DetectorPositions.Any(detectorPosition => detectorPosition.Id == detectorId);
                if (!existing)
                {
                    return false;
                }
            }

            return true;
        }

        #endregion
    }
}

using System.Collections.Generic;
using System.Globalization;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using Dalsario.AnalysisLibrary.Resources;

namespace Dalsario.Common.Services {
	/// <summary>
	/// Checks normalization settings against the number of points (cycles) of the curves: the crop cycles,
	/// the ignored first cycles, the take-off point and the thresholds of the non-amplified curve filter.
	/// The findings are attached to the settings and flagged in the properties validation results.
	/// </summary>
	public class NormalizationSettingsValidationService : ServiceBase, INormalizationSettingsValidationService {
		/// <summary>
		/// Initializes a new instance of the <see cref="NormalizationSettingsValidationService"/> class.
		/// </summary>
		/// <param name="eventAggregator">The event aggregator.</param>
		/// <param name="logger">The logger.</param>
		public NormalizationSettingsValidationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
			: base(eventAggregator, logger) {
		}

		/// <summary>
		/// Validates the settings; returns the objects whose validation was updated.
		/// </summary>
		/// <param name="normalizationSettings">The normalization settings.</param>
		/// <param name="propertiesValidationResults">The flags of the target (may be null).</param>
		/// <param name="numberOfPoints">The number of points (cycles) of the curves.</param>
		public HashSet<ValidationBase> Validate(NormalizationSettings normalizationSettings,
			PropertiesValidationResults propertiesValidationResults, int numberOfPoints) {
			var validated = new HashSet<ValidationBase> { normalizationSettings };
			var results = new ValidationResults();
			int usablePoints = numberOfPoints;

			// Crop: CropFromStart from 1, CropToEnd at least 4 cycles after it, both within the run.
			bool cropInvalid = false;
			if (normalizationSettings.AreCropCycleOptionsEnabled) {
				var from = normalizationSettings.CropFromStart;
				var to = normalizationSettings.CropToEnd;
				cropInvalid = from == null || to == null || from < 1 || from > numberOfPoints || to > numberOfPoints || to <= from + 3;
				if (cropInvalid) {
					this.AddResult(results, normalizationSettings, "CropFromStart",
						StringFormatter.Format(CultureInfo.CurrentUICulture, Errors.AnalysisParameters_InvalidCropCycles, from, to));
				} else {
					usablePoints = (to - from).Value;
				}
			}

			// Ignore first: from 0 up to the usable points, only with the dynamic tube.
			bool ignoreFirstInvalid = false;
			bool takeOffInvalid = false;
			if (normalizationSettings.UseDynamicTube) {
				var startFrom = normalizationSettings.StartNormalizationFromCycle;
				ignoreFirstInvalid = normalizationSettings.UseIgnoreFirst && (startFrom == null || startFrom < 0 || startFrom > usablePoints);
				if (ignoreFirstInvalid) {
					this.AddResult(results, normalizationSettings, "StartNormalizationFromCycle", Errors.AnalysisParameters_ValueOutsideCycles);
				}

				// Take-off: the minimum from 1, the set value after it, both within the usable points.
				if (normalizationSettings.IsTakeOffPointAdjustmentEnabled) {
					var minTakeoff = normalizationSettings.MinTakeoffPoint;
					var takeoff = normalizationSettings.TakeoffSetValue;
					if (minTakeoff == null || minTakeoff < 1 || minTakeoff > usablePoints) {
						takeOffInvalid = true;
						this.AddResult(results, normalizationSettings, "MinTakeoffPoint", Errors.AnalysisParameters_ValueOutsideCycles);
					}

					if (takeoff == null || takeoff < 1 || takeoff <= minTakeoff || takeoff > usablePoints) {
						takeOffInvalid = true;
						this.AddResult(results, normalizationSettings, "TakeoffSetValue", Errors.AnalysisParameters_ValueOutsideCycles);
					}
				}
			}

			// Non-amplified curves: fluorescence change 0..0.3, reaction efficiency -1..1.
			bool reactionEfficiencyInvalid = false;
			if (normalizationSettings.RemoveNonAmplifiedCurves) {
				var ntcThreshold = normalizationSettings.NTCThreshold;
				if (ntcThreshold == null || ntcThreshold < 0 || ntcThreshold > 0.3) {
					reactionEfficiencyInvalid = true;
					this.AddResult(results, normalizationSettings, "NTCThreshold", Errors.AnalysisParameters_InvalidFluorescenceChange);
				}

				var efficiencyThreshold = normalizationSettings.ReactionEfficiencyThreshold;
				if (efficiencyThreshold == null || efficiencyThreshold < -1 || efficiencyThreshold > 1) {
					reactionEfficiencyInvalid = true;
					this.AddResult(results, normalizationSettings, "ReactionEfficiencyThreshold", Errors.AnalysisParameters_InvalidReactionEfficiency);
				}
			}

			normalizationSettings.SetExternalValidationResult(this, results.Count > 0 ? results : null);

			if (propertiesValidationResults != null) {
				propertiesValidationResults.IsCropCyclesInvalid = cropInvalid;
				propertiesValidationResults.IsIgnoreFirstInvalid = ignoreFirstInvalid;
				propertiesValidationResults.IsTakeOffAdjustmentInvalid = takeOffInvalid;
				propertiesValidationResults.IsReactionEfficiencyInvalid = reactionEfficiencyInvalid;
				validated.Add(propertiesValidationResults);
			}

			return validated;
		}

		private void AddResult(ValidationResults results, NormalizationSettings normalizationSettings, string propertyName, string message) {
			results.AddResult(new ValidationResult(message, normalizationSettings, propertyName, null, null));
		}
	}
}

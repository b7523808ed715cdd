/*
 * Declares a check of normalization settings against a number of points, taking earlier
 * per-property results and returning a set of validation findings.
 */
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using System.Collections.Generic;

namespace Dalsario.Common.Services {
	public interface INormalizationSettingsValidationService {

		HashSet<ValidationBase> Validate(NormalizationSettings normalizationSettings,
			PropertiesValidationResults propertiesValidationResults, int numberOfPoints);
	}
}

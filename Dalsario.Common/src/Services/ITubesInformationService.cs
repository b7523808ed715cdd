/*
 * Declares a lookup that maps tubes from a collection to their fluorescence curves for one target.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.Common.Services {

	public interface ITubesInformationService {
		Dictionary<Tube, FluorescenceCurve> CurvesFromTarget(ObservableCollection<Tube> tubes, Target target);
	}
}

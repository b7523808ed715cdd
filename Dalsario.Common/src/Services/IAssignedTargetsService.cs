/*
 * Declares queries that pull HRM acquisitions and the assigned targets out of an experiment, with
 * separate target lookups for HRM, melt and cycling.
 */
using System.Collections.Generic;
using Dalsario.ObjectModel.Experiment;
using System.Collections.ObjectModel;


namespace Dalsario.Common.Services {
	public interface IAssignedTargetsService {
		List<Acquisition> GetHRMAcquisitions(Experiment experiment);
		ObservableCollection<Target> GetHRMAssignedTargets(Experiment experiment);
		ObservableCollection<Target> GetMeltAssignedTargets(Experiment experiment);
		ObservableCollection<Target> GetCyclingAssignedTargets(Experiment experiment);
	}
}

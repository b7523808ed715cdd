using System.Collections.ObjectModel;
using System.Globalization;
using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.Process.Dialogs.SampleEditor;

namespace Dalsario.Process.Utils
{
	public static class Number100Wells
	{
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", Justification = "RV: Globalization not required for {0}{1}")]
		public static void Apply(ObservableCollection<TubeDetails> tubeDetails, Dalsario.ObjectModel.Datatypes.WellArrangement wellArrangement)
		{
			// Apply well number to up to 96
			var wellRow = new[] { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H' };

			foreach (var tube in tubeDetails)
			{
				// The loop stops at the first tube past position 100. Later tubes keep their old
				// Well value, so this relies on tubes being ordered by position.
				if (tube.Tube.Position > 100)
				{
					break;
				}

				var wellRowIndex = 0;
				var wellColumnIndex = 0;
				// Position is 1-based. For position 14, index 13 gives "B2" by rows (13/12 = 1 →
				// B, 13%12 = 1 → 2) and "F2" by columns (13%8 = 5 → F, 13/8 = 1 → 2).
				var index = tube.Tube.Position - 1;
					if(index < 96)
				{
						// Any other arrangement leaves both indexes at zero, giving "A1".
						switch(wellArrangement)
							{
								case WellArrangement.RowByRow:
								wellRowIndex = index / 12;
								wellColumnIndex = index % 12;
									break;
								case WellArrangement.ColumnByColumn:
								wellRowIndex = index % 8;
								wellColumnIndex = index / 8;
									break;
							}
				tube.Well = StringFormatter.Format(CultureInfo.InvariantCulture, "{0}{1}", wellRow[wellRowIndex], 1 + wellColumnIndex);
				}
else
					{
			// Positions 97 to 100 become "R1" to "R4".
			wellColumnIndex = index%96;
			tube.Well = StringFormatter.Format(CultureInfo.InvariantCulture, "{0}{1}", 'R', 1 + wellColumnIndex);
					}
			}
		}
	}
}

using System;
using System.Globalization;
using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.ObjectModel.Datatypes;
using ProcessTube = Dalsario.Process.Dialogs.SampleEditor.TubeDetails;
using System.Collections.ObjectModel;

namespace Dalsario.Process.Utils
{
	public static class Number72Wells
	{
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", Justification = "RV: Globalization not required for {0}{1}")]
		public static void Apply(ObservableCollection<ProcessTube> tubeDetails, WellArrangement wellArrangement)
		{
			const Int32 width8 = 8;
			const Int32 width9 = 9;

			foreach (var tubeDetailRow in tubeDetails)
			{
				Int32 rowIndex = 0;
				Int32 columnIndex = 0;

				// Positions start at 1; positions 1 to 72 keep the row index within the nine
				// letters A to I.
				Int32 index = tubeDetailRow.Tube.Position - 1;

				switch (wellArrangement)
				{
					case WellArrangement.RowByRow:
					{
						// Eight wells per row, so position 10 gives index 9, row B and column 2,
						// and the label "B2".
						rowIndex = index / width8;
						columnIndex = index % width8;
						break;
					}

					case WellArrangement.ColumnByColumn:
					{
						// Nine wells per column, so position 10 gives row A and column 2, and the
						// label "A2".
						rowIndex = index % width9; //Rows: max 9
						columnIndex = index / width9;
						break;
					}

					// Any other arrangement leaves both indexes at zero, so the label is "A1".
					default:
						break;
				}

				tubeDetailRow.Well = StringFormatter.Format(CultureInfo.CurrentUICulture, "{0}{1}", RowLetters()[rowIndex], 1 + columnIndex);
			}
		}

		static char[] RowLetters()
		{
			return new char[] { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I' };
		}
	}
}

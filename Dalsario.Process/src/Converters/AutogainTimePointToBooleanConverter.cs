/*
 * Two-way converter that lets a pair of radio buttons, one with the parameter "Start" and one with
 * "EndOfRun", edit an AutogainTimepoint value.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Windows.Data;
using Dalsario.ObjectModel.Experiment.Run;

namespace Dalsario.Process.Converters
{
	/// <summary>
	/// Used for binding useAutogain enum into a radiobutton
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue", Justification = "AutogainTimepoint should NEVER be None.")]
	[ValueConversion(typeof(AutogainTimepoint), typeof(bool))]
	public class AutogainTimePointToBooleanConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// Null when the value is not an AutogainTimepoint, which leads to the
			// InvalidDataException below.
			var status = value as AutogainTimepoint?;
			if (status != null)
			{
				switch (status.Value)
				{
					case AutogainTimepoint.BeforeRun:
						// The parameter must be non-null, since Equals is called on it directly.
						if (parameter.Equals("Start"))
							return true;
						else
							return false;
					case AutogainTimepoint.BeforeFirstAcquisition:
						if (parameter.Equals("EndOfRun"))
							return true;
						else
							return false;
				}
				// Any other enum value leaves both buttons unchecked.
				return false;
			}
			throw new InvalidDataException();
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			var status = value as bool?;
			if (status != null)
			{
				// Checking a button selects its own timepoint, and unchecking selects the other
				// one; e.g. unchecking "Start" gives BeforeFirstAcquisition.
				if (status.Value)
				{
					if (parameter.Equals("Start"))
						return AutogainTimepoint.BeforeRun;
					else if (parameter.Equals("EndOfRun"))
						return AutogainTimepoint.BeforeFirstAcquisition;
				}
				else
				{
					if (parameter.Equals("Start"))
						return AutogainTimepoint.BeforeFirstAcquisition;
					else if (parameter.Equals("EndOfRun"))
						return AutogainTimepoint.BeforeRun;
				}
			}

			// Reached for a non-bool value or for a parameter other than "Start" or "EndOfRun".
			throw new InvalidDataException();
		}
	}
}

/*
 * Extends tube results with a list of linked sample results, which the constructor creates empty
 * and only the class itself can replace.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Dalsario.AnalysisLibrary.DataTypes;

namespace Dalsario.GeneExpressionPlugin.ObjectModel
{
	[Serializable]
	public class ExtendedTubeResults : TubeResults
	{
		#region Members
		private IList<SampleResults> _associatedSamplesResults;
		#endregion Members

		#region Construction
		public ExtendedTubeResults()
		{
			AssociatedSamplesResults = new List<SampleResults>();
		}
		#endregion Construction

		#region Properties
		/// <summary>
		/// XmlIgnore keeps the list out of XML, so a deserialized object holds the constructor's
		/// empty list. The tubes column builder binds to entries of this list by index.
		/// </summary>
		[XmlIgnore, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IList<SampleResults> AssociatedSamplesResults
		{
			get { return _associatedSamplesResults; }
			private set { _associatedSamplesResults = value; }
		}
		#endregion Properties
	}
}

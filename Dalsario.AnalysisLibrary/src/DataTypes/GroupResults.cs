#region Using Directives

using System;
using System.Linq;
using Dalsario.ObjectModel.Experiment;

#endregion

namespace Dalsario.AnalysisLibrary.DataTypes
{
  /// <summary>
  /// Represents aggregated group results.
  /// </summary>
  [Serializable]
  public class GroupResults : TubesAggregationResults
  {
    #region Fields

    private SampleGroup sampleGroup;

    #endregion

    #region Constructor

    public GroupResults()
    {
    }

    public GroupResults(string emptyCqValueSymbol, string cqValueFormat)
      : base(emptyCqValueSymbol, cqValueFormat)
    {
    }

    #endregion //Constructor

    #region Properties

    public virtual SampleGroup SampleGroup
    {
      get
      {
        return sampleGroup;
      }

      set
      {
        if (sampleGroup != value)
        {
          sampleGroup = value;

          OnPropertyChanged("SampleGroup");
        }
      }
    }

    #endregion //Properties

    #region Methods

    public override string ToString()
    {
      // Produces "group / target / channel". SampleGroup, Target and Acquisition (with its
      // Channel) must all be set, or this throws.
      string[] events = new string[] { this.SampleGroup.Name, this.Target.Name, this.Acquisition.Channel.Name };
      return string.Join(" / ", events);
    }

    /// <summary>
    /// Creates a deep clone of this instance.
    /// </summary>
    /// <returns>The cloned group results.</returns>
    /// <remarks>
    /// This is needed because some parts of group results can't be overwritten. (e.g. Acquisition) and it will be easier to manipulate.
    /// </remarks>
    public GroupResults DeepClone()
    {
      // Relies on the base Clone to produce a GroupResults. Changes can then be made to the copy,
      // including members such as Acquisition that cannot be overwritten on this instance.
      return (GroupResults)Clone();
    }

    /// <summary>
    /// Creates a deep clone of this instance without persisted information.
    /// </summary>
    /// <returns>The cloned group results.</returns>
    public GroupResults DeepCloneWithoutPersistenceInformation()
    {
      // Same as DeepClone, but the copy leaves out the information the base marks as
      // persistence-related, so it can be saved as a new item.
      return (GroupResults)CloneWithoutPersistenceInformation();
    }

    #endregion
  }
}

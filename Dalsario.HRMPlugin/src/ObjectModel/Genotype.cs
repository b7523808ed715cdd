using System.Collections.ObjectModel;
using System.Linq;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.HRMPlugin.Resources;
using Dalsario.ObjectModel.DataTypes;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.HRMPlugin.ObjectModel
{
    /// <summary>
    ///     The Object model to represent a Genotype.
    /// </summary>
    [System.Serializable]
    public class Genotype : ObjectModelBase
    {
        #region Private fields
        /// <summary>
        /// The name of the genotype.
        /// </summary>
        private string name;
        /// <summary>
        /// The color of the genotype.
        /// </summary>
        private RgbColor color;
        /// <summary>
        /// The tube collection of the genotype.
        /// </summary>
        private ObservableCollection<Tube> tubes;
        #endregion Private fields

        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="Genotype" /> class.
        /// </summary>
        public Genotype()
        {
            // These defaults give a nameless genotype without tubes, which IsValid reports as
            // invalid.
            this.name = string.Empty;
            this.color = new RgbColor();
            this.tubes = new ObservableCollection<Tube>();
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="Genotype" /> class with a name and a color.
        /// </summary>
        /// <param name="name">The name of the genotype.</param>
        /// <param name="red">The red component of the color.</param>
        /// <param name="green">The green component of the color.</param>
        /// <param name="blue">The blue component of the color.</param>
        public Genotype(string name, byte red, byte green, byte blue)
        {
            this.tubes = new ObservableCollection<Tube>();
            this.name = name;
            this.color = new RgbColor(red, green, blue);
        }

        #endregion Constructors

        #region Public properties

        /// <summary>
        /// Gets or sets the name of the genotype.
        /// </summary>
        /// <value>
        /// The name of the genotype.
        /// </value>
        [Template]
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                // Notifies only on an actual change, so assigning the current value raises no
                // event.
                if (this.name != value)
                {
                    this.name = value;
                    this.OnPropertyChanged(PropertyHelper.GetPropertyName<Genotype>(g => g.Name));
                }
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="RgbColor" /> of the Genotype.
        /// </summary>
        /// <value>
        /// The color of the genotype.
        /// </value>
        [Template]
        public RgbColor Color
        {
            get
            {
                return this.color;
            }
            set
            {
                if (this.color != value)
                {
                    this.color = value;
                    this.OnPropertyChanged(PropertyHelper.GetPropertyName<Genotype>(g => g.Color));
                }
            }
        }

        /// <summary>
        /// Gets or sets the collection of <see cref="Tube" />.
        /// </summary>
        /// <value>
        /// The collection of <see cref="Tube" />.
        /// </value>
        [Template]
        public ObservableCollection<Tube> Tubes
        {
            get
            {
                return this.tubes;
            }
            set
            {
                // Compared by reference: assigning the same collection raises nothing, and adds or
                // removes within it are reported by the collection, not by this property.
                if (this.tubes != value)
                {
                    this.tubes = value;
                    this.OnPropertyChanged(PropertyHelper.GetPropertyName<Genotype>(g => g.Tubes));
                }
            }
        }

        #endregion Public properties

        #region Public methods

        /// <summary>
        /// Verifies that the object model state does not contain any broken rules.
        /// </summary>
        /// <returns>
        /// True - if object model state is valid, otherwise - False.
        /// </returns>
        public bool IsValid()
        {
            var isValid = base.IsValid();
            var tubesCount = this.tubes != null ? this.tubes.Count : 0;
            // Valid only when the base rules pass, the name is non-empty and at least one tube is
            // assigned; a null tube collection counts as zero tubes.
            var isMinTubesCount = !string.IsNullOrEmpty(this.name) && tubesCount > 0;
            return isValid && isMinTubesCount;
        }

        /// <summary>
        /// Refreshes the tube property.
        /// </summary>
        public void RefreshTubeProperty()
        {
            // Matches are copied with ToList first, so removing them does not modify the
            // collection while it is being enumerated. Every tube whose sample is marked NotInUse
            // is dropped.
            var tubeNull = this.Tubes.Where((t) => t.Sample.SampleType == SampleType.NotInUse).ToList();
            if (tubeNull.Any())
            {
                foreach (var t in tubeNull)
                {
                    this.Tubes.Remove(t);
                }
            }
            // Raised even when nothing was removed, so bindings to Tubes are re-read on every
            // call.
            this.OnPropertyChanged(PropertyHelper.GetPropertyName<Genotype>((g) => g.Tubes));
        }

        /// <summary>
        /// Gets the tubes name.
        /// </summary>
        /// <returns>
        /// The list of tubes name.
        /// </returns>
        public string GetTubesName()
        {
            // Tubes are listed by position, e.g. positions 3 and 1 come out as the entry for 1,
            // then 3, joined by a comma and space. A tube whose sample has no name uses the
            // position-only format. An empty collection gives an empty string.
            var tubesName = this.tubes.OrderBy(t => t.Position)
                                 .Select(
                                     t => string.IsNullOrEmpty(t.Sample.Name)
                                         ? StringFormatter.Format(
                                             System.Globalization.CultureInfo.CurrentUICulture, 
                                             Labels.GenotypeTableView_TubesColetionToString_Format, 
                                             t.Position).Trim()
                                         : StringFormatter.Format(
                                             System.Globalization.CultureInfo.CurrentUICulture, 
                                             Labels.GenotypeTableView_TubesColetionToString_FormatWithSampleName, 
                                             t.Sample.Name, 
                                             t.Position).Trim());
            return string.Join(", ", tubesName);
        }
        #endregion Public methods
    }
}

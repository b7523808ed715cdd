/*
 * Wraps one Assay for the wizard's display and editing. Reads go straight to the assay, while name
 * and target writes are sent to the wizard controller instead of being assigned here, and only
 * when the value differs. The target string and the color collections are rebuilt on every get,
 * and their PropertyMapping attributes tie them to the assay's Targets. Entities exposes the assay
 * alone.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.ObjectModel.DataTypes;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.Common.Infrastructure.DataTypes;
using Dalsario.TargetDetectionPlugin.Common.PropertyMapping;
using Dalsario.TargetDetectionPlugin.ObjectModel;
using Dalsario.TargetDetectionPlugin.Resources;
using Dalsario.TargetDetectionPlugin.Wizard.Controller;

namespace Dalsario.TargetDetectionPlugin.ContainerObject
{
    public class AssayContainer : ContainerBase
    {
        private readonly ITargetDetectionWizardController _wizardController;

        public AssayContainer(ITargetDetectionWizardController wizardController, Assay assay)
        {
            _wizardController = wizardController;
            Assay = assay;
            UpdateValidation();
        }

        public Assay Assay { get; private set; }

        public string Name
        {
            get { return Assay.Name; }

            set
            {
                if (Assay.Name != value)
                {
                    // The assay is not modified here; the controller receives the assay and the
                    // new name.
                    _wizardController.SetAssayName(Assay, value);
                }
            }
        }

        [PropertyMapping(typeof(Assay), "Targets")]
        public string TargetsString
        {
            get
            {
                string targetString = string.Empty;
                // Joins target names with the separator, omitting it after the last one. For
                // example, targets A, B and C give A, B and C joined by the separator, and no
                // targets give an empty string.
                foreach (Target tgt in this.Targets)
                {
                    targetString += (tgt.Name);
                    if (this.Targets.Last() != tgt)
                    {
                        targetString += Labels.CommaSeparator;
                    }
                }

                return targetString;
            }
        }

        [PropertyMapping(typeof(Assay), "Targets")]
        public ObservableCollection<Target> Targets
        {
            get { return Assay.Targets; }

            set
            {
                // Reference comparison: reassigning the same collection instance is ignored, but a
                // different collection with equal contents still goes to the controller.
                if (Assay.Targets != value)
                {
                    _wizardController.SetAssayTargets(Assay, value);
                }
            }
        }

        [PropertyMapping(typeof(Assay), "Targets")]
        public ObservableCollection<RgbColor> AssayColor
        {
            // Same content as TargetColors, and a new collection on each get.
            get { return TargetColors; }
        }

        public ObservableCollection<RgbColor> TargetColors
        {
            get
            {
                var targets = Assay.Targets;
                // One color per target in target order. Editing the returned collection does not
                // change Assay.Targets.
                return new ObservableCollection<RgbColor>(targets.Select(target => target.Color));
            }
        }

        public override IList<ObjectModelBase> Entities
        {
            get
            {
                // A new list on each call, holding only the wrapped assay.
                var entities = new List<ObjectModelBase>();
                entities.Add(Assay);
                return entities;
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.Common.PropertyMapping;
using Dalsario.TargetDetectionPlugin.Wizard.Controller;
using Ralsatra.ApplicationFramework.Foundation.Model;
using ContainerBase = Dalsario.TargetDetectionPlugin.Common.Infrastructure.DataTypes.ContainerBase;

namespace Dalsario.TargetDetectionPlugin.ContainerObject
{
    /// <summary>
    /// container class for target
    /// </summary>
    [Serializable]
    [HasSelfValidation]
    public class TargetContainer : ContainerBase
    {
        #region Private Members

        /// <summary>
        /// Backing field for Target; the TargetName and TargetType getters and setters read it
        /// directly, so it must be set before either is used or they throw a null reference.
        /// </summary>
        private Target target;

        private readonly ITargetDetectionWizardController wizardController;

        private bool isTargetRemovable;

        private string acquisitionName;

        #endregion

        #region Construction

        /// <summary>
        /// Target is not set here; callers assign it before binding TargetName or TargetType.
        /// </summary>
        public TargetContainer(ITargetDetectionWizardController wizardController)
        {
            this.wizardController = wizardController;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the Target
        /// </summary>
        public Target Target
        {
            set
            {
                // Raises the change and revalidates only when a different instance is assigned, so
                // reassigning the same target is a no-op.
                if (target != value)
                {
                    target = value;
                    OnPropertyChanged(XmlStorageConstants.Target);
                    // Revalidates after the change notice so validation runs against the new
                    // target.
                    UpdateValidation();
                }
                
            }
            get { return target; }
        }

        /// <summary>
        /// Gets or sets the IsTargetRemovable
        /// </summary>
        public bool IsTargetRemovable
        {
            set
            {
                if (isTargetRemovable != value)
                {
                    isTargetRemovable = value;
                    OnPropertyChanged(XmlStorageConstants.IsTargetRemovable);
                }
            }
            get { return isTargetRemovable; }
        }

        public string TargetName
        {
            set
            {
                // Writes go through the wizard controller rather than straight to target.Name, and
                // only when the value differs, so an unchanged name issues no controller call.
                if (target.Name != value)
                    wizardController.SetTargetName(target, value);
            }
            // Read straight from the wrapped target, so it reflects renames made through the
            // controller without a local copy.
            get { return target.Name; }
        }

        public string AcquisitionName
        {
            set
            {
                // AcquisitionName is held only by this container and is not written to the target.
                if (acquisitionName != value)
                {
                    acquisitionName = value;
                    OnPropertyChanged(XmlStorageConstants.AcquisitionName);
                }
                    
            }
            get { return acquisitionName; }
        }

        public TargetType TargetType
        {
            set
            {
                // Like TargetName, the type change goes through the controller and is skipped when
                // unchanged.
                if (target.TargetType != value)
                    wizardController.SetTargetType(target, value);
            }
            get { return target.TargetType; }
        }

        #endregion

        #region overrides
        /// <summary>
        /// Gets the entities of the target container.
        /// </summary>
        public override IList<ObjectModelBase> Entities
        {
            get
            {
                // A new single-item list on each read; adding to or removing from it does not
                // change the container.
                var list = new List<ObjectModelBase>();
                list.Add(target);
                return list;
            }
        }

        /// <summary>
        /// Defines if the validation is activated for this container or not.
        /// </summary>
        protected override bool IsValidationActive()
        {
            return true;
        }

        /// <summary>
        /// Add a mapping from UI fields to data type fields.
        /// </summary>
        protected override IEnumerable<ExtendedPropertyMapping> AddCustomMapping()
        {
            // Only TargetName is mapped; AcquisitionName and IsTargetRemovable have no data-type
            // counterpart in this list.
            var mappingList = new List<ExtendedPropertyMapping>();

            //because this instance uses an already in the data model contained Target instance we have to define which
            //property on UI (data source) should be connected to which property on data type (data target)
            // we do not have to define the data source in this case because we just have the data target properties in the container
            mappingList.Add(new ExtendedPropertyMapping(PropertyHelper.GetPropertyName<TargetContainer>(x => x.TargetName), null, PropertyHelper.GetPropertyName<Target>(x => x.Name)));

            return mappingList;
        }
        #endregion
    }
}

using System;
using System.ComponentModel.DataAnnotations;
using System.Resources;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Dalsario.ObjectModel.ApplicationSettings
{
	[Serializable]
	[HasSelfValidation]
	public class SystemSettings : ObjectModelBase
	{
			
	#region Constructors			
	#region Default constructor
		/// <summary>
		/// The default constructor.
		/// </summary>
		public SystemSettings()
			: base()
		{
			
		}
		#endregion
		#endregion

		#region Properties, Public
		#region Version
		private int version;
		/// <summary>
		/// The settings version.
		/// </summary>
		public virtual int Version 
		{
			get { return this.version; }
			set
			{
				this.version = value;
				// Unlike ReportSystemSettings, this notifies on every assignment, even when the
				// value is unchanged.
				this.OnPropertyChanged("Version");
			}
		}
		#endregion

		#region ReportSystemSettings
		private ReportSystemSettings reportSystemSettings;
		/// <summary>
		/// Report system settings.  
		/// </summary>
		public virtual ReportSystemSettings ReportSystemSettings 
		{
			// The getter never returns null: a missing instance, including one cleared by
			// assigning null, is replaced by new default report settings on the next read, so
			// validation always has an object to check.
			get { if (this.reportSystemSettings == null) { this.reportSystemSettings = new ReportSystemSettings(); } return this.reportSystemSettings; }
			set
			{
				// Reassigning the instance already held raises no change notification.
				if (this.reportSystemSettings != value)
				{
					this.reportSystemSettings = value;
					this.OnPropertyChanged("ReportSystemSettings");
				}
			}
		}
		#endregion

		#endregion

		#region Methods, Validation			
		#region Validation_AllAssociatedSettingsAreValid
		/// <summary>
		/// Validiation method for the report settings.
		/// Note: This method should only call "Validate()" on the associations, not specific property checks,
		/// because specific property checks are taken care of by the child objects.
		/// </summary>
		/// <param name="results"></param>
		[Microsoft.Practices.EnterpriseLibrary.Validation.Validators.SelfValidation]
		public void Validation_AllAssociatedSettingsAreValid(ValidationResults results)
		{			
			// Validate the Report Settings, and add its result to the main results.
			ValidationResults reportSettingsValidation = ((ValidationBase)this.ReportSystemSettings).Validate();
			// The child's own property checks run in its Validate; their results are merged into
			// the caller's collection here.
			results.AddAllResults(reportSettingsValidation);
		}
		#endregion
		#endregion

		#region Clone
        #region Deep clone
		/// <summary>
		/// Create a deep clone.
		/// </summary>
		public SystemSettings DeepClone()
		{
			// The cast throws InvalidCastException if the base clone is not a SystemSettings.
			return (SystemSettings)base.Clone();
		}
		#endregion
		
		#region Deep clone without persistence information
		/// <summary>
		/// Create a deep clone without its persistence information.
		/// </summary>
		public SystemSettings DeepCloneWithoutPersistenceInformation()
		{
			return (SystemSettings)base.CloneWithoutPersistenceInformation();
		}
		#endregion
		#endregion
	}
}

/*
 * Holds a role name and a selection flag as serializable model state, and calls the inherited
 * OnPropertyChanged with a property's name only when a setter receives a different value.
 */
namespace Ralsatra.ApplicationFramework.Presentation.Services
{
    using System;
    using Ralsatra.ApplicationFramework.Foundation.Model;
  
    [Serializable]
    public class UserRolesInfo : ObjectModelBase
    {
        string userRoleName;
        /// <summary>
        /// Backs IsUserRoleSelected.
        /// </summary>
        bool verifyUserRoleSelected;

        /* Constructor */
        public UserRolesInfo()
        {
        }

        public string UserRoleName
        {
            get { return userRoleName; }
            set
            {
                // String inequality compares contents ordinally, so reassigning equal text skips
                // notification.
                if (userRoleName != value)
                {
                    userRoleName = value;
                    OnPropertyChanged("UserRoleName");
                }
            }
        }

        public bool IsUserRoleSelected
        {
            get { return verifyUserRoleSelected; }
            set
            {
                if (verifyUserRoleSelected != value)
                {
                    verifyUserRoleSelected = value;
                    // This string must match the property name exactly.
                    OnPropertyChanged("IsUserRoleSelected");
                }
            }
        }
    }
}

using System;
using System.Linq;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;
using Ralsatra.ApplicationFramework.Presentation.Services;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.UserManagement
{
  /// <summary>
  /// Transfer object for one row of the user list and for the edit dialog. Marked serializable and
  /// self-validating, and every setter raises a change notice only when the value really changes.
  /// </summary>
  [Serializable]
  [HasSelfValidation]
  public class UserManagementTO : TransferObjectBase
  {
    #region FIELDS

    //verify activated field for user state editable
    private bool verifyActivated;
    //user name
    private string userName;
    //first name
    private string firstName;
    //last name
    private string lastName;
    // the last time a user account's data record was saved
    private DateTime lastModified = default(DateTime);
    //roles in list
    private string formattedRoles;
    //user email address
    private string email;
    
    //available role names flagged whether the user is in them
    private IRalsatraObservableList<UserRolesInfo> availableUserRoles;

    #endregion

    #region CTOR

    /// <summary>
    /// Initializes a new instance of the <see cref="UserManagementTO"/> class.
    /// </summary>
    public UserManagementTO()
    {
      //the collection is allocated, but all the other lists in the class need to be created elsewhere
      availableUserRoles = new RalsatraObservableList<UserRolesInfo>();
    }

    #endregion

    #region PROPERTIES

    /// <summary>
    /// Gets or sets the FirstName.
    /// </summary>
    /// <value>The FirstName.</value>
    public string FirstName
    {
      get
      {
        return firstName;
      }
      set
      {
        // Skipping equal values keeps bindings from seeing a change when the same value is written
        // again.
        if (this.firstName != value)
        {
          this.firstName = value;
          OnPropertyChanged("FirstName");
        }
      }//set
    }//FirstName

    /// <summary>
    /// Gets or sets the LastName.
    /// </summary>
    /// <value>The LastName.</value>
    public string LastName
    {
      get
      {
        return lastName;
      }
      set
      {
        if (this.lastName != value)
        {
          this.lastName = value;
          OnPropertyChanged("LastName");
        }
      }//set
    }//LastName

    /// <summary>
    /// Gets or sets the UserName.
    /// </summary>
    /// <value>The UserName.</value>
    public string UserName
    {
      get
      {
        return userName;
      }
      set
      {
        if (this.userName != value)
        {
          this.userName = value;
          OnPropertyChanged("UserName");
        }
      }//set
    }//UserName

    /// <summary>
    /// Gets or sets the Email.
    /// </summary>
    /// <value>The Email.</value>
    public string Email
    {
      get
      {
        return email;
      }
      set
      {
        if (this.email != value)
        {
          this.email = value;
          OnPropertyChanged("Email");
        }
      }//set
    }//Email

    /// <summary>
    /// Gets or sets a value indicating whether IsActivated.
    /// </summary>
    /// <value>True is IsActivated; otherwise, false</value>
    public bool IsActivated
    {
      get
      {
        // IsActivated is stored in the verifyActivated field, not in a field of its own name.
        return this.verifyActivated;
      }
      set
      {
        if (this.verifyActivated != value)
        {
          this.verifyActivated = value;
          OnPropertyChanged("IsActivated");
        }
      }
    }//IsActivated

    /// <summary>
    /// Gets or sets the time of the last modification on a user account.
    /// </summary>
    /// <value>The last modified.</value>
    public DateTime LastModified
    {
      get
      {
        return lastModified;
      }
      set
      {
        if (lastModified != value)
        {
          lastModified = value;
          OnPropertyChanged("LastModified");
        }
      }
    }//LastModified

    /// <summary>
    /// Gets or sets the formatted roles.
    /// </summary>
    /// <value>The formatted roles.</value>
    public string FormattedRoles
    {
      get
      {
        return this.formattedRoles;
      }
      set
      {
        if (this.formattedRoles != value)
        {
          this.formattedRoles = value;
          OnPropertyChanged("FormattedRoles");
        }
      }
    }//FormattedRoles


    /// <summary>
    /// Gets the available user roles.
    /// </summary>
    /// <value>The available user roles.</value>
    public IRalsatraObservableList<UserRolesInfo> AvailableUserRoles
    {
      // There is no setter, so callers fill this list in place. It is created in the constructor
      // and is never null for an instance built that way.
      get
      {
        return availableUserRoles;
      }
    }
    #endregion PROPERTIES

    #region METHODS
    
    /// <summary>
    /// Clone and return a deep clone of the object
    /// </summary>
    /// <returns> Deep Cloned item.</returns>
    public UserManagementTO DeepClone()
    {
      // Returns the base Clone result, cast to this type.
      return (UserManagementTO)Clone();
    }

    /// <summary>
    /// Deep Clones the instance without its persistence information
    /// </summary>
    /// <remarks>This method can be used to clone an existing instance and 
    /// any contained persistable child objects while excluding persistence 
    /// information from the cloned object(s).  This can be used to clone an existing object 
    /// as a new instance and insert it into the configuration.</remarks> 
    /// <returns>Cloned deepcopy of instance without the persistence information</returns>
    public UserManagementTO DeepCloneWithoutPersistenceInformation()
    {
      // Use this one when the copy is to be stored as a new record rather than as the same one.
      return (UserManagementTO)this.CloneWithoutPersistenceInformation();
    }
    #endregion METHODS
  }//class UserManagementTO
}//Namespace

namespace Dalsario.ObjectModel.ApplicationSettings
{
    using System;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Ralsatra.ApplicationFramework.Foundation.Model;

    /// <summary>
    /// Class for storing server settings.
    /// </summary>
    [Serializable]
    [HasSelfValidation]
    public class ServerSettings : ObjectModelBase
    {
        #region Private Fields

        /// <summary>
        /// Null means no port was entered; the nullable comparison in the setter treats null and a
        /// number as different.
        /// </summary>
        private int? port;
        private string address;
        private string user;
        private string password;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="ServerSettings"/> class.
        /// </summary>
        public ServerSettings()
        {
            // Text fields start empty rather than null; the port alone has no default.
            this.address = string.Empty;
            this.user = string.Empty;
            this.password = string.Empty;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the port.
        /// </summary>
        /// <value>A <see cref="int"/> holding the port.</value>
        public int? Port
        {
            get
            {
                return this.port;
            }

            set
            {
                // Lifted comparison: null to null is no change, null to 25 is a change.
                if (this.port != value)
                {
                    this.port = value;
                    this.OnPropertyChanged("Port");
                }
            }
        }

        /// <summary>
        /// Gets or sets the address.
        /// </summary>
        /// <value>A <see cref="string"/> holding the address.</value>
        public string Address
        {
            get
            {
                return this.address;
            }

            set
            {
                if (this.address != value)
                {
                    this.address = value;
                    this.OnPropertyChanged("Address");
                }
            }
        }

        /// <summary>
        /// Gets or sets the user.
        /// </summary>
        /// <value>A <see cref="string"/> holding the user.</value>
        public string User
        {
            get
            {
                return this.user;
            }

            set
            {
                if (this.user != value)
                {
                    this.user = value;
                    this.OnPropertyChanged("User");
                }
            }
        }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        /// <value>A <see cref="string"/> holding the password.</value>
        public string Password
        {
            get
            {
                return this.password;
            }

            set
            {
                if (this.password != value)
                {
                    // Kept as given in the string and included in clones and change notifications.
                    this.password = value;
                    this.OnPropertyChanged("Password");
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Makes a deep clone of this <see cref="ServerSettings"/> instance.
        /// </summary>
        /// <returns>A deep clone.</returns>
        public ServerSettings DeepClone()
        {
            // The password and other fields are copied into the clone together with the rest.
            return (ServerSettings)this.Clone();
        }

        /// <summary>
        /// Makes a deep clone of this <see cref="ServerSettings"/> instance.
        /// </summary>
        /// <returns>A deep clone without persistence information.</returns>
        public ServerSettings DeepCloneWithoutPersistenceInformation()
        {
            return (ServerSettings)this.CloneWithoutPersistenceInformation();
        }

        #endregion
    }
}

using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace BrokerInterface
{
    /// <summary>
    /// A run of an instrument as the broker shows it to remote observers.
    /// </summary>
    [DataContract(Name = "InstrumentRunType", Namespace = "http://schemas.datacontract.org/2004/07/BrokerInterface")]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public class InstrumentRunType : IExtensibleDataObject
    {
        /// <inheritdoc/>
        public ExtensionDataObject ExtensionData { get; set; }

        /// <summary>Gets or sets the run's unique id.</summary>
        [DataMember]
        public string RunId { get; set; }

        /// <summary>Gets or sets the run's name.</summary>
        [DataMember]
        public string RunName { get; set; }

        /// <summary>Gets or sets the kind of instrument.</summary>
        [DataMember]
        public InstrumentHardware Hardware { get; set; }

        /// <summary>Gets or sets the instrument's name.</summary>
        [DataMember]
        public string InstrumentName { get; set; }

        /// <summary>Gets or sets the id of the host the run is controlled from.</summary>
        [DataMember]
        public string HostId { get; set; }

        /// <summary>Gets or sets the user who started the run.</summary>
        [DataMember]
        public string UserId { get; set; }

        /// <summary>Gets or sets the start time.</summary>
        [DataMember]
        public DateTime StartTime { get; set; }

        /// <summary>Gets or sets the expected end time.</summary>
        [DataMember]
        public DateTime ExpectedEndTime { get; set; }

        /// <summary>Gets or sets the current state.</summary>
        [DataMember]
        public RunStateType State { get; set; }
    }

    /// <summary>
    /// An event of a run: a state change or a message.
    /// </summary>
    [DataContract(Name = "RunEventType", Namespace = "http://schemas.datacontract.org/2004/07/BrokerInterface")]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public class RunEventType : IExtensibleDataObject
    {
        /// <inheritdoc/>
        public ExtensionDataObject ExtensionData { get; set; }

        /// <summary>Gets or sets the time of the event.</summary>
        [DataMember]
        public DateTime EventTime { get; set; }

        /// <summary>Gets or sets the run's state after the event.</summary>
        [DataMember]
        public RunStateType State { get; set; }

        /// <summary>Gets or sets the progress in percent.</summary>
        [DataMember]
        public int Progress { get; set; }

        /// <summary>Gets or sets the message shown for the event.</summary>
        [DataMember]
        public string Message { get; set; }
    }

    /// <summary>
    /// A user who may observe runs from a remote host.
    /// </summary>
    [DataContract(Name = "UserType", Namespace = "http://schemas.datacontract.org/2004/07/BrokerInterface")]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public class UserType : IExtensibleDataObject
    {
        /// <inheritdoc/>
        public ExtensionDataObject ExtensionData { get; set; }

        /// <summary>Gets or sets the user name.</summary>
        [DataMember]
        public string UserId { get; set; }

        /// <summary>Gets or sets the first name.</summary>
        [DataMember]
        public string FirstName { get; set; }

        /// <summary>Gets or sets the last name.</summary>
        [DataMember]
        public string LastName { get; set; }

        /// <summary>Gets or sets the e-mail address.</summary>
        [DataMember]
        public string Email { get; set; }

        /// <summary>Gets or sets a value indicating whether the account may sign in.</summary>
        [DataMember]
        public bool IsActivated { get; set; }

        /// <summary>Gets or sets the user's roles.</summary>
        [DataMember]
        public string[] Roles { get; set; }
    }

    /// <summary>
    /// A piece of software installed on a host.
    /// </summary>
    [DataContract(Name = "SoftwareType", Namespace = "http://schemas.datacontract.org/2004/07/BrokerInterface")]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public class SoftwareType : IExtensibleDataObject
    {
        /// <inheritdoc/>
        public ExtensionDataObject ExtensionData { get; set; }

        /// <summary>Gets or sets the software's name.</summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>Gets or sets the software's version.</summary>
        [DataMember]
        public string Version { get; set; }
    }

    /// <summary>
    /// The description of the PC a program runs on, as it registers with the broker.
    /// </summary>
    [DataContract(Name = "HostPCType", Namespace = "http://schemas.datacontract.org/2004/07/BrokerInterface")]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public class HostPCType : IExtensibleDataObject
    {
        /// <inheritdoc/>
        public ExtensionDataObject ExtensionData { get; set; }

        /// <summary>Gets or sets the host's unique id.</summary>
        [DataMember]
        public string HostId { get; set; }

        /// <summary>Gets or sets the host's name.</summary>
        [DataMember]
        public string HostName { get; set; }

        /// <summary>Gets or sets the host's network address.</summary>
        [DataMember]
        public string HostAddress { get; set; }

        /// <summary>Gets or sets the operating system.</summary>
        [DataMember]
        public string OperatingSystem { get; set; }

        /// <summary>Gets or sets the id of the host's user database.</summary>
        [DataMember]
        public string UserDbId { get; set; }

        /// <summary>Gets or sets the software installed.</summary>
        [DataMember]
        public SoftwareType[] Software { get; set; }

        /// <summary>Gets or sets the names of the instruments connected.</summary>
        [DataMember]
        public string[] InstrumentNames { get; set; }
    }

    /// <summary>
    /// A host as the broker lists it to remote observers.
    /// </summary>
    [DataContract(Name = "HostInfoType", Namespace = "http://schemas.datacontract.org/2004/07/BrokerInterface")]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public class HostInfoType : IExtensibleDataObject
    {
        /// <inheritdoc/>
        public ExtensionDataObject ExtensionData { get; set; }

        /// <summary>Gets or sets the host's description.</summary>
        [DataMember]
        public HostPCType Host { get; set; }

        /// <summary>Gets or sets the ids of the host's runs.</summary>
        [DataMember]
        public string[] RunIds { get; set; }

        /// <summary>Gets or sets the time the host last reported.</summary>
        [DataMember]
        public DateTime LastUpdate { get; set; }
    }

    /// <summary>
    /// The fault the broker answers data it cannot accept with.
    /// </summary>
    [DataContract(Name = "InvalidDataFault", Namespace = "http://schemas.datacontract.org/2004/07/BrokerInterface")]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public class InvalidDataFault : IExtensibleDataObject
    {
        /// <inheritdoc/>
        public ExtensionDataObject ExtensionData { get; set; }

        /// <summary>Gets or sets what is wrong with the data.</summary>
        [DataMember]
        public string Message { get; set; }
    }

    /// <summary>
    /// The fault the broker answers a call it cannot carry out in its state with.
    /// </summary>
    [DataContract(Name = "InvalidOperationFault", Namespace = "http://schemas.datacontract.org/2004/07/BrokerInterface")]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public class InvalidOperationFault : IExtensibleDataObject
    {
        /// <inheritdoc/>
        public ExtensionDataObject ExtensionData { get; set; }

        /// <summary>Gets or sets why the call cannot be carried out.</summary>
        [DataMember]
        public string Message { get; set; }
    }
}

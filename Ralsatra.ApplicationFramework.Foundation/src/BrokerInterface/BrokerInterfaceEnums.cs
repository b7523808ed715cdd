using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace BrokerInterface
{
    /// <summary>
    /// Kinds of instrument hardware known to the broker.
    /// </summary>
    [DataContract(Name = "InstrumentHardware", Namespace = "http://schemas.datacontract.org/2004/07/BrokerInterface")]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public enum InstrumentHardware : int
    {
        [EnumMember]
        QIAgility = 0,

        [EnumMember]
        QIAxcel = 1,

        [EnumMember]
        QIAxtractor = 2,

        [EnumMember]
        Rotorgene = 3,

        [EnumMember]
        QIAsymphony = 4,

        [EnumMember]
        GeneReader = 5,

        [EnumMember]
        Other = 6,
    }

    /// <summary>
    /// States a run can be in.
    /// </summary>
    [DataContract(Name = "RunStateType", Namespace = "http://schemas.datacontract.org/2004/07/BrokerInterface")]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public enum RunStateType : int
    {
        [EnumMember]
        Unknown = 0,

        [EnumMember]
        Busy = 1,

        [EnumMember]
        Warning = 2,

        [EnumMember]
        Error = 3,

        [EnumMember]
        Finished = 4,

        [EnumMember]
        Stopped = 5,
    }
}

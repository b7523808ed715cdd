// Stand-in for the broker server: the server side of the run provider contract (IBrokerRunProvider), with the
// actions the foundation's BrokerRunProviderClient sends, as plain synchronous operations.
using System.ServiceModel;
using BrokerInterface;

namespace BrokerServer
{
    /// <summary>
    /// The run provider contract as the broker serves it.
    /// </summary>
    [ServiceContract(Name = "IBrokerRunProvider", Namespace = "http://tempuri.org/")]
    public interface IRunProviderService
    {
        [OperationContract(Action = "http://tempuri.org/IBrokerRunProvider/AddRun", ReplyAction = "http://tempuri.org/IBrokerRunProvider/AddRunResponse")]
        bool AddRun(InstrumentRunType NewRun, string UserDbId, string[] ObserverIds);

        [OperationContract(Action = "http://tempuri.org/IBrokerRunProvider/AddEvent", ReplyAction = "http://tempuri.org/IBrokerRunProvider/AddEventResponse")]
        bool AddEvent(string RunId, RunEventType Event);

        [OperationContract(Action = "http://tempuri.org/IBrokerRunProvider/FinishRun", ReplyAction = "http://tempuri.org/IBrokerRunProvider/FinishRunResponse")]
        bool FinishRun(string RunId);

        [OperationContract(Action = "http://tempuri.org/IBrokerRunProvider/HeartbeatRun", ReplyAction = "http://tempuri.org/IBrokerRunProvider/HeartbeatRunResponse")]
        void HeartbeatRun(string RunId);

        [OperationContract(Action = "http://tempuri.org/IBrokerRunProvider/GetHeartbeatInterval", ReplyAction = "http://tempuri.org/IBrokerRunProvider/GetHeartbeatIntervalResponse")]
        int GetHeartbeatInterval();

        [OperationContract(Action = "http://tempuri.org/IBrokerRunProvider/UpdateUserDb", ReplyAction = "http://tempuri.org/IBrokerRunProvider/UpdateUserDbResponse")]
        void UpdateUserDb(string UserDbId, UserType[] Users);

        [OperationContract(Action = "http://tempuri.org/IBrokerRunProvider/RemoveUserDb", ReplyAction = "http://tempuri.org/IBrokerRunProvider/RemoveUserDbResponse")]
        void RemoveUserDb(string UserDbId);

        [OperationContract(Action = "http://tempuri.org/IBrokerRunProvider/UpdateSystemInformation", ReplyAction = "http://tempuri.org/IBrokerRunProvider/UpdateSystemInformationResponse")]
        void UpdateSystemInformation(HostPCType HostPc);

        [OperationContract(Action = "http://tempuri.org/IBrokerRunProvider/RemoveSystemInformation", ReplyAction = "http://tempuri.org/IBrokerRunProvider/RemoveSystemInformationResponse")]
        void RemoveSystemInformation(string HostId);

        [OperationContract(Action = "http://tempuri.org/IBrokerRunProvider/GetAllRunIds", ReplyAction = "http://tempuri.org/IBrokerRunProvider/GetAllRunIdsResponse")]
        string[] GetAllRunIds();

        [OperationContract(Action = "http://tempuri.org/IBrokerRunProvider/GetRun", ReplyAction = "http://tempuri.org/IBrokerRunProvider/GetRunResponse")]
        InstrumentRunType GetRun(string RunId);
    }
}

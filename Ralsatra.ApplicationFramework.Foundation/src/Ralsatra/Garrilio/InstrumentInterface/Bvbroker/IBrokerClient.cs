namespace Ralsatra.Garrilio.InstrumentInterface.Bvbroker {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="IBrokerRunProvider")]
    public interface IBrokerRunProvider {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBrokerRunProvider/AddRun", ReplyAction="http://tempuri.org/IBrokerRunProvider/AddRunResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(BrokerInterface.InvalidDataFault), Action="http://tempuri.org/IBrokerRunProvider/AddRunInvalidDataFaultFault", Name="InvalidDataFault", Namespace="http://schemas.datacontract.org/2004/07/BrokerInterface")]
        bool AddRun(BrokerInterface.InstrumentRunType NewRun, string UserDbId, string[] ObserverIds);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IBrokerRunProvider/AddRun", ReplyAction="http://tempuri.org/IBrokerRunProvider/AddRunResponse")]
        System.IAsyncResult BeginAddRun(BrokerInterface.InstrumentRunType NewRun, string UserDbId, string[] ObserverIds, System.AsyncCallback callback, object asyncState);
        
        bool EndAddRun(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBrokerRunProvider/AddEvent", ReplyAction="http://tempuri.org/IBrokerRunProvider/AddEventResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(BrokerInterface.InvalidDataFault), Action="http://tempuri.org/IBrokerRunProvider/AddEventInvalidDataFaultFault", Name="InvalidDataFault", Namespace="http://schemas.datacontract.org/2004/07/BrokerInterface")]
        [System.ServiceModel.FaultContractAttribute(typeof(BrokerInterface.InvalidOperationFault), Action="http://tempuri.org/IBrokerRunProvider/AddEventInvalidOperationFaultFault", Name="InvalidOperationFault", Namespace="http://schemas.datacontract.org/2004/07/BrokerInterface")]
        bool AddEvent(string RunId, BrokerInterface.RunEventType Event);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IBrokerRunProvider/AddEvent", ReplyAction="http://tempuri.org/IBrokerRunProvider/AddEventResponse")]
        System.IAsyncResult BeginAddEvent(string RunId, BrokerInterface.RunEventType Event, System.AsyncCallback callback, object asyncState);
        
        bool EndAddEvent(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBrokerRunProvider/FinishRun", ReplyAction="http://tempuri.org/IBrokerRunProvider/FinishRunResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(BrokerInterface.InvalidDataFault), Action="http://tempuri.org/IBrokerRunProvider/FinishRunInvalidDataFaultFault", Name="InvalidDataFault", Namespace="http://schemas.datacontract.org/2004/07/BrokerInterface")]
        [System.ServiceModel.FaultContractAttribute(typeof(BrokerInterface.InvalidOperationFault), Action="http://tempuri.org/IBrokerRunProvider/FinishRunInvalidOperationFaultFault", Name="InvalidOperationFault", Namespace="http://schemas.datacontract.org/2004/07/BrokerInterface")]
        bool FinishRun(string RunId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IBrokerRunProvider/FinishRun", ReplyAction="http://tempuri.org/IBrokerRunProvider/FinishRunResponse")]
        System.IAsyncResult BeginFinishRun(string RunId, System.AsyncCallback callback, object asyncState);
        
        bool EndFinishRun(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBrokerRunProvider/HeartbeatRun", ReplyAction="http://tempuri.org/IBrokerRunProvider/HeartbeatRunResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(BrokerInterface.InvalidOperationFault), Action="http://tempuri.org/IBrokerRunProvider/HeartbeatRunInvalidOperationFaultFault", Name="InvalidOperationFault", Namespace="http://schemas.datacontract.org/2004/07/BrokerInterface")]
        [System.ServiceModel.FaultContractAttribute(typeof(BrokerInterface.InvalidDataFault), Action="http://tempuri.org/IBrokerRunProvider/HeartbeatRunInvalidDataFaultFault", Name="InvalidDataFault", Namespace="http://schemas.datacontract.org/2004/07/BrokerInterface")]
        void HeartbeatRun(string RunId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IBrokerRunProvider/HeartbeatRun", ReplyAction="http://tempuri.org/IBrokerRunProvider/HeartbeatRunResponse")]
        System.IAsyncResult BeginHeartbeatRun(string RunId, System.AsyncCallback callback, object asyncState);
        
        void EndHeartbeatRun(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBrokerRunProvider/GetHeartbeatInterval", ReplyAction="http://tempuri.org/IBrokerRunProvider/GetHeartbeatIntervalResponse")]
        int GetHeartbeatInterval();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IBrokerRunProvider/GetHeartbeatInterval", ReplyAction="http://tempuri.org/IBrokerRunProvider/GetHeartbeatIntervalResponse")]
        System.IAsyncResult BeginGetHeartbeatInterval(System.AsyncCallback callback, object asyncState);
        
        int EndGetHeartbeatInterval(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBrokerRunProvider/UpdateUserDb", ReplyAction="http://tempuri.org/IBrokerRunProvider/UpdateUserDbResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(BrokerInterface.InvalidDataFault), Action="http://tempuri.org/IBrokerRunProvider/UpdateUserDbInvalidDataFaultFault", Name="InvalidDataFault", Namespace="http://schemas.datacontract.org/2004/07/BrokerInterface")]
        void UpdateUserDb(string UserDbId, BrokerInterface.UserType[] Users);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IBrokerRunProvider/UpdateUserDb", ReplyAction="http://tempuri.org/IBrokerRunProvider/UpdateUserDbResponse")]
        System.IAsyncResult BeginUpdateUserDb(string UserDbId, BrokerInterface.UserType[] Users, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateUserDb(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBrokerRunProvider/RemoveUserDb", ReplyAction="http://tempuri.org/IBrokerRunProvider/RemoveUserDbResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(BrokerInterface.InvalidDataFault), Action="http://tempuri.org/IBrokerRunProvider/RemoveUserDbInvalidDataFaultFault", Name="InvalidDataFault", Namespace="http://schemas.datacontract.org/2004/07/BrokerInterface")]
        void RemoveUserDb(string UserDbId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IBrokerRunProvider/RemoveUserDb", ReplyAction="http://tempuri.org/IBrokerRunProvider/RemoveUserDbResponse")]
        System.IAsyncResult BeginRemoveUserDb(string UserDbId, System.AsyncCallback callback, object asyncState);
        
        void EndRemoveUserDb(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBrokerRunProvider/UpdateSystemInformation", ReplyAction="http://tempuri.org/IBrokerRunProvider/UpdateSystemInformationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(BrokerInterface.InvalidDataFault), Action="http://tempuri.org/IBrokerRunProvider/UpdateSystemInformationInvalidDataFaultFault" +
                "", Name="InvalidDataFault", Namespace="http://schemas.datacontract.org/2004/07/BrokerInterface")]
        void UpdateSystemInformation(BrokerInterface.HostPCType HostPc);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IBrokerRunProvider/UpdateSystemInformation", ReplyAction="http://tempuri.org/IBrokerRunProvider/UpdateSystemInformationResponse")]
        System.IAsyncResult BeginUpdateSystemInformation(BrokerInterface.HostPCType HostPc, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateSystemInformation(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBrokerRunProvider/RemoveSystemInformation", ReplyAction="http://tempuri.org/IBrokerRunProvider/RemoveSystemInformationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(BrokerInterface.InvalidDataFault), Action="http://tempuri.org/IBrokerRunProvider/RemoveSystemInformationInvalidDataFaultFault" +
                "", Name="InvalidDataFault", Namespace="http://schemas.datacontract.org/2004/07/BrokerInterface")]
        void RemoveSystemInformation(string HostId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IBrokerRunProvider/RemoveSystemInformation", ReplyAction="http://tempuri.org/IBrokerRunProvider/RemoveSystemInformationResponse")]
        System.IAsyncResult BeginRemoveSystemInformation(string HostId, System.AsyncCallback callback, object asyncState);
        
        void EndRemoveSystemInformation(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBrokerRunProvider/GetAllRunIds", ReplyAction="http://tempuri.org/IBrokerRunProvider/GetAllRunIdsResponse")]
        string[] GetAllRunIds();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IBrokerRunProvider/GetAllRunIds", ReplyAction="http://tempuri.org/IBrokerRunProvider/GetAllRunIdsResponse")]
        System.IAsyncResult BeginGetAllRunIds(System.AsyncCallback callback, object asyncState);
        
        string[] EndGetAllRunIds(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBrokerRunProvider/GetRun", ReplyAction="http://tempuri.org/IBrokerRunProvider/GetRunResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(BrokerInterface.InvalidDataFault), Action="http://tempuri.org/IBrokerRunProvider/GetRunInvalidDataFaultFault", Name="InvalidDataFault", Namespace="http://schemas.datacontract.org/2004/07/BrokerInterface")]
        BrokerInterface.InstrumentRunType GetRun(string RunId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IBrokerRunProvider/GetRun", ReplyAction="http://tempuri.org/IBrokerRunProvider/GetRunResponse")]
        System.IAsyncResult BeginGetRun(string RunId, System.AsyncCallback callback, object asyncState);
        
        BrokerInterface.InstrumentRunType EndGetRun(System.IAsyncResult result);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="IBrokerService")]
    public interface IBrokerService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBrokerService/Ping", ReplyAction="http://tempuri.org/IBrokerService/PingResponse")]
        string Ping();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IBrokerService/Ping", ReplyAction="http://tempuri.org/IBrokerService/PingResponse")]
        System.IAsyncResult BeginPing(System.AsyncCallback callback, object asyncState);
        
        string EndPing(System.IAsyncResult result);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="IBrokerWatcher")]
    public interface IBrokerWatcher {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBrokerWatcher/OpenSession", ReplyAction="http://tempuri.org/IBrokerWatcher/OpenSessionResponse")]
        int OpenSession(string HostName, string HostAddress, string User);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IBrokerWatcher/OpenSession", ReplyAction="http://tempuri.org/IBrokerWatcher/OpenSessionResponse")]
        System.IAsyncResult BeginOpenSession(string HostName, string HostAddress, string User, System.AsyncCallback callback, object asyncState);
        
        int EndOpenSession(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBrokerWatcher/TestSession", ReplyAction="http://tempuri.org/IBrokerWatcher/TestSessionResponse")]
        bool TestSession(int SessionId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IBrokerWatcher/TestSession", ReplyAction="http://tempuri.org/IBrokerWatcher/TestSessionResponse")]
        System.IAsyncResult BeginTestSession(int SessionId, System.AsyncCallback callback, object asyncState);
        
        bool EndTestSession(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBrokerWatcher/CloseSession", ReplyAction="http://tempuri.org/IBrokerWatcher/CloseSessionResponse")]
        bool CloseSession(int SessionId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IBrokerWatcher/CloseSession", ReplyAction="http://tempuri.org/IBrokerWatcher/CloseSessionResponse")]
        System.IAsyncResult BeginCloseSession(int SessionId, System.AsyncCallback callback, object asyncState);
        
        bool EndCloseSession(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBrokerWatcher/TestCredential", ReplyAction="http://tempuri.org/IBrokerWatcher/TestCredentialResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(BrokerInterface.InvalidDataFault), Action="http://tempuri.org/IBrokerWatcher/TestCredentialInvalidDataFaultFault", Name="InvalidDataFault", Namespace="http://schemas.datacontract.org/2004/07/BrokerInterface")]
        bool TestCredential(string UserDbId, string UserId, string PasswordHash);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IBrokerWatcher/TestCredential", ReplyAction="http://tempuri.org/IBrokerWatcher/TestCredentialResponse")]
        System.IAsyncResult BeginTestCredential(string UserDbId, string UserId, string PasswordHash, System.AsyncCallback callback, object asyncState);
        
        bool EndTestCredential(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBrokerWatcher/GetSalt", ReplyAction="http://tempuri.org/IBrokerWatcher/GetSaltResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(BrokerInterface.InvalidDataFault), Action="http://tempuri.org/IBrokerWatcher/GetSaltInvalidDataFaultFault", Name="InvalidDataFault", Namespace="http://schemas.datacontract.org/2004/07/BrokerInterface")]
        string GetSalt(int SessionId, string UserDbId, string UserId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IBrokerWatcher/GetSalt", ReplyAction="http://tempuri.org/IBrokerWatcher/GetSaltResponse")]
        System.IAsyncResult BeginGetSalt(int SessionId, string UserDbId, string UserId, System.AsyncCallback callback, object asyncState);
        
        string EndGetSalt(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBrokerWatcher/Login", ReplyAction="http://tempuri.org/IBrokerWatcher/LoginResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(BrokerInterface.InvalidDataFault), Action="http://tempuri.org/IBrokerWatcher/LoginInvalidDataFaultFault", Name="InvalidDataFault", Namespace="http://schemas.datacontract.org/2004/07/BrokerInterface")]
        bool Login(int SessionId, string UserDbId, string UserId, string PasswordHash);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IBrokerWatcher/Login", ReplyAction="http://tempuri.org/IBrokerWatcher/LoginResponse")]
        System.IAsyncResult BeginLogin(int SessionId, string UserDbId, string UserId, string PasswordHash, System.AsyncCallback callback, object asyncState);
        
        bool EndLogin(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBrokerWatcher/Logout", ReplyAction="http://tempuri.org/IBrokerWatcher/LogoutResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(BrokerInterface.InvalidDataFault), Action="http://tempuri.org/IBrokerWatcher/LogoutInvalidDataFaultFault", Name="InvalidDataFault", Namespace="http://schemas.datacontract.org/2004/07/BrokerInterface")]
        bool Logout(int SessionId, string UserDbId, string UserId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IBrokerWatcher/Logout", ReplyAction="http://tempuri.org/IBrokerWatcher/LogoutResponse")]
        System.IAsyncResult BeginLogout(int SessionId, string UserDbId, string UserId, System.AsyncCallback callback, object asyncState);
        
        bool EndLogout(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBrokerWatcher/GetRunCount", ReplyAction="http://tempuri.org/IBrokerWatcher/GetRunCountResponse")]
        int GetRunCount(int SessionId, string UserName, string Password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IBrokerWatcher/GetRunCount", ReplyAction="http://tempuri.org/IBrokerWatcher/GetRunCountResponse")]
        System.IAsyncResult BeginGetRunCount(int SessionId, string UserName, string Password, System.AsyncCallback callback, object asyncState);
        
        int EndGetRunCount(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBrokerWatcher/GetRunIds", ReplyAction="http://tempuri.org/IBrokerWatcher/GetRunIdsResponse")]
        string[] GetRunIds(int SessionId, string UserName, string Password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IBrokerWatcher/GetRunIds", ReplyAction="http://tempuri.org/IBrokerWatcher/GetRunIdsResponse")]
        System.IAsyncResult BeginGetRunIds(int SessionId, string UserName, string Password, System.AsyncCallback callback, object asyncState);
        
        string[] EndGetRunIds(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBrokerWatcher/GetRunDetails", ReplyAction="http://tempuri.org/IBrokerWatcher/GetRunDetailsResponse")]
        BrokerInterface.InstrumentRunType GetRunDetails(int SessionId, string UserName, string Password, string RunId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IBrokerWatcher/GetRunDetails", ReplyAction="http://tempuri.org/IBrokerWatcher/GetRunDetailsResponse")]
        System.IAsyncResult BeginGetRunDetails(int SessionId, string UserName, string Password, string RunId, System.AsyncCallback callback, object asyncState);
        
        BrokerInterface.InstrumentRunType EndGetRunDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBrokerWatcher/GetAllRunEvents", ReplyAction="http://tempuri.org/IBrokerWatcher/GetAllRunEventsResponse")]
        BrokerInterface.RunEventType[] GetAllRunEvents(int SessionId, string UserName, string Password, string RunId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IBrokerWatcher/GetAllRunEvents", ReplyAction="http://tempuri.org/IBrokerWatcher/GetAllRunEventsResponse")]
        System.IAsyncResult BeginGetAllRunEvents(int SessionId, string UserName, string Password, string RunId, System.AsyncCallback callback, object asyncState);
        
        BrokerInterface.RunEventType[] EndGetAllRunEvents(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBrokerWatcher/GetNewRunEvents", ReplyAction="http://tempuri.org/IBrokerWatcher/GetNewRunEventsResponse")]
        BrokerInterface.RunEventType[] GetNewRunEvents(int SessionId, string UserName, string Password, string RunId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IBrokerWatcher/GetNewRunEvents", ReplyAction="http://tempuri.org/IBrokerWatcher/GetNewRunEventsResponse")]
        System.IAsyncResult BeginGetNewRunEvents(int SessionId, string UserName, string Password, string RunId, System.AsyncCallback callback, object asyncState);
        
        BrokerInterface.RunEventType[] EndGetNewRunEvents(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBrokerWatcher/UnsubscribeFromRun", ReplyAction="http://tempuri.org/IBrokerWatcher/UnsubscribeFromRunResponse")]
        bool UnsubscribeFromRun(int SessionId, string UserName, string Password, string RunId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IBrokerWatcher/UnsubscribeFromRun", ReplyAction="http://tempuri.org/IBrokerWatcher/UnsubscribeFromRunResponse")]
        System.IAsyncResult BeginUnsubscribeFromRun(int SessionId, string UserName, string Password, string RunId, System.AsyncCallback callback, object asyncState);
        
        bool EndUnsubscribeFromRun(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBrokerWatcher/GetHost", ReplyAction="http://tempuri.org/IBrokerWatcher/GetHostResponse")]
        BrokerInterface.HostInfoType GetHost(string HostId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IBrokerWatcher/GetHost", ReplyAction="http://tempuri.org/IBrokerWatcher/GetHostResponse")]
        System.IAsyncResult BeginGetHost(string HostId, System.AsyncCallback callback, object asyncState);
        
        BrokerInterface.HostInfoType EndGetHost(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBrokerWatcher/GetHostsForUserId", ReplyAction="http://tempuri.org/IBrokerWatcher/GetHostsForUserIdResponse")]
        BrokerInterface.HostInfoType[] GetHostsForUserId(string UserId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IBrokerWatcher/GetHostsForUserId", ReplyAction="http://tempuri.org/IBrokerWatcher/GetHostsForUserIdResponse")]
        System.IAsyncResult BeginGetHostsForUserId(string UserId, System.AsyncCallback callback, object asyncState);
        
        BrokerInterface.HostInfoType[] EndGetHostsForUserId(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBrokerWatcher/GetHostsForUserDbAndUser", ReplyAction="http://tempuri.org/IBrokerWatcher/GetHostsForUserDbAndUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(BrokerInterface.InvalidDataFault), Action="http://tempuri.org/IBrokerWatcher/GetHostsForUserDbAndUserInvalidDataFaultFault", Name="InvalidDataFault", Namespace="http://schemas.datacontract.org/2004/07/BrokerInterface")]
        BrokerInterface.HostInfoType[] GetHostsForUserDbAndUser(string UserDbId, string UserId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IBrokerWatcher/GetHostsForUserDbAndUser", ReplyAction="http://tempuri.org/IBrokerWatcher/GetHostsForUserDbAndUserResponse")]
        System.IAsyncResult BeginGetHostsForUserDbAndUser(string UserDbId, string UserId, System.AsyncCallback callback, object asyncState);
        
        BrokerInterface.HostInfoType[] EndGetHostsForUserDbAndUser(System.IAsyncResult result);
    }
}

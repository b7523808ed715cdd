namespace Ralsatra.ApplicationFramework.WcfClient.Service {
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using BrokerInterface;
    using Ralsatra.Garrilio.InstrumentInterface.Bvbroker;
    
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class BrokerWatcherClient : ClientBase<IBrokerWatcher>, IBrokerWatcher {
        
        public BrokerWatcherClient() {
        }
        
        public BrokerWatcherClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public BrokerWatcherClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BrokerWatcherClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BrokerWatcherClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public int OpenSession(string HostName, string HostAddress, string User) {
            return base.Channel.OpenSession(HostName, HostAddress, User);
        }
        
        public System.IAsyncResult BeginOpenSession(string HostName, string HostAddress, string User, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginOpenSession(HostName, HostAddress, User, callback, asyncState);
        }
        
        public int EndOpenSession(System.IAsyncResult result) {
            return base.Channel.EndOpenSession(result);
        }
        
        public bool TestSession(int SessionId) {
            return base.Channel.TestSession(SessionId);
        }
        
        public System.IAsyncResult BeginTestSession(int SessionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTestSession(SessionId, callback, asyncState);
        }
        
        public bool EndTestSession(System.IAsyncResult result) {
            return base.Channel.EndTestSession(result);
        }
        
        public bool CloseSession(int SessionId) {
            return base.Channel.CloseSession(SessionId);
        }
        
        public System.IAsyncResult BeginCloseSession(int SessionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCloseSession(SessionId, callback, asyncState);
        }
        
        public bool EndCloseSession(System.IAsyncResult result) {
            return base.Channel.EndCloseSession(result);
        }
        
        public bool TestCredential(string UserDbId, string UserId, string PasswordHash) {
            return base.Channel.TestCredential(UserDbId, UserId, PasswordHash);
        }
        
        public System.IAsyncResult BeginTestCredential(string UserDbId, string UserId, string PasswordHash, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTestCredential(UserDbId, UserId, PasswordHash, callback, asyncState);
        }
        
        public bool EndTestCredential(System.IAsyncResult result) {
            return base.Channel.EndTestCredential(result);
        }
        
        public string GetSalt(int SessionId, string UserDbId, string UserId) {
            return base.Channel.GetSalt(SessionId, UserDbId, UserId);
        }
        
        public System.IAsyncResult BeginGetSalt(int SessionId, string UserDbId, string UserId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSalt(SessionId, UserDbId, UserId, callback, asyncState);
        }
        
        public string EndGetSalt(System.IAsyncResult result) {
            return base.Channel.EndGetSalt(result);
        }
        
        public bool Login(int SessionId, string UserDbId, string UserId, string PasswordHash) {
            return base.Channel.Login(SessionId, UserDbId, UserId, PasswordHash);
        }
        
        public System.IAsyncResult BeginLogin(int SessionId, string UserDbId, string UserId, string PasswordHash, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogin(SessionId, UserDbId, UserId, PasswordHash, callback, asyncState);
        }
        
        public bool EndLogin(System.IAsyncResult result) {
            return base.Channel.EndLogin(result);
        }
        
        public bool Logout(int SessionId, string UserDbId, string UserId) {
            return base.Channel.Logout(SessionId, UserDbId, UserId);
        }
        
        public System.IAsyncResult BeginLogout(int SessionId, string UserDbId, string UserId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogout(SessionId, UserDbId, UserId, callback, asyncState);
        }
        
        public bool EndLogout(System.IAsyncResult result) {
            return base.Channel.EndLogout(result);
        }
        
        public int GetRunCount(int SessionId, string UserName, string Password) {
            return base.Channel.GetRunCount(SessionId, UserName, Password);
        }
        
        public System.IAsyncResult BeginGetRunCount(int SessionId, string UserName, string Password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRunCount(SessionId, UserName, Password, callback, asyncState);
        }
        
        public int EndGetRunCount(System.IAsyncResult result) {
            return base.Channel.EndGetRunCount(result);
        }
        
        public string[] GetRunIds(int SessionId, string UserName, string Password) {
            return base.Channel.GetRunIds(SessionId, UserName, Password);
        }
        
        public System.IAsyncResult BeginGetRunIds(int SessionId, string UserName, string Password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRunIds(SessionId, UserName, Password, callback, asyncState);
        }
        
        public string[] EndGetRunIds(System.IAsyncResult result) {
            return base.Channel.EndGetRunIds(result);
        }
        
        public BrokerInterface.InstrumentRunType GetRunDetails(int SessionId, string UserName, string Password, string RunId) {
            return base.Channel.GetRunDetails(SessionId, UserName, Password, RunId);
        }
        
        public System.IAsyncResult BeginGetRunDetails(int SessionId, string UserName, string Password, string RunId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRunDetails(SessionId, UserName, Password, RunId, callback, asyncState);
        }
        
        public BrokerInterface.InstrumentRunType EndGetRunDetails(System.IAsyncResult result) {
            return base.Channel.EndGetRunDetails(result);
        }
        
        public BrokerInterface.RunEventType[] GetAllRunEvents(int SessionId, string UserName, string Password, string RunId) {
            return base.Channel.GetAllRunEvents(SessionId, UserName, Password, RunId);
        }
        
        public System.IAsyncResult BeginGetAllRunEvents(int SessionId, string UserName, string Password, string RunId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllRunEvents(SessionId, UserName, Password, RunId, callback, asyncState);
        }
        
        public BrokerInterface.RunEventType[] EndGetAllRunEvents(System.IAsyncResult result) {
            return base.Channel.EndGetAllRunEvents(result);
        }
        
        public BrokerInterface.RunEventType[] GetNewRunEvents(int SessionId, string UserName, string Password, string RunId) {
            return base.Channel.GetNewRunEvents(SessionId, UserName, Password, RunId);
        }
        
        public System.IAsyncResult BeginGetNewRunEvents(int SessionId, string UserName, string Password, string RunId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetNewRunEvents(SessionId, UserName, Password, RunId, callback, asyncState);
        }
        
        public BrokerInterface.RunEventType[] EndGetNewRunEvents(System.IAsyncResult result) {
            return base.Channel.EndGetNewRunEvents(result);
        }
        
        public bool UnsubscribeFromRun(int SessionId, string UserName, string Password, string RunId) {
            return base.Channel.UnsubscribeFromRun(SessionId, UserName, Password, RunId);
        }
        
        public System.IAsyncResult BeginUnsubscribeFromRun(int SessionId, string UserName, string Password, string RunId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUnsubscribeFromRun(SessionId, UserName, Password, RunId, callback, asyncState);
        }
        
        public bool EndUnsubscribeFromRun(System.IAsyncResult result) {
            return base.Channel.EndUnsubscribeFromRun(result);
        }
        
        public BrokerInterface.HostInfoType GetHost(string HostId) {
            return base.Channel.GetHost(HostId);
        }
        
        public System.IAsyncResult BeginGetHost(string HostId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHost(HostId, callback, asyncState);
        }
        
        public BrokerInterface.HostInfoType EndGetHost(System.IAsyncResult result) {
            return base.Channel.EndGetHost(result);
        }
        
        public BrokerInterface.HostInfoType[] GetHostsForUserId(string UserId) {
            return base.Channel.GetHostsForUserId(UserId);
        }
        
        public System.IAsyncResult BeginGetHostsForUserId(string UserId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHostsForUserId(UserId, callback, asyncState);
        }
        
        public BrokerInterface.HostInfoType[] EndGetHostsForUserId(System.IAsyncResult result) {
            return base.Channel.EndGetHostsForUserId(result);
        }
        
        public BrokerInterface.HostInfoType[] GetHostsForUserDbAndUser(string UserDbId, string UserId) {
            return base.Channel.GetHostsForUserDbAndUser(UserDbId, UserId);
        }
        
        public System.IAsyncResult BeginGetHostsForUserDbAndUser(string UserDbId, string UserId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHostsForUserDbAndUser(UserDbId, UserId, callback, asyncState);
        }
        
        public BrokerInterface.HostInfoType[] EndGetHostsForUserDbAndUser(System.IAsyncResult result) {
            return base.Channel.EndGetHostsForUserDbAndUser(result);
        }
    }
}

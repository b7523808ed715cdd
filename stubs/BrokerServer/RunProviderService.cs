// Stand-in for the broker server: holds the runs, events, user databases and hosts it is sent, in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using BrokerInterface;

namespace BrokerServer
{
    /// <summary>
    /// The run provider: one instance holds everything reported to it.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public class RunProviderService : IRunProviderService
    {
        private readonly Dictionary<string, InstrumentRunType> runs = new Dictionary<string, InstrumentRunType>();
        private readonly Dictionary<string, List<RunEventType>> events = new Dictionary<string, List<RunEventType>>();
        private readonly Dictionary<string, DateTime> heartbeats = new Dictionary<string, DateTime>();

        /// <summary>
        /// Initializes a new instance of the <see cref="RunProviderService"/> class.
        /// </summary>
        /// <param name="heartbeatInterval">The heartbeat interval in seconds the broker asks for.</param>
        public RunProviderService(int heartbeatInterval)
        {
            this.HeartbeatInterval = heartbeatInterval;
            this.UserDatabases = new Dictionary<string, UserType[]>();
            this.Hosts = new Dictionary<string, HostPCType>();
        }

        /// <summary>Gets the heartbeat interval in seconds.</summary>
        public int HeartbeatInterval { get; private set; }

        /// <summary>Gets the user databases by id.</summary>
        public Dictionary<string, UserType[]> UserDatabases { get; private set; }

        /// <summary>Gets the hosts by id.</summary>
        public Dictionary<string, HostPCType> Hosts { get; private set; }

        /// <summary>Gets the events of a run.</summary>
        public IList<RunEventType> GetEvents(string runId)
        {
            List<RunEventType> list;
            return this.events.TryGetValue(runId, out list) ? list.ToList() : new List<RunEventType>();
        }

        /// <inheritdoc/>
        public bool AddRun(InstrumentRunType NewRun, string UserDbId, string[] ObserverIds)
        {
            if (NewRun == null || string.IsNullOrEmpty(NewRun.RunId))
            {
                throw new FaultException<InvalidDataFault>(new InvalidDataFault { Message = "A run needs an id." });
            }

            if (this.runs.ContainsKey(NewRun.RunId))
            {
                return false;
            }

            this.runs.Add(NewRun.RunId, NewRun);
            this.events.Add(NewRun.RunId, new List<RunEventType>());
            this.heartbeats[NewRun.RunId] = DateTime.Now;
            return true;
        }

        /// <inheritdoc/>
        public bool AddEvent(string RunId, RunEventType Event)
        {
            InstrumentRunType run;
            if (!this.runs.TryGetValue(RunId ?? string.Empty, out run))
            {
                return false;
            }

            if (run.State == RunStateType.Finished || run.State == RunStateType.Stopped)
            {
                throw new FaultException<InvalidOperationFault>(new InvalidOperationFault { Message = "The run is over." });
            }

            this.events[RunId].Add(Event);
            run.State = Event.State;
            return true;
        }

        /// <inheritdoc/>
        public bool FinishRun(string RunId)
        {
            InstrumentRunType run;
            if (!this.runs.TryGetValue(RunId ?? string.Empty, out run))
            {
                return false;
            }

            if (run.State != RunStateType.Stopped && run.State != RunStateType.Error)
            {
                run.State = RunStateType.Finished;
            }

            return true;
        }

        /// <inheritdoc/>
        public void HeartbeatRun(string RunId)
        {
            if (!this.runs.ContainsKey(RunId ?? string.Empty))
            {
                throw new FaultException<InvalidDataFault>(new InvalidDataFault { Message = "No run " + RunId + "." });
            }

            this.heartbeats[RunId] = DateTime.Now;
        }

        /// <inheritdoc/>
        public int GetHeartbeatInterval()
        {
            return this.HeartbeatInterval;
        }

        /// <inheritdoc/>
        public void UpdateUserDb(string UserDbId, UserType[] Users)
        {
            this.UserDatabases[UserDbId] = Users ?? new UserType[0];
        }

        /// <inheritdoc/>
        public void RemoveUserDb(string UserDbId)
        {
            this.UserDatabases.Remove(UserDbId);
        }

        /// <inheritdoc/>
        public void UpdateSystemInformation(HostPCType HostPc)
        {
            if (HostPc == null || string.IsNullOrEmpty(HostPc.HostId))
            {
                throw new FaultException<InvalidDataFault>(new InvalidDataFault { Message = "A host needs an id." });
            }

            this.Hosts[HostPc.HostId] = HostPc;
        }

        /// <inheritdoc/>
        public void RemoveSystemInformation(string HostId)
        {
            this.Hosts.Remove(HostId);
        }

        /// <inheritdoc/>
        public string[] GetAllRunIds()
        {
            return this.runs.Keys.ToArray();
        }

        /// <inheritdoc/>
        public InstrumentRunType GetRun(string RunId)
        {
            InstrumentRunType run;
            if (!this.runs.TryGetValue(RunId ?? string.Empty, out run))
            {
                throw new FaultException<InvalidDataFault>(new InvalidDataFault { Message = "No run " + RunId + "." });
            }

            return run;
        }
    }
}

/*
 * One ClientSession object plays every client-side service the modules ask for: session and
 * connection events, users and rights, proofing text, thread options, clock, document requests and
 * quick-launch templates. Tests fill its public collections and properties, then call Connect or
 * ChangeRights to make view models react. GetService answers with the session itself, then Host,
 * then Services. RequestDocument only records the request and returns RequestDone's task, so the
 * test decides when and how a request finishes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Practices.Prism.PubSubEvents;
using TalraLio.Client.API;
using TalraLio.Client.API.Comms.Session;
using TalraLio.Client.API.Model;
using TalraLio.Client.API.Services.Interfaces;
using TalraLio.Client.Common.Infrastructure.Helpers;
using TalraLio.Client.Module.Create.Interfaces;
using TalraLio.Client.Module.Proofing.ViewModel;
using TalraLio.Core.Wrappers;
using TalraLio.Produce.Create.API.Document;
using TalraLio.Produce.Create.API.QuickLaunch;
using TalraLio.Tests.AddIns;

namespace TalraLio.Tests.Modules
{
    /// <summary>
    /// The client application's side of the modules: its session with the user, rights and
    /// settings services, the document service and the other parts it hands in.
    /// </summary>
    internal class ClientSession : ISession, IUserService, IUserRightService, IProofingViewModel, IThreadOptionProvider,
        IDelayDataProvider, IDateTimeWrapper, IDocumentService, IQuickLaunchClient
    {
        public ClientServices Services { get; } = new ClientServices();
        public SessionInfo SessionInfo { get; } = new SessionInfo();
        /// <summary>
        /// UserHasRight and UserHasSubsetOfRights read only this set.
        /// </summary>
        public HashSet<Guid> Rights { get; } = new HashSet<Guid>();
        /// <summary>
        /// These are the only users GetUser can find; any other guid throws ApiException.
        /// </summary>
        public Dictionary<Guid, User> Users { get; } = new Dictionary<Guid, User>();
        public User CurrentUser { get; set; } = new User
        {
            UserGuid = Guid.NewGuid(), DisplayName = "Sam Typist", FirstName = "Sam", LastName = "Typist",
            UserEmails = { "sam@example.org", "sam.t@example.org" }
        };
        public List<IDocumentRequest> Requests { get; } = new List<IDocumentRequest>();
        /// <summary>
        /// Every request gets this same task until a test replaces it. Once the task completes,
        /// every later request completes at once.
        /// </summary>
        public TaskCompletionSource<bool> RequestDone { get; set; } = new TaskCompletionSource<bool>();
        public List<IQuickLaunchEntry> Global { get; } = new List<IQuickLaunchEntry>();
        public List<IQuickLaunchEntry> Personal { get; } = new List<IQuickLaunchEntry>();
        public string ProofText { get; set; }

        public event EventHandler<ConnectionStatusChangedArgs> ConnectionStatusChanged;
        public event Action<object> RightsModified;

        /// <summary>
        /// More of the client's services, asked for before Services.
        /// </summary>
        public object Host { get; set; }

        /// <summary>
        /// The session's own interfaces win and Host is asked next. Anything else is cast from
        /// Services, which throws InvalidCastException when Services is not a T.
        /// </summary>
        public T GetService<T>() => (T)(this is T ? this : Host is T ? Host : (object)Services);
        /// <summary>
        /// The null-conditional invoke makes a call with no subscriber do nothing.
        /// </summary>
        public void Connect(ConnectionStatus status) => ConnectionStatusChanged?.Invoke(this, new ConnectionStatusChangedArgs(status));
        public void ChangeRights() => RightsModified?.Invoke(this);
        public bool UserHasRight(Guid right) => Rights.Contains(right);
        public User GetCurrentUser(bool refresh = false) => CurrentUser;
        public User GetUser(Guid userId) => Users.TryGetValue(userId, out var user) ? user : throw new ApiException("No such user.");
        public User GetUser(Guid userId, bool refresh) => GetUser(userId);
        /// <summary>
        /// An empty set of rights gives true, because All is true for an empty sequence.
        /// </summary>
        public bool UserHasSubsetOfRights(IEnumerable<Guid> rights) => rights.All(UserHasRight);

        /// <summary>
        /// PublisherThread makes Prism run subscribers on the publishing thread during Publish, so
        /// assertions can follow a Publish directly.
        /// </summary>
        public ThreadOption UserInterface { get; set; } = ThreadOption.PublisherThread;
        public ThreadOption Publisher => ThreadOption.PublisherThread;
        /// <summary>
        /// A zero delay lets delayed work run without waiting.
        /// </summary>
        public int Delay => 0;
        public DateTime Now => DateTime.Now;
        public DateTime Today => DateTime.Today;
        public DateTime UtcNow => DateTime.UtcNow;
        /// <summary>
        /// A fixed one-hour shift in each direction means the two conversions undo each other. Test
        /// times do not depend on the machine's time zone: stored hour 8 reads as 9.
        /// </summary>
        public DateTime ToLocalTime(DateTime dateTime) => dateTime.AddHours(1);
        public DateTime ToUniversalTime(DateTime dateTime) => dateTime.AddHours(-1);

        public Task<bool> RequestDocument(IDocumentRequest documentRequest)
        {
            Requests.Add(documentRequest);
            return RequestDone.Task;
        }

        public IEnumerable<IQuickLaunchEntry> GetGlobalEntries() => Global;
        public IEnumerable<IQuickLaunchEntry> GetPersonalEntries() => Personal;
        /// <summary>
        /// Only the global and personal reads are backed. Every other quick-launch call throws
        /// NotSupportedException, so any use of them shows up as a test failure.
        /// </summary>
        public IEnumerable<IQuickLaunchEntry> GetAllEntries() => throw new NotSupportedException();
        public void AddEntry(IQuickLaunchEntry newEntry) => throw new NotSupportedException();
        public void RemoveEntry(string id) => throw new NotSupportedException();
        public void UpdateEntry(IQuickLaunchEntry entry) => throw new NotSupportedException();
        public IQuickLaunchEntry GetEntry(string id) => throw new NotSupportedException();
    }
}

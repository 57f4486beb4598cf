/*
 * Test support for the WCF tests. Loopback helpers pick a free local port, open ServiceHost
 * instances over basic HTTP or unsecured net.tcp, write matching client config XML, and reset the
 * shared ServiceFactory2. The test services behave in three ways: one records the transport of
 * each call, one echoes session messages back through a duplex callback, and one throws typed
 * errors under the generic error handler attribute. SessionCallback queues callback results so the
 * test thread can read them with a timeout. RecordingProvider wraps the real
 * ChannelFactoryProvider and logs each non-duplex factory it builds, each token channel request
 * and each dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using IPAddress = System.Net.IPAddress;
using IPEndPoint = System.Net.IPEndPoint;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Description;
using TalraLio.Core;
using TalraLio.Core.Credentials;
using TalraLio.WcfComms.Common.Interfaces;
using TalraLio.WcfServices;
using TalraLio.WcfServices.ChannelFactories;
using TalraLio.WcfServices.Common.Extensibility;

namespace TalraLio.Tests.Wcf
{
    using ServiceEndpoint = TalraLio.WcfServices.ServiceEndpoint;

    /// <summary>Loopback hosts and client config files for the WCF tests.</summary>
    internal static class Loopback
    {
        /// <summary>
        /// Binding to port 0 makes the OS assign an ephemeral port; the listener is stopped so the
        /// caller can bind that port itself.
        /// </summary>
        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Each call asks for a new port, so keep the returned address and pass the same string to
        /// both Open and WriteClientConfig.
        /// </summary>
        public static string Tcp(string path) => $"net.tcp://127.0.0.1:{FreePort()}/{path}";

        public static string Http(string path) => $"http://127.0.0.1:{FreePort()}/{path}";

        /// <summary>
        /// SecurityMode.None matches the "plain" netTcpBinding that WriteClientConfig writes with
        /// security mode None, so host and client agree.
        /// </summary>
        public static NetTcpBinding TcpBinding() => new NetTcpBinding(SecurityMode.None);

        /// <summary>Opens a host for the service on the given endpoints (http:// or net.tcp://).</summary>
        public static ServiceHost Open(object singletonOrType, Type contract, params string[] addresses)
        {
            // A Type gives a host that creates instances by its InstanceContextMode; an object
            // gives a singleton host, which WCF only accepts when the class uses
            // InstanceContextMode.Single, as TestUtilitiesService does.
            var host = singletonOrType is Type type ? new ServiceHost(type) : new ServiceHost(singletonOrType);
            // .NET adds every IServiceBehavior attribute of the service class to the host; Mono's
            // ServiceHost adds only [ServiceBehavior], so the others are added here as .NET would.
            foreach (IServiceBehavior behavior in host.Description.ServiceType.GetCustomAttributes(typeof(IServiceBehavior), true))
            {
                // Contains checks by behavior type, so an attribute the host already added, such
                // as ServiceBehavior, is not added a second time; the behaviors collection is
                // keyed by type and rejects duplicates.
                if (!host.Description.Behaviors.Contains(behavior.GetType())) host.Description.Behaviors.Add(behavior);
            }
            foreach (var address in addresses)
            {
                if (address.StartsWith("http")) host.AddServiceEndpoint(contract, new BasicHttpBinding(), address);
                else host.AddServiceEndpoint(contract, TcpBinding(), address);
            }
            // Opened only after all endpoints and behaviors are in place, since the description
            // cannot be changed once the host is open.
            host.Open();
            return host;
        }

        /// <summary>Writes a client config: each entry is (endpoint name, contract, address).</summary>
        public static string WriteClientConfig(string path, string commsType, params (string name, Type contract, string address)[] endpoints)
        {
            var client = "";
            foreach (var e in endpoints)
            {
                var binding = e.address.StartsWith("http") ? "basicHttpBinding\" bindingConfiguration=\"http" : "netTcpBinding\" bindingConfiguration=\"plain";
                client += $"<endpoint name=\"{e.name}\" address=\"{e.address}\" binding=\"{binding}\" contract=\"{e.contract.FullName}\" />";
            }
            // The CommsType appSetting and the "http" and "plain" binding names referenced by each
            // endpoint are all written in one pass, overwriting any existing file.
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration>" +
                $"<appSettings><add key=\"CommsType\" value=\"{commsType}\" /></appSettings><system.serviceModel><bindings>" +
                "<basicHttpBinding><binding name=\"http\" /></basicHttpBinding>" +
                "<netTcpBinding><binding name=\"plain\"><security mode=\"None\" /></binding></netTcpBinding>" +
                $"</bindings><client>{client}</client></system.serviceModel></configuration>");
            // Returning the path lets a caller pass TempFile(".config") through and use the result
            // inline.
            return path;
        }

        public static void Stop(ServiceHost host)
        {
            // Close waits up to two seconds; if it throws, for example on timeout or a faulted
            // host, Abort tears the host down at once so the test does not hang.
            try { host.Close(TimeSpan.FromSeconds(2)); }
            catch { host.Abort(); }
        }

        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so each call yields a new file name
        /// in the temp directory.
        /// </summary>
        public static string TempFile(string extension) => Path.Combine(Path.GetTempPath(), "talralio-" + Guid.NewGuid().ToString("N") + extension);

        /// <summary>Puts the shared ServiceFactory2 back as a new process would have it.</summary>
        public static void ResetServiceFactory2()
        {
            // Instance is shared across tests, so this clears any editor, credentials provider and
            // error handler a previous test set.
            ServiceFactory2.Instance.SetConfigEditor(null);
            ServiceFactory2.Instance.SetCredentialsProvider(null);
            ServiceFactory2.Instance.SetErrorHandler(null);
            // A fresh real provider replaces any RecordingProvider a test installed.
            ServiceFactory2.Instance.SetChannelFactoryProvider(new ChannelFactoryProvider());
        }
    }

    /// <summary>A utilities service that records the transport of each call.</summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class TestUtilitiesService : IUtilitiesService
    {
        /// <summary>
        /// ConcurrencyMode.Multiple on a single instance lets calls run at once, so writes to this
        /// list are taken under a lock on it.
        /// </summary>
        public readonly List<string> Schemes = new List<string>();

        public int GetNextIdentifier(string key)
        {
            // Records the scheme of the channel the call arrived on, "http" or "net.tcp", so a
            // test can tell which endpoint served it.
            lock (Schemes) Schemes.Add(OperationContext.Current.Channel.LocalAddress.Uri.Scheme);
            // The reply depends on the input, e.g. key "abc" returns 3, so a test can check the
            // round trip.
            return key.Length;
        }

        public string GetServiceAttribute(string serviceAttributeName)
        {
            // A FaultException reaches the client as a fault carrying this text.
            throw new FaultException("No attribute " + serviceAttributeName);
        }

        public Dictionary<int, string> GetEnvironmentAudioSettings() => throw new NotSupportedException();

        public IEnumerable<ExtendedPropertyValue> GetExtendedPropertyValues(Guid propertyGuid) => throw new NotSupportedException();
    }

    /// <summary>A session service that answers each message through the client's callback.</summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession)]
    public class TestSessionService : IBhSessionService
    {
        /// <summary>
        /// PerSession gives each client session its own instance and so its own callback.
        /// </summary>
        private IBhSessionCallback _callback;

        /// <summary>
        /// StartSession must be called first; ProcessMessage and StopSession use _callback and fail
        /// while it is null.
        /// </summary>
        public void StartSession() => _callback = OperationContext.Current.GetCallbackChannel<IBhSessionCallback>();

        /// <summary>
        /// ProcessMessage(7, 2, "&lt;a/&gt;") reaches SessionCallback as "7/2/re:&lt;a/&gt;".
        /// </summary>
        public void ProcessMessage(long messageId, int messageType, string xmlMessage) => _callback.OnResponse(messageId, messageType, "re:" + xmlMessage);

        public void StopSession() => _callback.OnConnectionClosing();

        public void PingSession() { }

        public void UploadFileChunk(Guid fileGuid, byte[] buffer, long fileSize) => throw new NotSupportedException();

        public byte[] DownloadFileChunk(Guid fileGuid, int numBytes, out long fileSize) => throw new NotSupportedException();

        public void FileTransferComplete(Guid fileGuid, FileTransferMode transferMode) { }

        public void FileTransferFailed(Guid fileGuid, FileTransferMode transferMode) { }
    }

    /// <summary>The client side of a session: collects the responses.</summary>
    public class SessionCallback : IBhSessionCallback
    {
        /// <summary>
        /// Callbacks arrive on WCF threads while the test reads, so a thread-safe blocking queue
        /// holds them.
        /// </summary>
        public readonly System.Collections.Concurrent.BlockingCollection<string> Received = new System.Collections.Concurrent.BlockingCollection<string>();

        public void OnResponse(long messageId, int messageType, string xmlMessage) => Received.Add($"{messageId}/{messageType}/{xmlMessage}");

        public void OnConnectionClosing() => Received.Add("closing");

        public void OnMessage(long messageId, string xmlMessage) { }

        public void OnUploadFile(long messageId, Guid fileGuid, string fileName) { }

        public void OnDownloadFile(long messageId, Guid fileGuid, string fileName) { }

        /// <summary>
        /// Waits up to ten seconds and returns "(nothing)" on timeout, so an assertion fails with a
        /// readable value instead of blocking.
        /// </summary>
        public string Next() => Received.TryTake(out var item, TimeSpan.FromSeconds(10)) ? item : "(nothing)";
    }

    /// <summary>A dictation service whose faults go through the generic error handler.</summary>
    [GenericErrorHandler]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession)]
    public class TestDictationService : IBhDictationService2
    {
        public void StartUpload(Guid sessionId, PlainDictationDetails task, Dictionary<string, string> customAttributes)
        {
            // Every call throws: Guid.Empty gives InvalidOperationException, any other id gives
            // ErrorCodeException with TaskLocked, so tests see how the error handler maps each
            // kind.
            if (sessionId == Guid.Empty) throw new InvalidOperationException("no session");
            throw new ErrorCodeException(BhErrorCode.TaskLocked, "task locked");
        }

        public void UploadChunk(Guid sessionId, byte[] chunkData) { }

        public void CompleteUpload(Guid sessionId, string md5FileHash) { }
    }

    /// <summary>Builds the real factories and records what the service factory asks of them.</summary>
    public class RecordingProvider : IChannelFactoryProvider
    {
        private readonly IChannelFactoryProvider _inner = new ChannelFactoryProvider();
        /// <summary>
        /// Only the three non-duplex Create overloads go through Record; duplex factories pass
        /// straight through and never appear in Made, TokenCalls or Disposed.
        /// </summary>
        public readonly List<IChannelFactory> Made = new List<IChannelFactory>();
        public readonly List<string> TokenCalls = new List<string>();
        public int Disposed;

        private IChannelFactory<T> Record<T>(IChannelFactory<T> factory)
        {
            // The wrapper keeps a reference to this provider so token calls and disposals are
            // counted here.
            var recording = new RecordingFactory<T>(factory, this);
            Made.Add(recording);
            return recording;
        }

        public IChannelFactory<T> Create<T>(ServiceEndpoint endpoint) => Record(_inner.Create<T>(endpoint));
        public IChannelFactory<T> Create<T>(string endpointName) => Record(_inner.Create<T>(endpointName));
        public IChannelFactory<T> Create<T>(string endpointName, IConfigEditor configEditor) => Record(_inner.Create<T>(endpointName, configEditor));
        public IDuplexChannelFactory<T> Create<T>(object callbackObject, string endpointName) => _inner.Create<T>(callbackObject, endpointName);
        public IDuplexChannelFactory<T> Create<T>(object callbackType, ServiceEndpoint endpoint) => _inner.Create<T>(callbackType, endpoint);
        public IDuplexChannelFactory<T> Create<T>(Type callbackType, string endpointName) => _inner.Create<T>(callbackType, endpointName);
        public IDuplexChannelFactory<T> Create<T>(Type callbackType, string endpointName, IConfigEditor configEditor) => _inner.Create<T>(callbackType, endpointName, configEditor);

        /// <summary>Plain channels stand in for the WIF token channels, which Mono lacks.</summary>
        private class RecordingFactory<T> : IChannelFactory<T>
        {
            private readonly IChannelFactory<T> _inner;
            private readonly RecordingProvider _owner;

            public RecordingFactory(IChannelFactory<T> inner, RecordingProvider owner)
            {
                _inner = inner;
                _owner = owner;
            }

            public T CreateChannel() => _inner.CreateChannel();
            public T CreateChannel(EndpointAddress endpointAddress) => _inner.CreateChannel(endpointAddress);
            /// <summary>
            /// Records the kind and the token's runtime type name, e.g. "issued:" plus that name,
            /// then returns an ordinary channel from the inner factory.
            /// </summary>
            public T CreateChannelWithIssuedToken(object token) { _owner.TokenCalls.Add("issued:" + token.GetType().Name); return _inner.CreateChannel(); }
            public T CreateChannelWithActAsToken(object token) { _owner.TokenCalls.Add("actAs:" + token.GetType().Name); return _inner.CreateChannel(); }
            public bool RequiresCredentials(ICredentials credentials) => _inner.RequiresCredentials(credentials);
            public void SetCredentials(ICredentials credentials) => _inner.SetCredentials(credentials);
            /// <summary>
            /// Counts the dispose before forwarding it, so Disposed reflects calls even if the
            /// inner dispose throws.
            /// </summary>
            public void Dispose() { _owner.Disposed++; _inner.Dispose(); }
        }
    }
}

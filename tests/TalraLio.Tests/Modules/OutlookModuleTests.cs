/*
 * Loads OutlookModule into a Unity container and checks the e-mail service it registers. An
 * in-memory IOutlookWrapper is swapped in so no Outlook instance is needed. LoadModule registers a
 * ClientServices as the logger before Initialize and returns it, so a test can read back the log.
 * The failure theory checks that a COMException and an InvalidOperationException both come out as
 * ApiException, each with a message from its own resource template.
 */
using System;
using System.Resources;
using System.Runtime.InteropServices;
using TalraLio.Client.API;
using TalraLio.Client.Common.Infrastructure.Helpers.Email;
using TalraLio.Client.Module.Outlook;
using TalraLio.Tests.AddIns;
using Unity;
using Xunit;

namespace TalraLio.Tests.Modules
{
    public class OutlookModuleTests
    {
        /// <summary>
        /// Records the draft as subject and body joined by a bar, or throws Failure when one is
        /// set.
        /// </summary>
        private class Outlook : IOutlookWrapper
        {
            public Exception Failure;
            public string Draft;

            public void CreateOutlookEmail(string subject, string body)
            {
                if (Failure != null)
                {
                    throw Failure;
                }

                Draft = subject + "|" + body;
            }
        }

        private static (IUnityContainer, ClientServices) LoadModule()
        {
            var client = new ClientServices();
            var container = new UnityContainer().RegisterInstance<ILoggerService>(client);
            // Initialize needs an ILoggerService, which is why it is registered first.
            container.Resolve<OutlookModule>().Initialize();
            return (container, client);
        }

        [Fact]
        public void ModuleRegistersTheOutlookEmailService()
        {
            var (container, _) = LoadModule();

            Assert.IsType<OutlookWrapper>(container.Resolve<IOutlookWrapper>());
            Assert.IsType<OutlookService>(container.Resolve<IEmailService>());

            // The client's e-mail goes to Outlook as one draft.
            var outlook = new Outlook();
            // This test relies on IEmailService being built again on each Resolve, so the next
            // service picks up this wrapper.
            container.RegisterInstance<IOutlookWrapper>(outlook);
            container.Resolve<IEmailService>().CreateEmail("Task 42", "<p>Please type.</p>");
            Assert.Equal("Task 42|<p>Please type.</p>", outlook.Draft);
        }

        [Theory]
        [InlineData(true, "ErrorMsgTemplate")]
        [InlineData(false, "FatalErrorMsgTemplate")]
        public void FailureIsLoggedAndReturnedAsApiException(bool fromOutlook, string template)
        {
            var (container, client) = LoadModule();
            // Both exceptions carry the same message, so only the exception type decides which
            // template is used.
            var outlook = new Outlook { Failure = fromOutlook ? new COMException("RPC busy") : new InvalidOperationException("RPC busy") };
            container.RegisterInstance<IOutlookWrapper>(outlook);

            var error = Assert.Throws<ApiException>(() => container.Resolve<IEmailService>().CreateEmail("s", "b"));

            // The expected text is the named template from the module's resources, with the
            // exception message filled into its {0}.
            var expected = string.Format(new ResourceManager("TalraLio.Client.Module.Outlook.Properties.Resources",
                typeof(OutlookService).Assembly).GetString(template), "RPC busy");
            Assert.Equal(expected, error.Message);
            // The same message is also logged, exactly once.
            Assert.Equal(new[] { expected }, client.Log);
        }
    }
}

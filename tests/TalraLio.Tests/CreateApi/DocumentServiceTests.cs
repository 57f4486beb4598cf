/*
 * Tests the checks DocumentService makes before forwarding a request. Word must be available
 * first, then the add-in, and only then is the request passed on. Word and AddIn report
 * availability from public fields, and AddIn records the request it receives. A second request
 * sent straight after a success, from a new service, is refused with InvalidOperationException.
 */
using System;
using System.Threading.Tasks;
using TalraLio.Produce.Create.API.DMS;
using TalraLio.Produce.Create.API.Document;
using TalraLio.Produce.Create.API.QuickLaunch;
using Xunit;

namespace TalraLio.Tests.CreateApi
{
    public class DocumentServiceTests
    {
        private class Word : IWordWrapper
        {
            public bool Available;
            public Task<bool> ApplicationIsAvailable => Task.FromResult(Available);
        }

        private class AddIn : ICreateAddInWrapper
        {
            public bool Available;
            public IDocumentRequest Received;
            public Task<bool> AddInIsAvailable => Task.FromResult(Available);

            public Task<bool> RequestDocument(IDocumentRequest documentRequest)
            {
                // Kept so the test can check that the exact request object reached the add-in.
                Received = documentRequest;
                return Task.FromResult(true);
            }
        }

        [Fact]
        public async Task RequestIsCheckedThrottledAndForwarded()
        {
            var template = new TemplateSelectionCriteria { TemplateName = "Letter" };
            // The quick-launch entry's id, 7, becomes the template's TemplateId.
            template.SetCriteriaForQuickLaunchEntry(new QuickLaunchEntry("Letter", @"C:\t\letter.ice", 7));
            var launch = new LaunchOptions { ShowWizard = true, ShowTemplateLauncher = true };
            // Configuring for quick launch turns off the wizard and template launcher that were
            // set just above.
            launch.ConfigureToQuickLaunchDocument();
            var request = new DocumentRequest(template, new AuthorSelectionCriteria { Email = "a@example.org" }, new AuthorSelectionCriteria(),
                new ProfilingOptions { Client = "C1", Matter = "M1" }, new DocumentContent(new BeginTypingHereContent { Text = "Dear" }), launch)
            {
                RequestSource = RequestSources.TalraLioHub,
                DMS = new DMSDataFactory().BuildData<IManageData>()
            };
            var word = new Word();
            var addIn = new AddIn();
            var service = new DocumentService(word, addIn);

            // Word is checked first, so the add-in's availability is never reached.
            await Assert.ThrowsAsync<WordIsUnavailableException>(() => service.RequestDocument(request));
            word.Available = true;
            await Assert.ThrowsAsync<CreateCOMAddInIsUnavailableException>(() => service.RequestDocument(request));
            // Neither failed check forwarded the request.
            Assert.Null(addIn.Received);

            // The failed checks above left the throttle window unused.
            addIn.Available = true;
            Assert.True(await service.RequestDocument(request));
            Assert.Same(request, addIn.Received);
            Assert.Equal(7, request.Template.TemplateId);
            Assert.False(request.Launch.ShowWizard || request.Launch.ShowTemplateLauncher);
            // ToString includes both the profiling and the author details.
            Assert.Contains("Client: C1, Matter: M1", request.ToString());
            Assert.Contains("a@example.org", request.ToString());

            // A new service sending the same request right after the successful one is refused.
            await Assert.ThrowsAsync<InvalidOperationException>(() => new DocumentService(word, addIn).RequestDocument(request));
        }
    }
}

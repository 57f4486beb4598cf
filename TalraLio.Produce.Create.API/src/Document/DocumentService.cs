/*
 * Checks a document request and then hands it to the Create add-in. The checks run in a fixed
 * order: a null request, Word availability, add-in availability, then a throttle. Only after all
 * of them pass is the request forwarded. The throttle state is static, so one time window is
 * shared by every DocumentService in the process.
 */
using System;
using System.Threading.Tasks;

namespace TalraLio.Produce.Create.API.Document
{
    public class DocumentService : IDocumentService
    {
        private IWordWrapper _wordWrapper;
        private ICreateAddInWrapper _createAddInWrapper;

        public DocumentService(IWordWrapper wordWrapper, ICreateAddInWrapper createAddInWrapper)
        {
            if (wordWrapper == null) throw new ArgumentNullException();
            if (createAddInWrapper == null) throw new ArgumentNullException();
            _wordWrapper = wordWrapper;
            _createAddInWrapper = createAddInWrapper;
        }

        /// <summary>
        /// Starts at MinValue so the first request always passes the throttle.
        /// </summary>
        private static DateTime LastRequestTime = DateTime.MinValue;
        private const int RequestBufferTimeInSeconds = 3;
        private static readonly object LastRequestLock = new object();

        private static bool ValidateRequest()
        {
            /* Keep track of the requests, and allow one every X seconds
             * Where X = RequestBufferTimeInSeconds
             * 
             * This is to prevent large numbers of requests coming into
             * the Word application at once */
            lock(LastRequestLock)
            {
                DateTime requestTime = DateTime.Now;
                // The comparison is strict: with a stamp at t, a request at t+3s is rejected and
                // one at t+3.5s passes and becomes the new stamp.
                if(LastRequestTime.AddSeconds(RequestBufferTimeInSeconds) < requestTime)
                {
                    LastRequestTime = requestTime;
                    return true;
                }
                return false;
            }
        }

        public async Task<bool> RequestDocument(IDocumentRequest documentRequest)
        {
            if (documentRequest == null) throw new ArgumentNullException();

            if (!await _wordWrapper.ApplicationIsAvailable)
                throw new WordIsUnavailableException();

            if (!await _createAddInWrapper.AddInIsAvailable)
                throw new CreateCOMAddInIsUnavailableException();

            // The throttle runs after both availability checks, so a request it rejects has
            // already probed Word. A request that passes stamps the time even if the add-in call
            // later fails.
            if (!ValidateRequest())
                throw new InvalidOperationException();

            return await _createAddInWrapper.RequestDocument(documentRequest);
        }
    }
}

/*
 * Sends feedback, manages which role may give feedback, and pages through feedback messages. Both
 * SendFeedback overloads and UpdateFeedbackToegelatenRol reduce the repository Result to a bool
 * and discard the error message. GetFeedbackToegelatenRol and the message listing throw
 * ServiceException on an error result instead. Messages start at 50 per page, and LoadMore
 * gzip-compresses and Base64-encodes a skip token from an earlier page before querying the
 * repository.
 */
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Model.Requests;
using DorneNo.Repositories;
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading.Tasks;

namespace DorneNo.Services
{
    public class FeedbackService : IFeedbackService
    {
        private readonly IFeedbackRepository _feedbackRepository;

        public FeedbackService(IFeedbackRepository feedbackRepository)
        {
            _feedbackRepository = feedbackRepository;
        }

        /// <summary>
        /// This overload ties the feedback to the given patient SSIN.
        /// </summary>
        public async Task<bool> SendFeedback(string patientssin, Feedback feedback)
        {
            Result response = await _feedbackRepository.SendFeedback(patientssin, feedback).ConfigureAwait(false);
            if (response.HasError)
                return false;

            return true;
        }

        /// <summary>
        /// This overload sends a prepared mail message and involves no patient SSIN.
        /// </summary>
        public async Task<bool> SendFeedback(MailMessageRequest feedback)
        {
            Result response = await _feedbackRepository.SendFeedback(feedback).ConfigureAwait(false);
            if (response.HasError)
                return false;

            return true;
        }

        public async Task<FeedbackToegelatenRol> GetFeedbackToegelatenRol(string ssin)
        {
            Result<FeedbackToegelatenRol> response = await _feedbackRepository.GetFeedbackToegelatenRol(ssin).ConfigureAwait(false);
            if (response.HasError)
                throw new ServiceException(response.ErrorMessage);

            return response.Content;
        }

        /// <summary>
        /// Any error result gives false, and the caller cannot tell why.
        /// </summary>
        public async Task<bool> UpdateFeedbackToegelatenRol(string ssin, FeedbackToegelatenRol toegelatenRol)
        {
            Result response = await _feedbackRepository.UpdateFeedbackToegelatenRol(ssin, toegelatenRol).ConfigureAwait(false);
            if (response.HasError)
                return false;

            return true;
        }

        public Task<PagedResult<Message>> FetchMessages(string patientssin)
          => LoadMore(patientssin, 50, null);

        public async Task<PagedResult<Message>> LoadMore(string patientssin, int maxResults, string idsToSkip)
        {
            var request = new PaginatedRequest(maxResults);
            // Blank tokens are skipped, so FetchMessages sends a request without IdsToSkip.
            if (!string.IsNullOrWhiteSpace(idsToSkip))
            {
                var data = Encoding.UTF8.GetBytes(idsToSkip);
                using (var memoryStream = new MemoryStream())
                {
                    using (var gzipStream = new GZipStream(memoryStream, CompressionMode.Compress))
                        gzipStream.Write(data, 0, data.Length);
                    // The gzip stream must be closed before ToArray so that its final block and
                    // trailer are included.
                    request.IdsToSkip = Convert.ToBase64String(memoryStream.ToArray());
                }
            }
            var response = await _feedbackRepository.FetchMessages(patientssin, request).ConfigureAwait(false);

            if (response.HasError)
                throw new ServiceException(response.ErrorMessage);

            return response.Content;
        }
    }
}

/*
 * Declares feedback and messaging for a patient, including reading and updating which role may
 * give feedback, plus paged message retrieval with load-more.
 */
using DorneNo.Model;
using System.Threading.Tasks;
using DorneNo.Model.Common;

namespace DorneNo.Services
{
    public interface IFeedbackService
    {
        /// <summary>
        /// Two overloads: this one ties a Feedback to a patient SSIN, the next takes a prebuilt
        /// MailMessageRequest; both report success as a bool.
        /// </summary>
        Task<bool> SendFeedback(string patientssin, Feedback feedback);
        Task<bool> SendFeedback(MailMessageRequest feedback);
        Task<FeedbackToegelatenRol> GetFeedbackToegelatenRol(string ssin);
        Task<bool> UpdateFeedbackToegelatenRol(string ssin, FeedbackToegelatenRol toegelatenRol);
        Task<PagedResult<Message>> FetchMessages(string patientssin);
        Task<PagedResult<Message>> LoadMore(string patientssin, int maxResults, string idsToSkip);
    }
}

/*
 * Sends feedback either for a patient SSIN or as a MailMessageRequest through two SendFeedback
 * overloads, reads and updates the FeedbackToegelatenRol of an SSIN, and pages a patient's Message
 * entries through a PaginatedRequest.
 */
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Model.Requests;

namespace DorneNo.Repositories
{
    public interface IFeedbackRepository
    {
        Task<Result> SendFeedback(string patientssin, Feedback feedback);
        Task<Result> SendFeedback(MailMessageRequest feedback);
        Task<Result<FeedbackToegelatenRol>> GetFeedbackToegelatenRol(string ssin);
        Task<Result> UpdateFeedbackToegelatenRol(string ssin, FeedbackToegelatenRol toegelatenRol);
        Task<Result<PagedResult<Message>>> FetchMessages(string patientssin, PaginatedRequest request);
    }
}

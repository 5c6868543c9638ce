/*
 * Declares no members; the SendFeedback overload without an SSIN takes one.
 */
namespace DorneNo.Model
{
    public class MailMessageRequest
    {
    }
}

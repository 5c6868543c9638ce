/*
 * Declares no members; IFeedbackRepository.FetchMessages returns pages of them per patient.
 */
namespace DorneNo.Model
{
    public class Message
    {
    }
}

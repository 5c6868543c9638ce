/*
 * Declares no members; IFeedbackRepository.SendFeedback sends one for a patient SSIN.
 */
namespace DorneNo.Model
{
    public class Feedback
    {
    }
}

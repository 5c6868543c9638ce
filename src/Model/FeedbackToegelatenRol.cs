/*
 * Declares no members; IFeedbackRepository reads and updates one per SSIN.
 */
namespace DorneNo.Model
{
    public class FeedbackToegelatenRol
    {
    }
}

/*
 * Declares no members; ISecurityTokensRepository pages, adds and removes these, and AddAccessToken
 * takes one.
 */
namespace DorneNo.Model
{
    public class DivisionConsumer
    {
    }
}

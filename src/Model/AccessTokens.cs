/*
 * AccessTokens declares no members; ISecurityTokensRepository lists, adds and removes them.
 */
namespace DorneNo.Model
{
    public class AccessTokens
    {
    }
}

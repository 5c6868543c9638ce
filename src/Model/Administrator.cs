/*
 * Declares no members; IAdministratorRepository.FetchAdministrators returns pages of them.
 */
namespace DorneNo.Model
{
    public class Administrator
    {
    }
}

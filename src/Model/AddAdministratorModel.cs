/*
 * Declares no members; IAdministratorRepository.AddAdministrator takes one as its argument.
 */
namespace DorneNo.Model
{
    public class AddAdministratorModel
    {
    }
}

/*
 * Declares no members; IParameterRepository.CreateParameter takes a list of them.
 */
namespace DorneNo.Model
{
    public class ExterneParameter
    {
    }
}

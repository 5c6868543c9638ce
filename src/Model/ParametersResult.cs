/*
 * Declares no members; IParameterRepository.FetchParameters returns one per query.
 */
namespace DorneNo.Model
{
    public class ParametersResult
    {
    }
}

/*
 * Declares no members; IDocumentenRepository.FetchDocumenten returns pages of them per patient.
 */
namespace DorneNo.Model
{
    public class Verslag
    {
    }
}

/*
 * Declares no members; IZorgRepository.FetchVoedingsInfo returns an array per patient SSIN.
 */
namespace DorneNo.Model
{
    public class VoedingsInfo
    {
    }
}

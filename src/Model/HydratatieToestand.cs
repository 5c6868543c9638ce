/*
 * Declares no members; IZorgRepository.FetchHydratatieToestanden returns an array per patient
 * SSIN.
 */
namespace DorneNo.Model
{
    public class HydratatieToestand
    {
    }
}

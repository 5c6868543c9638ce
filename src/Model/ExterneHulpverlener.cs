/*
 * Declares no members; IExterneHulpverlenerRepository returns one for a patient SSIN.
 */
namespace DorneNo.Model
{
    public class ExterneHulpverlener
    {
    }
}

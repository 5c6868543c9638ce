/*
 * Declares no members; in demo mode AllowAccessToPage returns the same object back.
 */
namespace DorneNo.Model
{
    public class DossierRechten
    {
    }
}

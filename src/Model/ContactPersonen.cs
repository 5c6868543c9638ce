/*
 * Declares no members; IContactPersonenRepository returns one for a patient SSIN.
 */
namespace DorneNo.Model
{
    public class ContactPersonen
    {
    }
}

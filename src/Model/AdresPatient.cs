/*
 * Declares no members; IAddressesPatientRepository returns a list of them per patient.
 */
namespace DorneNo.Model
{
    public class AdresPatient
    {
    }
}

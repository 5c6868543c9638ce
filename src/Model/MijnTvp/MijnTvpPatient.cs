/*
 * Declares no members; IPatientRepository searches and fetches these as arrays.
 */
namespace DorneNo.Model.MijnTvp
{
    public class MijnTvpPatient
    {
    }
}

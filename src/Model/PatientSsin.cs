/*
 * Wraps one Ssin; UserJsonRepository.GetPatientSsin builds it from the patient matching an id.
 */
namespace DorneNo.Model
{
    public class PatientSsin
    {
        public string Ssin { get; set; }
    }
}

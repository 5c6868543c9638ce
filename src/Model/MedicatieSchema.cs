/*
 * Holds the byte array Pdf; IMedicatieRepository.FetchMedicatieSchemaPdf returns it in a Result.
 */
namespace DorneNo.Model
{
    public class MedicatieSchema
    {
        public byte[] Pdf { get; set; }
    }
}

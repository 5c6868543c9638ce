/*
 * Holds file content in the string Base64Bestand; DownloadDocument and PrintParameters return it.
 */
namespace DorneNo.Model
{
    public class Bestand
    {
        public string Base64Bestand { get; set; }
    }
}

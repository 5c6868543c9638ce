/*
 * Declares medication access by patient SSIN: an overview, a document download returning a string,
 * and the file as a byte array.
 */
using DorneNo.Model;
using System.Threading.Tasks;

namespace DorneNo.Services
{
    public interface IMedicatieService
    {
        Task<MedicatieOverview> FetchMedicatieDossier(string patientssin);
        Task<string> DownloadDocument(string patientSsin);
        Task<byte[]> Getbase64File(string patientSsin);
    }
}

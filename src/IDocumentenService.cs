/*
 * Declares document operations for a patient identified by a string SSIN. These cover paged report
 * listing with a load-more call that takes a count and skip ids, and per-report download and
 * base64 retrieval flagged by whether the report is generated. Synchronous helpers save, delete
 * and fetch local files.
 */
using DorneNo.Model;
using DorneNo.Model.Common;
using System.Threading.Tasks;

namespace DorneNo.Services
{
    public interface IDocumentenService
    {
        Task<PagedResult<Verslag>> FetchDocumenten(string patientssin);
        Task<PagedResult<Verslag>> LoadMore(string patientssin, int count, string idsToSkip);
        Task<string> DownloadDocument(string patientSsin, string bestandsnaam, string verslagId, bool isGenerated);
        Task<string> Getbase64File(string patientSsin, string verslagId, bool isGenerated);
        string SaveFile(string base64String, string fileName);
        void DeleteFile(string filePath);
        Task<string> DownloadFile(string path, string fileName);
    }
}

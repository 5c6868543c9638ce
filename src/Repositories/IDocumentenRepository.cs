/*
 * Pages a patient's Verslag entries, downloads one document as a Bestand chosen by SSIN, id and
 * isGenerated, or fetches a file by path as a string.
 */
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Model.Requests;

namespace DorneNo.Repositories
{
    public interface IDocumentenRepository
    {
        Task<Result<PagedResult<Verslag>>> FetchDocumenten(string patientssin, PaginatedRequest request);
        Task<Result<Bestand>> DownloadDocument(string patientSsin, string verslagId, bool isGenerated);
        Task<Result<string>> DownloadFile(string path);
    }
}

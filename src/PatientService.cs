/*
 * Exposes patient searches and a paged patient list on top of the patient repository. Each method
 * awaits the repository with ConfigureAwait(false). If the Result has an error, it throws
 * ServiceException carrying the repository's message; otherwise it returns the Content.
 * PatientsList also turns the caller's plain skip token into the compressed, Base64 form that the
 * request carries.
 */
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Model.MijnTvp;
using DorneNo.Model.Requests;
using DorneNo.Repositories;
using DorneNo.Repositories.JsonRepositories;

namespace DorneNo.Services
{
    public class PatientService : IPatientService
    {
        private readonly IPatientRepository _patientRepository;

        public PatientService(IPatientRepository patientRepository)
        {
            _patientRepository = patientRepository;
        }

        public async Task<FullPatient[]> SearchPatients(string searchQuery)
        {
            var result = await _patientRepository.SearchPatients(searchQuery).ConfigureAwait(false);

            if (result.HasError)
                throw new ServiceException(result.ErrorMessage);

            return result.Content;
        }
        public async Task<MijnTvpPatient[]> SearchMijnTvpPatients(string searchQuery)
        {
            var result = await _patientRepository.SearchMijnTvpPatients(searchQuery).ConfigureAwait(false);

            if (result.HasError)
                throw new ServiceException(result.ErrorMessage);

            return result.Content;
        }
        public async Task<MijnTvpPatient[]> FetchAllMijnTvpPatients()
        {

            var result = await _patientRepository.FetchAllMijnTvpPatients().ConfigureAwait(false);

            if (result.HasError)
                throw new ServiceException(result.ErrorMessage);

            return result.Content;
        }

        public async Task<PagedResult<FullPatient>> PatientsList(int maxResults, string idsToSkip, bool outCare = false)
        {
            var request = new PaginatedRequest(maxResults);
            // A null, empty or whitespace-only token means no skipping, so IdsToSkip stays unset
            // and only maxResults is sent.
            if (!string.IsNullOrWhiteSpace(idsToSkip))
            {
                var bytes = Encoding.UTF8.GetBytes(idsToSkip);
                using (var msi = new MemoryStream())
                {
                    // The GZipStream must be disposed before ToArray so that its final block and
                    // footer reach msi. Disposing it also closes msi, but MemoryStream.ToArray
                    // still works on a closed stream.
                    using (var gs = new GZipStream(msi, CompressionMode.Compress))
                    {
                        gs.Write(bytes, 0, bytes.Length);
                    }

                    // The stored value is the UTF-8 text, gzip-compressed, then written as Base64.
                    // For example, a token "a,b" becomes 3 bytes, then a gzip stream, then Base64
                    // text.
                    request.IdsToSkip = System.Convert.ToBase64String(msi.ToArray());
                }
            }

            // outCare defaults to false and is passed ahead of the request.
            var result = await _patientRepository.PatientsList(outCare, request).ConfigureAwait(false);

            if (result.HasError)
                throw new ServiceException(result.ErrorMessage);

            return result.Content;

        }
    }
}

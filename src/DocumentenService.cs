/*
 * Lists a patient's reports in pages and saves downloaded files into the user's Documents folder.
 * Listing follows the shared pattern: 50 entries first, then LoadMore with a gzip-compressed,
 * Base64-encoded skip token. DownloadDocument fetches a report's Base64 content through
 * Getbase64File and hands it to SaveFile; DownloadFile does the same for a file fetched by path.
 * SaveFile decodes the bytes, checks with IsInsideFolder that the target stays under Documents,
 * replaces any existing file, and returns the written path or an empty string when it refuses or
 * the write fails.
 */
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Model.Requests;
using DorneNo.Repositories;
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace DorneNo.Services
{
    public class DocumentenService : IDocumentenService
    {
        private readonly IDocumentenRepository _documentenRepository;

        public DocumentenService(IDocumentenRepository documentenRepository)
        {
            _documentenRepository = documentenRepository;
        }

        public Task<PagedResult<Verslag>> FetchDocumenten(string patientssin)
          => LoadMore(patientssin, 50, null);

        public async Task<PagedResult<Verslag>> LoadMore(string patientssin, int maxResults, string idsToSkip)
        {
            var request = new PaginatedRequest(maxResults);
            if (!string.IsNullOrWhiteSpace(idsToSkip))
            {
                var data = Encoding.UTF8.GetBytes(idsToSkip);
                using (var memoryStream = new MemoryStream())
                {
                    using (var gzipStream = new GZipStream(memoryStream, CompressionMode.Compress))
                        gzipStream.Write(data, 0, data.Length);
                    request.IdsToSkip = Convert.ToBase64String(memoryStream.ToArray());
                }
            }
            var response = await _documentenRepository.FetchDocumenten(patientssin, request).ConfigureAwait(false);

            if (response.HasError)
                throw new ServiceException(response.ErrorMessage);

            return response.Content;
        }

        public async Task<string> DownloadDocument(string patientSsin, string bestandsnaam, string verslagId, bool isGenerated)
        {
            string file = await Getbase64File(patientSsin, verslagId, isGenerated);
            // A null name becomes empty, which makes SaveFile target the Documents folder itself.
            // IsInsideFolder rejects that path, so the method returns an empty string without
            // writing.
            string fileName = bestandsnaam ?? "";

            return SaveFile(file, fileName);
        }

        public async Task<string> Getbase64File(string patientSsin, string verslagId, bool isGenerated)
        {
            var response = await _documentenRepository.DownloadDocument(patientSsin, verslagId, isGenerated);
            if (response.HasError)
                throw new ServiceException(response.ErrorMessage);

            // A successful result with blank Base64 content is treated as a missing file.
            if (string.IsNullOrWhiteSpace(response.Content.Base64Bestand))
                throw new ServiceException("FileNotFound");

            return response.Content.Base64Bestand;
        }

        public string SaveFile(string base64String, string fileName)
        {
            var myDocumentLocation = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            // Decoding happens before any path check and outside the try block, so malformed
            // Base64 throws FormatException straight to the caller.
            Byte[] newFile = Convert.FromBase64String(base64String);
            // Path.Combine returns fileName alone when it is rooted and keeps any .. segments; the
            // check below decides whether the result may be used.
            string pathInMyDocuments = Path.Combine(myDocumentLocation, fileName);
            if (!IsInsideFolder(myDocumentLocation, pathInMyDocuments))
                return string.Empty;
            // An existing file is deleted first, so a download replaces an earlier copy with the
            // same name. Exceptions from this delete are not caught.
            if (File.Exists(pathInMyDocuments))
            {
                File.Delete(pathInMyDocuments);
            }

            try
            {
                File.WriteAllBytes(pathInMyDocuments, newFile);
            }
            catch (Exception ex) when (ex is ArgumentNullException ||
                                       ex is IOException ||
                                       ex is UnauthorizedAccessException ||
                                       ex is System.Security.SecurityException)
            {
                // Write failures of these four kinds are reported as an empty path instead of an
                // exception.
                return string.Empty;
            }
            return pathInMyDocuments;
        }

        private static bool IsInsideFolder(string folder, string path)
        {
            var baseFolder = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var fullPath = Path.GetFullPath(path);
            // A difference in letter case alone does not make a path count as outside.
            return fullPath.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase);
        }

        public void DeleteFile(string filePath)
        {
            // A missing file is ignored, so calling this twice does not throw for that reason.
            if (File.Exists(filePath))
                File.Delete(filePath);
        }

        public async Task<string> DownloadFile(string path, string fileName)
        {
            // The repository content is treated as Base64 text and decoded by SaveFile.
            var response = await _documentenRepository.DownloadFile(path).ConfigureAwait(false);
            if (response.HasError)
                throw new ServiceException(response.ErrorMessage);

            return SaveFile(response.Content, fileName);
        }
    }
}

/*
 * Returns a patient's medication overview and saves the medication schema PDF into the user's
 * Documents folder. DownloadDocument gets the PDF bytes through Getbase64File, builds a file name
 * from the SSIN and the current date, and writes the file with SaveFile. SaveFile uses
 * IsInsideFolder to check that the combined path stays under Documents, then replaces any existing
 * file. It returns the path, or an empty string when the check or the write fails.
 */
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Repositories;
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;

namespace DorneNo.Services
{
    public class MedicatieService : IMedicatieService
    {
        private readonly IMedicatieRepository _medicatieRepository;

        public MedicatieService(IMedicatieRepository medicatieRepository)
        {
            _medicatieRepository = medicatieRepository;
        }

        public async Task<MedicatieOverview> FetchMedicatieDossier(string patientssin)
        {
            var response = await _medicatieRepository.FetchMedicatie(patientssin).ConfigureAwait(false);
            if (response.HasError)
                throw new ServiceException(response.ErrorMessage);

            return response.Content;
        }

        public async Task<string> DownloadDocument(string patientSsin)
        {
            byte[] file = await Getbase64File(patientSsin);

            // The name follows medicatie-<ssin>_<ddMMyyyy>.pdf using local time, so downloads for
            // the same patient on the same day overwrite each other. An SSIN containing separators
            // or .. can move the path outside Documents, and SaveFile then rejects it.
            string fileName = $"medicatie-{patientSsin}_{(DateTime.Now):ddMMyyyy}.pdf";
            return SaveFile(file, fileName);
        }

        /// <summary>
        /// Returns the PDF bytes as received; no Base64 decoding happens in this method.
        /// </summary>
        public async Task<byte[]> Getbase64File(string patientSsin)
        {
            var response = await _medicatieRepository.FetchMedicatieSchemaPdf(patientSsin);

            if (response.HasError)
                throw new ServiceException(response.ErrorMessage);

            // An empty byte array counts as a missing file.
            if (!response.Content.Pdf.Any())
                throw new ServiceException("FileNotFound");

            return response.Content.Pdf;
        }

        private string SaveFile(byte[] bytes, string fileName)
        {
            string documentsFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            string path = Path.Combine(documentsFolder, fileName);
            if (!IsInsideFolder(documentsFolder, path))
                return string.Empty;
            // The delete is outside the try block, so a locked existing file throws instead of
            // yielding an empty path.
            if (File.Exists(path))
                File.Delete(path);
            try
            {
                File.WriteAllBytes(path, bytes);
            }
            catch (Exception ex) when (ex is ArgumentNullException ||
                                       ex is IOException ||
                                       ex is UnauthorizedAccessException ||
                                       ex is System.Security.SecurityException)
            {
                return string.Empty;
            }
            return path;
        }

        private static bool IsInsideFolder(string folder, string path)
        {
            // This is the same check as in DocumentenService: the base gets one trailing
            // separator, so a sibling folder with a longer name is not treated as inside.
            var baseFolder = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase);
        }
    }
}

/*
 * Checks DocumentenService and MedicatieService as far as the disk: repository payloads are
 * decoded, written into a Documents folder under a throwaway HOME, and the returned path is read
 * back. Field initialisers and the constructor run again for every test, so each test gets its own
 * random folder. Dispose restores the previous HOME and deletes that folder with everything in it.
 * The substitutes are stubbed per test with the exact arguments the services must pass.
 */
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Repositories;
using DorneNo.Services;
using NSubstitute;
using Xunit;
using static DorneNo.Tests.RepositoryResults;

namespace DorneNo.Tests
{
    /// <summary>
    /// Documents and the medication schedule are saved in the Documents folder, on Linux
    /// $HOME/Documents; HOME points at a temporary folder here.
    /// </summary>
    public class FileDownloadTests : IDisposable
    {
        /// <summary>
        /// Captured before the constructor overwrites HOME, so that Dispose can put it back.
        /// </summary>
        private readonly string _oldHome = Environment.GetEnvironmentVariable("HOME");
        private readonly string _home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string _documents;
        private readonly IDocumentenRepository _documentenRepository = Substitute.For<IDocumentenRepository>();
        private readonly IMedicatieRepository _medicatieRepository = Substitute.For<IMedicatieRepository>();

        public FileDownloadTests()
        {
            // Full path of the Documents folder, from which the assertions build the expected file
            // paths.
            _documents = Directory.CreateDirectory(Path.Combine(_home, "Documents")).FullName;
            Environment.SetEnvironmentVariable("HOME", _home);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("HOME", _oldHome);
            Directory.Delete(_home, true);
        }

        [Fact]
        public async Task DocumentsArePagedDownloadedIntoDocumentsAndDeleted()
        {
            var page = Page(new Verslag());
            // LoadMore must turn page size 10 and last id v1 into a request whose skip list
            // unpacks to v1, and no other request matches this stub.
            _documentenRepository.FetchDocumenten("s", Skipping(10, "v1")).Returns(Ok(page));
            _documentenRepository.DownloadDocument("s", "v2", true).Returns(Ok(new Bestand { Base64Bestand = Convert.ToBase64String(new byte[] { 1, 2, 3 }) }));
            _documentenRepository.DownloadFile("/srv/a.txt").Returns(Ok(Convert.ToBase64String(Encoding.UTF8.GetBytes("hello"))));
            var service = new DocumentenService(_documentenRepository);

            Assert.Same(page, await service.LoadMore("s", 10, "v1"));
            // The base64 payload holds the bytes 1, 2, 3, which must land unchanged in Documents
            // under the given file name.
            var document = await service.DownloadDocument("s", "verslag.pdf", "v2", true);
            Assert.Equal(Path.Combine(_documents, "verslag.pdf"), document);
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(document));
            // Here the repository answers with the base64 text of the server file itself, and the
            // service saves it under the name given as second argument.
            var file = await service.DownloadFile("/srv/a.txt", "a.txt");
            Assert.Equal("hello", File.ReadAllText(file));
            service.DeleteFile(file);
            Assert.False(File.Exists(file));
        }

        [Fact]
        public async Task TheMedicationOverviewIsFetchedAndTheSchedulePdfSavedUnderTodaysName()
        {
            var overview = new MedicatieOverview();
            _medicatieRepository.FetchMedicatie("s").Returns(Ok(overview));
            _medicatieRepository.FetchMedicatieSchemaPdf("s").Returns(Ok(new MedicatieSchema { Pdf = new byte[] { 37, 80 } }));
            var service = new MedicatieService(_medicatieRepository);

            Assert.Same(overview, await service.FetchMedicatieDossier("s"));
            var path = await service.DownloadDocument("s");
            // The expected name is medicatie-, then the SSIN, an underscore, and today's date as
            // day, month and four-digit year without separators.
            Assert.Equal(Path.Combine(_documents, $"medicatie-s_{DateTime.Now:ddMMyyyy}.pdf"), path);
            Assert.Equal(new byte[] { 37, 80 }, File.ReadAllBytes(path));
        }

        [Fact]
        public async Task ABlankPayloadAndAnEmptyPdfAreFileNotFound()
        {
            // A payload of only whitespace and a PDF of zero bytes both count as a missing file
            // rather than being written as empty files.
            _documentenRepository.DownloadDocument("s", "v", false).Returns(Ok(new Bestand { Base64Bestand = " " }));
            _medicatieRepository.FetchMedicatieSchemaPdf("s").Returns(Ok(new MedicatieSchema { Pdf = new byte[0] }));

            var document = await Assert.ThrowsAsync<ServiceException>(() => new DocumentenService(_documentenRepository).DownloadDocument("s", "x.pdf", "v", false));
            var schedule = await Assert.ThrowsAsync<ServiceException>(() => new MedicatieService(_medicatieRepository).DownloadDocument("s"));
            Assert.Equal("FileNotFound", document.Message);
            Assert.Equal("FileNotFound", schedule.Message);
        }

        [Fact]
        public async Task AFileNameThatLeavesDocumentsGivesAnEmptyPathAndWritesNothing()
        {
            _medicatieRepository.FetchMedicatieSchemaPdf("/../../x").Returns(Ok(new MedicatieSchema { Pdf = new byte[] { 1 } }));

            // From Documents, ../x.pdf would land directly in HOME, and the schedule name
            // medicatie-/../../x_ plus the date would also resolve to a file x_ plus the date in
            // HOME. Both calls must return an empty string instead of a path.
            Assert.Equal("", new DocumentenService(_documentenRepository).SaveFile(Convert.ToBase64String(new byte[] { 1 }), "../x.pdf"));
            Assert.Equal("", await new MedicatieService(_medicatieRepository).DownloadDocument("/../../x"));
            // A recursive search of the whole temporary HOME covers both of those targets, so any
            // file written would show up here.
            Assert.Empty(Directory.GetFiles(_home, "*", SearchOption.AllDirectories));
        }
    }
}

/*
 * Checks that the patient-record services are thin wrappers. Each test stubs one repository call
 * to return a known object and uses Assert.Same to check that the service hands back that very
 * instance, so the content is unwrapped without copying or rebuilding it. The stubs pin the exact
 * arguments the service must forward, which makes them the real assertions. Paged calls must send
 * the expected page size and skip list, historical lists must use their own fixed request, and
 * filter arguments must reach the repository in its own order. An argument that differs leaves the
 * stub unmatched and the test fails.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.MijnTvp;
using DorneNo.Repositories;
using DorneNo.Services;
using NSubstitute;
using Xunit;
using static DorneNo.Tests.RepositoryResults;

namespace DorneNo.Tests
{
    public class PatientRecordTests
    {
        [Fact]
        public async Task APatientsAddressesAreFetched()
        {
            var repo = Substitute.For<IAddressesPatientRepository>();
            var addresses = new List<AdresPatient>();
            repo.FetchAddressesPatient("s").Returns(Ok(addresses));

            Assert.Same(addresses, await new AdresPatientService(repo).FetchAddressesPatient("s"));
        }

        [Fact]
        public async Task AllergiesArePagedFromTheCurrentCallAndFromTheHistoricalOneWhenNotOnlyCurrent()
        {
            var repo = Substitute.For<IAllergieenRepository>();
            var current = Page(new Allergie());
            var historical = Page(new Allergie());
            // LoadMore maps page size 10 and last id a1 to a request for 10 items whose skip list
            // unpacks to a1.
            repo.FetchCurrentAllergies("s", Skipping(10, "a1")).Returns(Ok(current));
            // Passing false asks for more than current allergies, so the service calls the
            // historical endpoint with a page of 50 and no skip list at all.
            repo.FetchHistoricalAllergies("s", Skipping(50, null)).Returns(Ok(historical));
            var service = new AllergieenService(repo);

            Assert.Same(current, await service.LoadMore("s", 10, "a1"));
            Assert.Same(historical, await service.FetchAllergieen("s", false));
        }

        [Fact]
        public async Task TransmittableDiseasesArePagedFromTheCurrentCallAndFromTheHistoricalOneWhenNotOnlyCurrent()
        {
            var repo = Substitute.For<IOverdraagbareAandoeningenRepository>();
            var current = Page(new Aandoening());
            var historical = Page(new Aandoening());
            // Same pattern as allergies: LoadMore goes to the current endpoint, and a false flag
            // goes to the historical one with 50 items and no skip list.
            repo.FetchCurrentTransmittableDiseases("s", Skipping(10, "d1")).Returns(Ok(current));
            repo.FetchHistoricalTransmittableDiseases("s", Skipping(50, null)).Returns(Ok(historical));
            var service = new OverdraagbareAandoeningenService(repo);

            Assert.Same(current, await service.LoadMore("s", 10, "d1"));
            Assert.Same(historical, await service.FetchTransmittableDiseases("s", false));
        }

        [Fact]
        public async Task ContactPersonsAreFetched()
        {
            var repo = Substitute.For<IContactPersonenRepository>();
            var contacts = new ContactPersonen();
            repo.FetchContactPersonen("s").Returns(Ok(contacts));

            Assert.Same(contacts, await new ContactPersonenService(repo).FetchContactPersonen("s"));
        }

        [Fact]
        public async Task TheDepartmentContactIsFetched()
        {
            var repo = Substitute.For<IDepartementRepository>();
            var departement = new DepartementOverview();
            repo.FetchDepartementContact("s").Returns(Ok(departement));

            Assert.Same(departement, await new DepartementService(repo).FetchDepartementContact("s"));
        }

        [Fact]
        public async Task ExternalCareProvidersAreFetched()
        {
            var repo = Substitute.For<IExterneHulpverlenerRepository>();
            var providers = new ExterneHulpverlener();
            repo.FetchExterneHulpverleners("s").Returns(Ok(providers));

            Assert.Same(providers, await new ExterneHulpverlenerService(repo).FetchExterneHulpverleners("s"));
        }

        [Fact]
        public async Task ObservationsAreFetchedInADateRange()
        {
            var repo = Substitute.For<IObservatieRepository>();
            var observaties = Page(new FullObservatie());
            // The two date strings must be forwarded unchanged and in the same order as the
            // service received them.
            repo.FetchCurrentObservaties("s", "2026-01-01", "2026-02-01").Returns(Ok(observaties));

            Assert.Same(observaties, await new ObservatieService(repo).FetchObservaties("s", "2026-01-01", "2026-02-01"));
        }

        [Fact]
        public async Task ParametersAreFetchedCreatedAndPrintedWithTheFiltersInTheRepositorysOrder()
        {
            var repo = Substitute.For<IParameterRepository>();
            var parameters = new ParametersResult();
            var created = new List<ExterneParameter>();
            var print = new Bestand();
            // The repository takes date, role and source, while the service takes source, role and
            // date, so stubbing in repository order checks that the service reverses them.
            repo.FetchParameters("s", "2026-01-01", "rol", "bron").Returns(Ok(parameters));
            // Ok() without content is a result with no error, which CreateParameter reports as
            // true.
            repo.CreateParameter("s", created).Returns(Ok());
            repo.PrintParameters("s", "2026-01-01", "rol", "bron").Returns(Ok(print));
            var service = new ParameterService(repo);

            Assert.Same(parameters, await service.FetchParameter("s", "bron", "rol", "2026-01-01"));
            Assert.True(await service.CreateParameter("s", created));
            Assert.Same(print, await service.PrintParameters("s", "bron", "rol", "2026-01-01"));
        }

        [Fact]
        public async Task PatientsAreSearchedAndListedInAndOutOfCare()
        {
            var repo = Substitute.For<IPatientRepository>();
            var found = new FullPatient[0];
            var mijnTvpFound = new MijnTvpPatient[0];
            var mijnTvpAll = new MijnTvpPatient[0];
            var inCare = Page(new FullPatient());
            var outCare = Page(new FullPatient());
            repo.SearchPatients("jan").Returns(Ok(found));
            repo.SearchMijnTvpPatients("jan").Returns(Ok(mijnTvpFound));
            repo.FetchAllMijnTvpPatients().Returns(Ok(mijnTvpAll));
            // The boolean given to the repository follows the service's last argument: false picks
            // the in-care list and true the out-of-care one, each with the same paging request.
            repo.PatientsList(false, Skipping(10, "p1")).Returns(Ok(inCare));
            repo.PatientsList(true, Skipping(10, "p1")).Returns(Ok(outCare));
            var service = new PatientService(repo);

            Assert.Same(found, await service.SearchPatients("jan"));
            Assert.Same(mijnTvpFound, await service.SearchMijnTvpPatients("jan"));
            Assert.Same(mijnTvpAll, await service.FetchAllMijnTvpPatients());
            Assert.Same(inCare, await service.PatientsList(10, "p1", false));
            Assert.Same(outCare, await service.PatientsList(10, "p1", true));
        }

        [Fact]
        public async Task KatzAndWeckxProfilesArePaged()
        {
            var repo = Substitute.For<IProfielRepository>();
            var profielen = Page(new FullProfiel());
            // Katz and Weckx profiles page with the same page size and skip-list encoding as the
            // other LoadMore calls.
            repo.FetchKatzAndWeckx("s", Skipping(10, "k1")).Returns(Ok(profielen));

            Assert.Same(profielen, await new ProfielService(repo).LoadKatzAndWeckx("s", 10, "k1"));
        }

        [Fact]
        public async Task StatusesArePaged()
        {
            var repo = Substitute.For<IStatusRepository>();
            var statussen = Page(new FullStatus());
            repo.FetchStatussen("s", Skipping(10, "st1")).Returns(Ok(statussen));

            // StatusService names its paging method LoadMore, unlike the profile service, but
            // builds the same kind of request.
            Assert.Same(statussen, await new StatusService(repo).LoadMore("s", 10, "st1"));
        }

        [Fact]
        public async Task FeedbackIsSentItsAllowedRoleReadAndUpdatedAndMessagesPaged()
        {
            var repo = Substitute.For<IFeedbackRepository>();
            var feedback = new Feedback();
            var mail = new MailMessageRequest();
            var rol = new FeedbackToegelatenRol();
            var messages = Page(new Message());
            // SendFeedback has two overloads, one taking an SSIN with Feedback and one taking a
            // MailMessageRequest, and each must reach the matching repository overload.
            repo.SendFeedback("s", feedback).Returns(Ok());
            repo.SendFeedback(mail).Returns(Ok());
            repo.GetFeedbackToegelatenRol("s").Returns(Ok(rol));
            // Updating the allowed role passes the same rol instance through and returns true when
            // the repository result carries no error.
            repo.UpdateFeedbackToegelatenRol("s", rol).Returns(Ok());
            repo.FetchMessages("s", Skipping(10, "m1")).Returns(Ok(messages));
            var service = new FeedbackService(repo);

            Assert.True(await service.SendFeedback("s", feedback));
            Assert.True(await service.SendFeedback(mail));
            Assert.Same(rol, await service.GetFeedbackToegelatenRol("s"));
            Assert.True(await service.UpdateFeedbackToegelatenRol("s", rol));
            Assert.Same(messages, await service.LoadMore("s", 10, "m1"));
        }
    }
}

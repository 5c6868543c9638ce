/*
 * Checks UserService, DossierService and PlanningService with demo mode off: every call goes to
 * the substituted repository, and Assert.Same shows that the content of the repository result
 * comes back as the same instance. The planning test also checks how the service sets the HasNext
 * flag depending on the week's date.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Repositories;
using DorneNo.Services;
using NSubstitute;
using Xunit;
using static DorneNo.Tests.RepositoryResults;

namespace DorneNo.Tests
{
    /// <summary>
    /// UserService and DossierService out of demo mode, through the injected repository.
    /// </summary>
    public class UserAndDossierTests
    {
        [Fact]
        public async Task TheUserAdminPatientAndSsinAreFetchedAndRoleAndDivisionSwitched()
        {
            var repo = Substitute.For<IUserRepository>();
            var user = new UserConsumer();
            var admin = new AdminConsumer();
            var patient = new FullPatient();
            var ssin = new PatientSsin();
            var roleToken = new TokenResponse();
            var divisionToken = new TokenResponse();
            repo.FetchUserConsumer().Returns(Ok(user));
            repo.FetchAdminUserConsumer().Returns(Ok(admin));
            repo.FetchPatientInfo("s").Returns(Ok(patient));
            repo.GetPatientSsin("p1").Returns(Ok(ssin));
            repo.SwitchRole("Arts").Returns(Ok(roleToken));
            // Role and division strings are passed through unchanged, and each switch returns its
            // own token object.
            repo.SwitchDivision("noord").Returns(Ok(divisionToken));
            var service = new UserService(repo);

            Assert.Same(user, await service.FetchUserObject());
            Assert.Same(admin, await service.FetchAdminUserObject());
            Assert.Same(patient, await service.FetchPatient("s"));
            Assert.Same(ssin, await service.FetchPatientSsin("p1"));
            Assert.Same(roleToken, await service.SwitchRole("Arts"));
            Assert.Same(divisionToken, await service.SwitchDivision("noord"));
        }

        [Fact]
        public async Task TheDossierAndItsPartsAreFetchedAndPageAccessGrantedAndRevoked()
        {
            var repo = Substitute.For<IDossierRepository>();
            var dossier = new Dossier();
            var parts = new List<DossierOnderdeel>();
            var adminParts = new List<DossierOnderdeel>();
            var grant = new DossierRechten();
            var stored = new DossierRechten();
            repo.FetchDossier("s").Returns(Ok(dossier));
            repo.FetchDossierOnderdelen("s", "Arts").Returns(Ok(parts));
            repo.FetchDossierOndedelenAdmin().Returns(Ok(adminParts));
            // AllowAccessToPage returns what the repository stored rather than the object that was
            // sent, which is why grant and stored are separate instances.
            repo.AllowAccessToPage(grant).Returns(Ok(stored));
            // RemoveAccessToPage has no content to return, so a result without an error becomes
            // true.
            repo.RemoveAccessToPage("d1").Returns(Ok());
            var service = new DossierService(repo);

            Assert.Same(dossier, await service.FetchDossier("s"));
            Assert.Same(parts, await service.FetchDossierOnderdelen("s", "Arts"));
            Assert.Same(adminParts, await service.FetchDossierOnderdelenAdmin());
            Assert.Same(stored, await service.AllowAccessToPage(grant));
            Assert.True(await service.RemoveAccessToPage("d1"));
        }

        [Fact]
        public async Task APastWeekHasNextWhileALaterWeekKeepsWhatTheRepositorySaid()
        {
            var repo = Substitute.For<IPlanningRepository>();
            // Thirty days back falls in a past week and eight days ahead in a later week, and both
            // dates are taken from today rather than fixed.
            var past = DateTime.Today.AddDays(-30);
            var later = DateTime.Today.AddDays(8);
            var pastWeek = new FullIngeplandeZorgWeekOverview();
            var laterWeek = new FullIngeplandeZorgWeekOverview();
            repo.FetchPlanning("s", past).Returns(Ok(pastWeek));
            repo.FetchPlanning("s", later).Returns(Ok(laterWeek));
            var service = new PlanningService(repo);

            // The repository's week object starts with HasNext false, and for the past week the
            // service sets it to true before returning it.
            Assert.True((await service.FetchPlanning("s", past)).HasNext);
            Assert.Same(laterWeek, await service.FetchPlanning("s", later));
            // For the later week the same object comes back untouched, so HasNext keeps the false
            // it was created with.
            Assert.False(laterWeek.HasNext);
        }
    }
}

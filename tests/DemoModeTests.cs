/*
 * Checks that, with the static demo setting on, UserService and DossierService answer from fixed
 * demo data and never touch the repository they were given. xUnit builds a fresh DemoModeTests for
 * each test and disposes it afterwards. The constructor therefore switches demo mode on before
 * every test, and Dispose switches it off again so other test classes take the repository path.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Repositories;
using DorneNo.Services;
using NSubstitute;
using Xunit;

// Demo mode is one static setting, so no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DorneNo.Tests
{
    public class DemoModeTests : IDisposable
    {
        public DemoModeTests()
        {
            Configuration.Current.IsInDemoMode = true;
        }

        public void Dispose()
        {
            Configuration.Current.IsInDemoMode = false;
        }

        [Fact]
        public async Task UserServiceServesTheDemoUserAndPatientsInsteadOfTheInjectedRepository()
        {
            var injected = Substitute.For<IUserRepository>();
            var service = new UserService(injected);

            // The substitute has no stubs, so every string checked below must come from the demo
            // data.
            Assert.Equal("Demo Verpleegkundige", (await service.FetchUserObject()).Name);
            Assert.Equal("Demo Administrator", (await service.FetchAdminUserObject()).Name);
            Assert.Equal("Jan Peeters", (await service.FetchPatient("90010100123")).Name);
            Assert.Equal("85123100456", (await service.FetchPatientSsin("2")).Ssin);
            Assert.Equal("demo-token", (await service.SwitchRole("Arts")).AccessToken);
            Assert.Equal("demo-token", (await service.SwitchDivision("Noord")).AccessToken);
            // An SSIN outside the demo set fails with a ServiceException whose message names that
            // SSIN, and an unknown patient id fails the same way.
            var error = await Assert.ThrowsAsync<ServiceException>(() => service.FetchPatient("00000000000"));
            Assert.Contains("00000000000", error.Message);
            await Assert.ThrowsAsync<ServiceException>(() => service.FetchPatientSsin("99"));
            // ReceivedCalls is empty only if no member of the substitute was called, which proves
            // that demo mode bypassed the injected repository.
            Assert.Empty(injected.ReceivedCalls());
        }

        [Fact]
        public async Task DossierServiceServesTheDemoDossierPartsByRoleInsteadOfTheInjectedRepository()
        {
            var injected = Substitute.For<IDossierRepository>();
            var service = new DossierService(injected);

            var parts = await service.FetchDossierOnderdelen("90010100123", "Arts");
            // Assert.Equal on sequences also checks order, so the demo parts for the Arts role
            // must come in exactly this order.
            Assert.Equal(new[] { "Medicatie", "Allergieen", "Documenten" }, parts.Select(p => p.Name));
            Assert.Equal("Dossier of Jan Peeters", (await service.FetchDossier("90010100123")).Name);
            Assert.Contains(await service.FetchDossierOnderdelenAdmin(), p => p.Name == "Administrators");
            var rechten = new DossierRechten();
            // In demo mode the rights object comes back as the very instance passed in, and
            // removing access reports success.
            Assert.Same(rechten, await service.AllowAccessToPage(rechten));
            Assert.True(await service.RemoveAccessToPage("1"));
            // A role without demo parts fails with a message naming the role, and an unknown SSIN
            // fails for both the parts and the dossier.
            var error = await Assert.ThrowsAsync<ServiceException>(() => service.FetchDossierOnderdelen("90010100123", "Kok"));
            Assert.Contains("Kok", error.Message);
            await Assert.ThrowsAsync<ServiceException>(() => service.FetchDossierOnderdelen("00000000000", "Arts"));
            await Assert.ThrowsAsync<ServiceException>(() => service.FetchDossier("00000000000"));
            Assert.Empty(injected.ReceivedCalls());
        }
    }
}

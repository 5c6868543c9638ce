/*
 * Checks ZorgService, which is built from a care repository and an allergy repository. It orders
 * and filters the care list, forwards care-dossier lookups to the right repository, and turns a
 * repository error into a ServiceException. The fields are created anew for every test, so stubs
 * never carry over from one test into the next.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Model.Requests;
using DorneNo.Repositories;
using DorneNo.Services;
using NSubstitute;
using Xunit;
using static DorneNo.Tests.RepositoryResults;

namespace DorneNo.Tests
{
    public class ZorgServiceTests
    {
        private readonly IZorgRepository _zorgRepository = Substitute.For<IZorgRepository>();
        private readonly IAllergieenRepository _allergieenRepository = Substitute.For<IAllergieenRepository>();
        private readonly ZorgService _service;

        public ZorgServiceTests()
        {
            _service = new ZorgService(_zorgRepository, _allergieenRepository);
        }

        [Fact]
        public async Task TheCareListIsNewestFirstAndOnlyCurrentDropsEndedCare()
        {
            // The three entries are care with no end date, care whose end lies in the past, and
            // care ending tomorrow, supplied oldest first to show that the service reorders them.
            var oldest = new FullZorg { DatumBegin = new DateTime(2020, 1, 1) };
            var ended = new FullZorg { DatumBegin = new DateTime(2021, 1, 1), DatumEinde = new DateTime(2021, 6, 1) };
            var newest = new FullZorg { DatumBegin = new DateTime(2022, 1, 1), DatumEinde = DateTime.Now.AddDays(1) };
            _zorgRepository.FetchCurrentZorgen("s", Skipping(10, "z1")).Returns(Ok(Page(oldest, ended, newest)));
            _zorgRepository.FetchZorgHistoriek("s", Skipping(50, null)).Returns(Ok(Page(oldest, ended, newest)));

            // With only current care, the ended entry is dropped and the rest are sorted by
            // DatumBegin, newest first, giving newest then oldest.
            Assert.Equal(new[] { newest, oldest }, (await _service.LoadMore("s", 10, "z1")).Payload);
            // With false, the historical call with 50 items and no skip list supplies the list, so
            // ended care stays and only the order changes to newest, ended, oldest.
            Assert.Equal(new[] { newest, ended, oldest }, (await _service.FetchZorgen("s", false)).Payload);
        }

        [Fact]
        public async Task CareDossiersOfATypeAndTheirDetailsAreFetched()
        {
            var dossiers = new List<SmallDossier>();
            var dossier = new FullZorgdossier();
            var timeParameters = new List<FullTIMEParameter>();
            var parameters = new List<ParameterTypeList>();
            var fotos = new List<FullFoto>();
            var behandeling = new FullBehandeling();
            var documenten = new List<FullVerslag>();
            var type = TypeZorgDossier.Wondzorg;
            _zorgRepository.FetchWondzorgDossiers("s", type).Returns(Ok(dossiers));
            // FetchWondZorgDossierById takes the id before the type while the repository takes the
            // type before the id, so this stub checks that the service swaps them.
            _zorgRepository.FetchWondzorgDossier("s", type, "d").Returns(Ok(dossier));
            _zorgRepository.FetchZorgTimeParameters("s", type, "d").Returns(Ok(timeParameters));
            _zorgRepository.FetchZorgParameters("s", type, "d").Returns(Ok(parameters));
            _zorgRepository.FetchZorgFotos("s", type, "d").Returns(Ok(fotos));
            _zorgRepository.FetchZorgBehandeling("s", type, "d").Returns(Ok(behandeling));
            _zorgRepository.FetchZorgDocumenten("s", type, "d").Returns(Ok(documenten));

            Assert.Same(dossiers, await _service.FetchWondzorgDossiers("s", type));
            Assert.Same(dossier, await _service.FetchWondZorgDossierById("s", "d", type));
            Assert.Same(timeParameters, await _service.FetchZorgTimeParameters("s", type, "d"));
            Assert.Same(parameters, await _service.FetchZorgParameters("s", type, "d"));
            Assert.Same(fotos, await _service.FetchZorgdossierFotos("s", type, "d"));
            Assert.Same(behandeling, await _service.FetchZorgBehandeling("s", type, "d"));
            Assert.Same(documenten, await _service.FetchZorgDocumenten("s", type, "d"));
        }

        [Fact]
        public async Task RelevantAllergiesNutritionAndHydrationAreFetched()
        {
            var allergies = new Allergie[0];
            var voeding = new VoedingsInfo[0];
            var hydratatie = new HydratatieToestand[0];
            // Relevant allergies come from the second repository, asked for the Medicaatbedeling
            // context with a limit of 50, while nutrition and hydration come from the care
            // repository.
            _allergieenRepository.FetchRelevantAllergies("s", "Medicaatbedeling", 50).Returns(Ok(allergies));
            _zorgRepository.FetchVoedingsInfo("s").Returns(Ok(voeding));
            _zorgRepository.FetchHydratatieToestanden("s").Returns(Ok(hydratatie));

            Assert.Same(allergies, await _service.FetchRelevantAllergies("s"));
            Assert.Same(voeding, await _service.FetchVoedingsInfo("s"));
            Assert.Same(hydratatie, await _service.FetchHydratatieToestanden("s"));
        }

        [Fact]
        public async Task ARepositoryErrorOnTheCareListIsAServiceException()
        {
            // Arg.Any matches whatever paging request the service builds, so only the error result
            // matters here.
            _zorgRepository.FetchCurrentZorgen("s", Arg.Any<PaginatedRequest>()).Returns(Error<PagedResult<FullZorg>>("server down"));

            // FetchZorgen with only an SSIN must go through FetchCurrentZorgen, the only stubbed
            // call, and the ServiceException carries the repository's message unchanged.
            var error = await Assert.ThrowsAsync<ServiceException>(() => _service.FetchZorgen("s"));
            Assert.Equal("server down", error.Message);
        }
    }
}

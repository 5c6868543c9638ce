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
        public async Task ARepositoryErrorOnTheCareListIsAServiceException()
        {
            _zorgRepository.FetchCurrentZorgen("s", Arg.Any<PaginatedRequest>()).Returns(Error<PagedResult<FullZorg>>("server down"));

            var error = await Assert.ThrowsAsync<ServiceException>(() => _service.FetchZorgen("s"));
            Assert.Equal("server down", error.Message);
        }
    }
}

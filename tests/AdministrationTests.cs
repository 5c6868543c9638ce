/*
 * Checks the administration services against NSubstitute stubs of their repositories. Each test
 * stubs what a repository answers for the exact arguments a service should pass on, then asserts
 * the service hands back that same object, or true or false where the service reports a bool.
 * Assert.Same holds only when the service returns the repository's content itself, and a call made
 * with other arguments would not reach the stub, so a wrong argument fails the test too.
 */
using System;
using System.Collections.Generic;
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
    public class AdministrationTests
    {
        /// <summary>
        /// LoadMore(10, "a1,a2") must reach the repository with that count and skip-list;
        /// AddAministrator must return the repository's Result object itself, while
        /// RemoveAministrator turns a successful Result into true.
        /// </summary>
        [Fact]
        public async Task AdministratorsAreListedPagedAddedAndRemoved()
        {
            var repo = Substitute.For<IAdministratorRepository>();
            var page = Page(new Administrator());
            var model = new AddAdministratorModel();
            var added = new Result();
            repo.FetchAdministrators(Skipping(10, "a1,a2")).Returns(Ok(page));
            repo.AddAdministrator(model).Returns(Task.FromResult(added));
            repo.RemoveAdministrator("a1").Returns(Ok());
            var service = new AdministratorService(repo);

            // Each assertion depends on its stub above: if the service changed the count or
            // skip-list, FetchAdministrators would not match and the page would not come back.
            Assert.Same(page, await service.LoadMore(10, "a1,a2"));
            Assert.Same(added, await service.AddAministrator(model));
            Assert.True(await service.RemoveAministrator("a1"));
        }

        /// <summary>
        /// The test expects a skip-list of only whitespace, here " ", to reach the repository as no
        /// skip-list at all, with the count 10 kept.
        /// </summary>
        [Fact]
        public async Task ABlankSkipListLeavesIdsToSkipUnset()
        {
            var repo = Substitute.For<IAdministratorRepository>();
            var page = Page<Administrator>();
            repo.FetchAdministrators(Skipping(10, null)).Returns(Ok(page));

            Assert.Same(page, await new AdministratorService(repo).LoadMore(10, " "));
        }

        /// <summary>
        /// Each bool-returning call below is stubbed with an error Result, so each service must
        /// report false instead of true; the five services share this mapping from HasError to
        /// false.
        /// </summary>
        [Fact]
        public async Task ARepositoryErrorIsFalseWhereTheServiceReportsABool()
        {
            var administrators = Substitute.For<IAdministratorRepository>();
            administrators.RemoveAdministrator("a").Returns(Error("refused"));
            var feedback = Substitute.For<IFeedbackRepository>();
            feedback.SendFeedback("s", Arg.Any<Feedback>()).Returns(Error("refused"));
            var rechten = Substitute.For<IToegangsRechtenRepository>();
            rechten.UpdateToegangsRechten(Arg.Any<ToegangsRechten>()).Returns(Error("refused"));
            var parameters = Substitute.For<IParameterRepository>();
            // The parameter list is null here and must be passed on as null, since the stub
            // matches only that argument.
            parameters.CreateParameter("s", null).Returns(Error("refused"));
            var tokens = Substitute.For<ISecurityTokensRepository>();
            tokens.AddDivisionConsumer(Arg.Any<DivisionConsumer>()).Returns(Error("refused"));

            // An exception from any of these calls would fail the test, so false is the only
            // accepted answer to a repository error.
            Assert.False(await new AdministratorService(administrators).RemoveAministrator("a"));
            Assert.False(await new FeedbackService(feedback).SendFeedback("s", new Feedback()));
            Assert.False(await new ToegangsRechtenService(rechten).UpdateToegangsRechten(new ToegangsRechten()));
            Assert.False(await new ParameterService(parameters).CreateParameter("s", null));
            Assert.False(await new SecurityTokensService(tokens).AddDivisionConsumer(new DivisionConsumer()));
        }

        /// <summary>
        /// FetchAuditLogs asks for 5 entries with no skip-list, while LoadMore passes the caller's
        /// count, here 20, and skip-list "l1"; both must forward the dates, flag, tab and search id
        /// unchanged.
        /// </summary>
        [Fact]
        public async Task AuditLogsAreFetchedWithTheirFiltersFiveAtFirstThenPaged()
        {
            var repo = Substitute.For<IAuditLogsRepository>();
            var from = new DateTime(2026, 1, 1);
            var to = new DateTime(2026, 2, 1);
            var first = Page(new AuditLog());
            var next = Page(new AuditLog());
            repo.FetchAuditLogs(from, to, true, Skipping(5, null), AuditTabsEnum.ForMe, "id").Returns(Ok(first));
            repo.FetchAuditLogs(from, to, true, Skipping(20, "l1"), AuditTabsEnum.ForMe, "id").Returns(Ok(next));
            var service = new AuditLogsService(repo);

            Assert.Same(first, await service.FetchAuditLogs(from, to, true, AuditTabsEnum.ForMe, "id"));
            Assert.Same(next, await service.LoadMore(20, "l1", from, to, true, AuditTabsEnum.ForMe, "id"));
        }

        /// <summary>
        /// BreakTheGlassService.LoadMore takes the date range first, then count and skip-list; the
        /// null end date must reach the repository as null, and RequestBreakTheGlass must return
        /// the repository's Result object itself.
        /// </summary>
        [Fact]
        public async Task BreakTheGlassHistoryIsPagedAndARequestPassesTheResultOn()
        {
            var repo = Substitute.For<IBreakTheGlassRepository>();
            var from = new DateTime(2026, 1, 1);
            var page = Page(new ConsumerBreakTheGlassDetail());
            var requested = new Result();
            repo.FetchBreakTheGlass(from, null, Skipping(10, "b1")).Returns(Ok(page));
            repo.RequestBreakTheGlass("s", "emergency").Returns(Task.FromResult(requested));
            var service = new BreakTheGlassService(repo);

            Assert.Same(page, await service.LoadMore(from, null, 10, "b1"));
            Assert.Same(requested, await service.RequestBreakTheGlass("s", "emergency"));
        }

        /// <summary>
        /// FetchCheckAlive must pass the division string on unchanged and return the repository's
        /// CheckAlive content itself.
        /// </summary>
        [Fact]
        public async Task CheckAliveIsFetchedForADivision()
        {
            var repo = Substitute.For<ICheckAliveRepository>();
            var alive = new CheckAlive();
            repo.FetchCheckAlive("noord").Returns(Ok(alive));

            Assert.Same(alive, await new CheckAliveService(repo).FetchCheckAlive("noord"));
        }

        /// <summary>
        /// GetDivisions must return the repository's list object itself, not a copy.
        /// </summary>
        [Fact]
        public async Task DivisionsAreListed()
        {
            var repo = Substitute.For<IDivisieRepository>();
            var divisions = new List<FullDivisionName>();
            repo.GetDivisions().Returns(Ok(divisions));

            Assert.Same(divisions, await new DivisieService(repo).GetDivisions());
        }

        /// <summary>
        /// AddOrEditToegelatenOrganisatie adds when given a non-empty id: the object reaching
        /// AddToegelatenOrganisatie has Id "new", not its earlier "old". With an empty id it edits
        /// under the object's own Id, here "own".
        /// </summary>
        [Fact]
        public async Task OrganisationsAreListedAddedUnderTheGivenIdEditedUnderTheirOwnAndRemoved()
        {
            var repo = Substitute.For<IOrganisatieRepository>();
            var all = new List<ToegelatenOrganisatie>();
            var added = new ToegelatenOrganisatie();
            var edited = new ToegelatenOrganisatie();
            repo.FetchAllToegelatenOrganisaties().Returns(Ok(all));
            repo.AddToegelatenOrganisatie(Arg.Is<ToegelatenOrganisatie>(o => o.Id == "new")).Returns(Ok(added));
            repo.EditToegelatenOrganisatie("own", Arg.Any<ToegelatenOrganisatie>()).Returns(Ok(edited));
            repo.RemoveOrganisatie("own").Returns(Ok());
            var service = new OrganisatieService(repo);

            Assert.Same(all, await service.FetchAlleToegelatenOrganisaties());
            // The stub for adding matches only an object whose Id is "new", so this passes only if
            // the given id replaces "old" before the call.
            Assert.Same(added, await service.AddOrEditToegelatenOrganisatie(new ToegelatenOrganisatie { Id = "old" }, "new"));
            Assert.Same(edited, await service.AddOrEditToegelatenOrganisatie(new ToegelatenOrganisatie { Id = "own" }, ""));
            Assert.True(await service.RemoveOrganisatie("own"));
        }

        /// <summary>
        /// Hospitals follow the organisation rule: a given id "new" leads to adding with that Id,
        /// and a null id leads to editing under the object's own Id "own".
        /// </summary>
        [Fact]
        public async Task HospitalsAreListedAddedUnderTheGivenIdAndEditedUnderTheirOwn()
        {
            var repo = Substitute.For<IZiekenHuisRepository>();
            var all = new List<ToegelatenZiekenhuis>();
            var added = new ToegelatenZiekenhuis();
            var edited = new ToegelatenZiekenhuis();
            repo.FetchAllToegelatenZiekenhuizen().Returns(Ok(all));
            repo.AddToegelatenZiekenhuis(Arg.Is<ToegelatenZiekenhuis>(z => z.Id == "new")).Returns(Ok(added));
            repo.EditToegelatenZiekenhuis("own", Arg.Any<ToegelatenZiekenhuis>()).Returns(Ok(edited));
            var service = new ZiekenhuisService(repo);

            Assert.Same(all, await service.FetchAlleToegelatenZiekenhuizen());
            Assert.Same(added, await service.AddOrEditToegelatenZiekenhuis(new ToegelatenZiekenhuis { Id = "old" }, "new"));
            Assert.Same(edited, await service.AddOrEditToegelatenZiekenhuis(new ToegelatenZiekenhuis { Id = "own" }, null));
        }

        /// <summary>
        /// AddAccessToken must pass the DivisionConsumer on and return the repository's token; the
        /// token and consumer removals and AddDivisionConsumer turn success into true, and
        /// LoadMoreDivisionConsumers forwards count 10 and skip-list "c1".
        /// </summary>
        [Fact]
        public async Task AccessTokensAndDivisionConsumersAreListedAddedAndRemoved()
        {
            var repo = Substitute.For<ISecurityTokensRepository>();
            var tokens = new List<AccessTokens>();
            var token = new AccessTokens();
            var consumer = new DivisionConsumer();
            var page = Page(consumer);
            repo.FetchAllAccessTokens().Returns(Ok(tokens));
            repo.AddAccessToken(consumer).Returns(Ok(token));
            repo.RemoveAccessToken("t").Returns(Ok());
            repo.FetchAllDivisionConsumers(Skipping(10, "c1")).Returns(Ok(page));
            repo.AddDivisionConsumer(consumer).Returns(Ok());
            repo.RemoveDivisionConsumer("d").Returns(Ok());
            var service = new SecurityTokensService(repo);

            Assert.Same(tokens, await service.GetAllAccessTokens());
            Assert.Same(token, await service.AddAccessToken(consumer));
            Assert.True(await service.RemoveAccessToken("t"));
            Assert.Same(page, await service.LoadMoreDivisionConsumers(10, "c1"));
            Assert.True(await service.AddDivisionConsumer(consumer));
            Assert.True(await service.RemoveDivisionConsumer("d"));
        }

        /// <summary>
        /// RemoveToegangsRecht forwards its id and UpdateToegangsRechten its object; both turn a
        /// successful Result into true.
        /// </summary>
        [Fact]
        public async Task AccessRightsAreRemovedAndUpdated()
        {
            var repo = Substitute.For<IToegangsRechtenRepository>();
            var rechten = new ToegangsRechten();
            repo.RemoveToegangsRechten("s").Returns(Ok());
            repo.UpdateToegangsRechten(rechten).Returns(Ok());
            var service = new ToegangsRechtenService(repo);

            Assert.True(await service.RemoveToegangsRecht("s"));
            Assert.True(await service.UpdateToegangsRechten(rechten));
        }
    }
}

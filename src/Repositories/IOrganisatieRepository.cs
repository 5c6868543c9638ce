/*
 * Lists, adds, edits and removes ToegelatenOrganisatie entries; editing takes the target id as an
 * argument apart from the object, and both add and edit answer with an entry inside the Result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;

namespace DorneNo.Repositories
{
    public interface IOrganisatieRepository
    {
        Task<Result<List<ToegelatenOrganisatie>>> FetchAllToegelatenOrganisaties();
        Task<Result<ToegelatenOrganisatie>> AddToegelatenOrganisatie(ToegelatenOrganisatie organisatie);
        Task<Result<ToegelatenOrganisatie>> EditToegelatenOrganisatie(string id, ToegelatenOrganisatie organisatie);
        Task<Result> RemoveOrganisatie(string organisatieId);
    }
}

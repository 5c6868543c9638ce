/*
 * Declares management of allowed organisations: listing all of them, adding or editing one with an
 * id string, and removing one by id with a success flag.
 */
using DorneNo.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DorneNo.Services
{
    public interface IOrganisatieService
    {
        Task<List<ToegelatenOrganisatie>> FetchAlleToegelatenOrganisaties();
        Task<ToegelatenOrganisatie> AddOrEditToegelatenOrganisatie(ToegelatenOrganisatie organisatie, string Id);
        Task<bool> RemoveOrganisatie(string organisatieId);
    }
}

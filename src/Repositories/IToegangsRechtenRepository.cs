/*
 * Removes ToegangsRechten by a string id and updates them from an object; each call returns a bare
 * Result.
 */
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;

namespace DorneNo.Repositories
{
    public interface IToegangsRechtenRepository
    {
        Task<Result> RemoveToegangsRechten(string id);
        Task<Result> UpdateToegangsRechten(ToegangsRechten toegangsRechten);
    }
}

/*
 * Fetches the CheckAlive record for one division, given by its name string.
 */
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;

namespace DorneNo.Repositories
{
    public interface ICheckAliveRepository
    {
        Task<Result<CheckAlive>> FetchCheckAlive(string division);
    }
}

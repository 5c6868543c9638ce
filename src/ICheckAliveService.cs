/*
 * Declares one asynchronous lookup of a CheckAlive record for a given division string.
 */
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Repositories;
using DorneNo.Repositories.JsonRepositories;

namespace DorneNo.Services
{

    public interface ICheckAliveService
    {
        Task<CheckAlive> FetchCheckAlive(string division);
    }
}

/*
 * Fetches the ContactPersonen of one patient SSIN, inside a Result carrying any error.
 */
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;

namespace DorneNo.Repositories
{
    public interface IContactPersonenRepository
    {
        Task<Result<ContactPersonen>> FetchContactPersonen(string patientssin);
    }
}

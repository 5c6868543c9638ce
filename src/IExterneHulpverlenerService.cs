/*
 * Declares one asynchronous lookup returning a single ExterneHulpverlener for a patient SSIN.
 */
using DorneNo.Model;
using System.Threading.Tasks;

namespace DorneNo.Services
{
    public interface IExterneHulpverlenerService
    {
        Task<ExterneHulpverlener> FetchExterneHulpverleners(string patientssin);
    }
}

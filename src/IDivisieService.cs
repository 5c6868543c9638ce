/*
 * Declares an asynchronous contract that yields the list of full division names.
 */
using DorneNo.Model;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace DorneNo.Services
{
    public interface IDivisieService
    {
        Task<List<FullDivisionName>> GetDivisions();
    }
}

/*
 * Lists divisions as FullDivisionName entries inside a Result; the call takes no arguments.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;

namespace DorneNo.Repositories
{
    public interface IDivisieRepository
    {
        Task<Result<List<FullDivisionName>>> GetDivisions();
    }
}

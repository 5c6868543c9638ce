/*
 * Declares listing all allowed hospitals and adding or editing one by id, which returns the
 * resulting ToegelatenZiekenhuis.
 */
using DorneNo.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DorneNo.Services
{
    public interface IZiekenhuisService
    {
        Task<List<ToegelatenZiekenhuis>> FetchAlleToegelatenZiekenhuizen();
        Task<ToegelatenZiekenhuis> AddOrEditToegelatenZiekenhuis(ToegelatenZiekenhuis ziekenhuis, string id);
    }
}

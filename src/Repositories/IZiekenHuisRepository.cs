/*
 * Lists, adds and edits ToegelatenZiekenhuis entries; editing takes the target id as an argument
 * apart from the object, and add and edit answer with an entry.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;

namespace DorneNo.Repositories
{
    public interface IZiekenHuisRepository
    {
        Task<Result<List<ToegelatenZiekenhuis>>> FetchAllToegelatenZiekenhuizen();
        Task<Result<ToegelatenZiekenhuis>> AddToegelatenZiekenhuis(ToegelatenZiekenhuis ziekenhuis);
        Task<Result<ToegelatenZiekenhuis>> EditToegelatenZiekenhuis(string id, ToegelatenZiekenhuis ziekenhuis);
    }
}

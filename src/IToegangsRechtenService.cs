/*
 * Declares removing access rights by SSIN and updating them from a ToegangsRechten object, each
 * reporting success.
 */
using DorneNo.Model;
using System.Threading.Tasks;

namespace DorneNo.Services
{
    public interface IToegangsRechtenService
    {
        Task<bool> RemoveToegangsRecht(string ssin);
        Task<bool> UpdateToegangsRechten(ToegangsRechten toegangsRechten);
    }
}

using System;
using System.Threading.Tasks;
using DorneNo.Model.Common;
using DorneNo.Repositories.JsonRepositories;
using DorneNo.Services;

namespace DorneNo.Example
{
    /// <summary>
    /// Runs the library in demo mode: prints the demo user, the patient with the SSIN given as the
    /// first argument and the dossier parts for the role given as the second.
    /// </summary>
    public static class Program
    {
        public static async Task<int> Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("Usage: DorneNo.Example <patient SSIN> <role>");
                return 2;
            }

            Configuration.Current.IsInDemoMode = true;
            var userService = new UserService(new UserJsonRepository());
            var dossierService = new DossierService(new DossierJsonRepository());
            try
            {
                var user = await userService.FetchUserObject().ConfigureAwait(false);
                Console.WriteLine($"User: {user.Name}");

                var patient = await userService.FetchPatient(args[0]).ConfigureAwait(false);
                Console.WriteLine($"Patient: {patient.Name} ({patient.Ssin})");

                Console.WriteLine($"Dossier parts for {args[1]}:");
                foreach (var part in await dossierService.FetchDossierOnderdelen(args[0], args[1]).ConfigureAwait(false))
                    Console.WriteLine($"  {part.Name}");
                return 0;
            }
            catch (ServiceException ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 1;
            }
        }
    }
}

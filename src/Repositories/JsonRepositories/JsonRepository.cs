using System.IO;
using System.Threading.Tasks;
using DorneNo.Model.Common;
using Newtonsoft.Json.Linq;

namespace DorneNo.Repositories.JsonRepositories
{
    /// <summary>
    /// Base of the demo-mode repositories: each reads its demo data from one JSON file embedded in
    /// the assembly.
    /// </summary>
    public abstract class JsonRepository
    {
        protected JsonRepository(string resourceName)
        {
            using (var stream = typeof(JsonRepository).Assembly.GetManifestResourceStream(resourceName))
            using (var reader = new StreamReader(stream))
            {
                Data = JObject.Parse(reader.ReadToEnd());
            }
        }

        protected JObject Data { get; }

        /// <summary>
        /// A successful Result with content, or an error Result with message when content is null
        /// because the demo data does not hold it.
        /// </summary>
        protected static Task<Result<T>> Found<T>(T content, string message) where T : class
        {
            return Task.FromResult(content == null
                ? new Result<T> { HasError = true, ErrorMessage = message }
                : new Result<T> { Content = content });
        }
    }
}

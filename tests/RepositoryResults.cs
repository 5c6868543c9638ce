/*
 * Builds the canned replies that the repository substitutes return, and the argument matcher the
 * tests use for paged requests.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using DorneNo.Model.Common;
using DorneNo.Model.Requests;
using NSubstitute;

namespace DorneNo.Tests
{
    /// <summary>
    /// What the substituted repositories answer, and the page requests that the tests expect.
    /// </summary>
    internal static class RepositoryResults
    {
        /// <summary>
        /// Ok wraps content in an already completed task of a result with HasError unset, while
        /// Error sets HasError and a message that services surface as the ServiceException message.
        /// </summary>
        public static Task<Result<T>> Ok<T>(T content) => Task.FromResult(new Result<T> { Content = content });

        public static Task<Result<T>> Error<T>(string message) => Task.FromResult(new Result<T> { HasError = true, ErrorMessage = message });

        public static Task<Result> Ok() => Task.FromResult(new Result());

        public static Task<Result> Error(string message) => Task.FromResult(new Result { HasError = true, ErrorMessage = message });

        /// <summary>
        /// The params array lets a test write Page(a, b, c) and keeps the items in that order in
        /// Payload.
        /// </summary>
        public static PagedResult<T> Page<T>(params T[] items) => new PagedResult<T> { Payload = items.ToList() };

        /// <summary>
        /// Matches a request for maxResults items whose skip-list unpacks to idsToSkip (null: unset).
        /// </summary>
        public static PaginatedRequest Skipping(int maxResults, string idsToSkip)
            => Arg.Is<PaginatedRequest>(r => r.MaxResults == maxResults && Unpack(r.IdsToSkip) == idsToSkip);

        /// <summary>
        /// IdsToSkip is base64 text of gzip-compressed data. A null stays null, so Skipping(50,
        /// null) matches only requests that set no skip list, and any other value is decompressed
        /// and compared as text.
        /// </summary>
        private static string Unpack(string base64)
        {
            if (base64 == null)
                return null;
            using (var gzip = new GZipStream(new MemoryStream(Convert.FromBase64String(base64)), CompressionMode.Decompress))
            using (var reader = new StreamReader(gzip))
                return reader.ReadToEnd();
        }
    }
}

namespace DorneNo.Model.Requests
{
    /// <summary>
    /// Page request: at most MaxResults items, leaving out the ids in IdsToSkip (a skip-list,
    /// gzip-compressed and Base64-encoded).
    /// </summary>
    public class PaginatedRequest
    {
        public PaginatedRequest(int maxResults)
        {
            MaxResults = maxResults;
        }

        public int MaxResults { get; set; }
        public string IdsToSkip { get; set; }
    }
}

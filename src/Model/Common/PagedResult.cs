using System.Collections.Generic;

namespace DorneNo.Model.Common
{
    /// <summary>
    /// One page of a paged list.
    /// </summary>
    public class PagedResult<T>
    {
        public List<T> Payload { get; set; }
    }
}

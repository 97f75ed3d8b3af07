using System.Collections.Generic;

namespace Meldafen.Services.Models
{
    /// <summary>
    /// One page of a paged list. Next is the address of the following page, null on the last one.
    /// </summary>
    public class Page<T>
    {
        public int PageNumber { get; set; }

        public int PageSize { get; set; }

        public List<T> Items { get; set; }

        public string Next { get; set; }
    }
}

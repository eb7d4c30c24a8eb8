namespace PitaraLuceneSearch.UI
{
    /// <summary>
    /// Represents a single favorite query with description
    /// </summary>
    public class FavoriteQuery
    {
        /// <summary>
        /// Gets or sets the search query
        /// </summary>
        public string Query { get; set; }

        /// <summary>
        /// Gets or sets the query description
        /// </summary>
        public string QueryDescription { get; set; }
    }
}

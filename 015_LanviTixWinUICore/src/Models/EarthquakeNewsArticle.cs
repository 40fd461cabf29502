/*
 * Data holder for one earthquake news article; Title and Url are declared non-nullable.
 */
namespace LanviTix.WinUI.Core.Models
{
    public class EarthquakeNewsArticle
    {
        public string Title { get; set; }
        public string Url { get; set; }
        public string? Description { get; set; }
        public string? ImageUrl { get; set; }
        public string? Source { get; set; }
    }
}

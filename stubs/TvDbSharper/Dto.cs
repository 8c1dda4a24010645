// Stand-in for the TvDbSharper.Dto types that the program reads. Strings the catalogue leaves out
// come back empty, as TheTVDB sends them.
namespace TvDbSharper.Dto
{
    public class TvDbResponse<T>
    {
        public T Data { get; set; }
        public Links Links { get; set; } = new Links();
    }

    public class Links
    {
        public int? Last { get; set; }
    }

    public class SeriesSearchResult
    {
        public int Id { get; set; }
        public string SeriesName { get; set; } = string.Empty;
    }

    public class Series
    {
        public string SeriesName { get; set; } = string.Empty;
        public string Overview { get; set; } = string.Empty;
        public string Rating { get; set; } = string.Empty;
        public string FirstAired { get; set; } = string.Empty;
        public string Runtime { get; set; } = string.Empty;
        public string Banner { get; set; } = string.Empty;
    }

    public class BasicEpisode
    {
        public int Id { get; set; }
        public int? AiredSeason { get; set; }
        public int? AiredEpisodeNumber { get; set; }
        public string EpisodeName { get; set; } = string.Empty;
        public string FirstAired { get; set; } = string.Empty;
        public string Overview { get; set; } = string.Empty;
    }

    /// <summary>
    /// Not a TvDbSharper type: it is one series of the catalogue file, with its episodes inline.
    /// </summary>
    internal class CatalogueSeries : Series
    {
        public int Id { get; set; }
        public BasicEpisode[] Episodes { get; set; } = new BasicEpisode[0];
    }
}

// Stand-in for the TvDbSharper client and TheTVDB web service: it answers from the local JSON
// catalogue named by the environment variable TVDB_DATA.
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using TvDbSharper.Dto;

namespace TvDbSharper
{
    public class TvDbClient
    {
        public AuthenticationClient Authentication { get; } = new AuthenticationClient();
        public SearchClient Search { get; } = new SearchClient();
        public SeriesClient Series { get; } = new SeriesClient();

        internal static CatalogueSeries[] Catalogue()
        {
            // The catalogue file is read again on every call, so a test can rewrite it between
            // requests.
            return JsonConvert.DeserializeObject<CatalogueSeries[]>(File.ReadAllText(Environment.GetEnvironmentVariable("TVDB_DATA")));
        }

        internal static CatalogueSeries Find(int seriesId)
        {
            CatalogueSeries series = Catalogue().FirstOrDefault(x => x.Id == seriesId);
            if (series == null)
            {
                // Every missing resource throws a plain Exception here, while TvDbSharper throws
                // its TvDbServerException for a 404.
                throw new Exception("Resource not found");
            }
            return series;
        }
    }

    public class AuthenticationClient
    {
        // Sign-in is a plain stand-in: every key is accepted.
        public Task AuthenticateAsync(string apiKey, string username, string userKey)
        {
            return Task.FromResult(0);
        }
    }

    public class SearchClient
    {
        public Task<TvDbResponse<SeriesSearchResult[]>> SearchSeriesByNameAsync(string name)
        {
            return Task.Run(() =>
            {
                SeriesSearchResult[] found = TvDbClient.Catalogue()
                    .Where(x => name.Trim().Length > 0 && x.SeriesName.IndexOf(name.Trim(), StringComparison.OrdinalIgnoreCase) >= 0)
                    .Select(x => new SeriesSearchResult { Id = x.Id, SeriesName = x.SeriesName }).ToArray();
                if (found.Length == 0)
                {
                    throw new Exception("Resource not found");
                }
                return new TvDbResponse<SeriesSearchResult[]> { Data = found };
            });
        }
    }

    public class SeriesClient
    {
        private const int PAGE_SIZE = 100;

        public Task<TvDbResponse<Series>> GetAsync(int seriesId)
        {
            return Task.Run(() => new TvDbResponse<Series> { Data = TvDbClient.Find(seriesId) });
        }

        public Task<TvDbResponse<BasicEpisode[]>> GetEpisodesAsync(int seriesId, int page)
        {
            return Task.Run(() =>
            {
                BasicEpisode[] episodes = TvDbClient.Find(seriesId).Episodes;
                return new TvDbResponse<BasicEpisode[]>
                {
                    Data  = episodes.Skip((page - 1) * PAGE_SIZE).Take(PAGE_SIZE).ToArray(),
                    Links = new Links { Last = Math.Max(1, (episodes.Length + PAGE_SIZE - 1) / PAGE_SIZE) }
                };
            });
        }
    }
}

// Stand-in for the outside indexing library: searches an index file, one item a line.
using System.Text;
using DM2ContentIndexingMsg;

namespace DM2DNXWebBusiness
{
    public class IndexingServiceFactory
    {
        public static IndexingService CreateService() => new IndexingService();
    }

    public class IndexingService
    {
        public IQueryCollection QueryParams;

        public Stream Export(CVSearchReq req)
        {
            var items = File.ReadLines(Environment.GetEnvironmentVariable("INDEX_FILE") ?? "stubs/index.txt")
                .Where(item => item.Contains(req.keyword ?? "", StringComparison.OrdinalIgnoreCase));
            if (int.TryParse(QueryParams["limit"], out int limit))
            {
                items = items.Take(limit);
            }
            return new MemoryStream(Encoding.UTF8.GetBytes(string.Concat(items.Select(item => item + "\n"))));
        }
    }
}

// Stand-in for the forms module's cache service (Umbraco.Forms.Core.Services): an in-memory cache
// keyed by text, from which the add-on clears a form's entry.
using System.Collections.Concurrent;

namespace Umbraco.Forms.Core.Services
{
    public static class CacheService
    {
        public static readonly ConcurrentDictionary<string, object> Items = new ConcurrentDictionary<string, object>();

        public static void ClearCacheItem(string key)
        {
            Items.TryRemove(key, out _);
        }
    }
}

// Replacement for outside code (LTP.Common) that no registry serves,
// written from the BLLs' calls: only the members they use.
using System;
using System.Runtime.Caching;

namespace LTP.Common
{
    /// <summary>
    /// 缓存相关的操作类
    /// </summary>
    public class DataCache
    {
        /// <summary>
        /// 获取当前应用程序指定CacheKey的Cache值
        /// </summary>
        public static object GetCache(string CacheKey)
        {
            return MemoryCache.Default.Get(CacheKey);
        }

        /// <summary>
        /// 设置当前应用程序指定CacheKey的Cache值,到 absoluteExpiration 为止
        /// </summary>
        public static void SetCache(string CacheKey, object objObject, DateTime absoluteExpiration, TimeSpan slidingExpiration)
        {
            MemoryCache.Default.Set(CacheKey, objObject, new CacheItemPolicy { AbsoluteExpiration = absoluteExpiration });
        }
    }
}

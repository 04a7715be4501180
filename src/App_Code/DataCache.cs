/*
 * Thin static wrapper over MemoryCache.Default, so every caller in the process shares one store
 * keyed by string, with entries that expire at a fixed time after they are set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Caching;

namespace App_Code
{
    public class DataCache
    {
        /// <summary>
        /// 获取缓存
        /// </summary>
        /// <param name="CacheKey"></param>
        /// <returns></returns>
        public static object GetCache(string CacheKey)
        {
            // Returns null both for a missing key and for an entry that has expired.
            ObjectCache cache = MemoryCache.Default;
            return cache.Get(CacheKey);
        }
        /// <summary>
        /// 设置缓存
        /// </summary>
        /// <param name="CacheKey"></param>
        /// <param name="objObject"></param>
        public static void SetCache(string CacheKey, object objObject, TimeSpan timeSpan)
        {
            // The old entry is removed first and the new one gets a fresh absolute expiry, e.g. a
            // 90-second TimeSpan gives 1.5 minutes from now; later reads do not extend it.
            RemoveCache(CacheKey);
            ObjectCache cache = MemoryCache.Default;
            CacheItemPolicy policy = new CacheItemPolicy();
            policy.AbsoluteExpiration = System.DateTime.Now.AddMinutes(timeSpan.TotalMinutes);
            cache.Set(CacheKey, objObject,policy);
        }
        /// <summary>
        /// 设置缓存的时间
        /// </summary>
        /// <param name="CacheKey"></param>
        /// <param name="objObject"></param>
        /// <param name="addHours"></param>
        public static void SetCache(string CacheKey, object objObject, int addHours)
        {
            RemoveCache(CacheKey);
            ObjectCache cache = MemoryCache.Default;
            CacheItemPolicy policy = new CacheItemPolicy();
            // Counted in whole hours from now, e.g. 10 expires the entry ten hours after this
            // call.
            policy.AbsoluteExpiration = System.DateTime.Now.AddHours(addHours);
            cache.Set(CacheKey, objObject, policy);
        }
        /// <summary>
        /// 移除缓存
        /// </summary>
        /// <param name="CacheKey"></param>
        public static void RemoveCache(string CacheKey)
        {
            ObjectCache cache = MemoryCache.Default;
            if (GetCache(CacheKey) != null)
                cache.Remove(CacheKey);
        }
    }
}

// Replacement for outside code (LTP.Common) that no registry serves,
// written from the BLLs' calls: only the members they use.
using System.Configuration;

namespace LTP.Common
{
    /// <summary>
    /// web.config / app.config 操作类
    /// </summary>
    public sealed class ConfigHelper
    {
        /// <summary>
        /// 得到AppSettings中的配置int信息;没有该键或不是数字时为 0
        /// </summary>
        public static int GetConfigInt(string key)
        {
            int result;
            int.TryParse(ConfigurationManager.AppSettings[key], out result);
            return result;
        }
    }
}

using System.Configuration;

namespace EVVIVO.Core.Helper
{
    /// <summary>
    /// 读取配置文件中的配置节
    /// </summary>
    public static class SectionCreate
    {
        /// <summary>
        /// 按名称读取程序配置文件中的配置节
        /// </summary>
        /// <typeparam name="T">配置节类型</typeparam>
        /// <param name="sectionName">配置节名称</param>
        public static T Create<T>(string sectionName) where T : ConfigurationSection
        {
            return (T)ConfigurationManager.GetSection(sectionName);
        }
    }
}

using System.Resources;

namespace updateSoldemex
{
    /// <summary>
    /// 多语言文本. Reads the captions from LanguageResx.resx in the current UI culture, so a
    /// satellite assembly for another language plugs in; the neutral language is Chinese.
    /// </summary>
    public static class LanguageResx
    {
        private static ResourceManager m_resourceManager = new ResourceManager(typeof(LanguageResx));

        /// <summary>
        /// 根据键获得文本
        /// </summary>
        /// <param name="key">资源键, such as okHmb</param>
        /// <returns>当前语言的文本</returns>
        public static string GetLanResx(string key)
        {
            return m_resourceManager.GetString(key);
        }
    }
}

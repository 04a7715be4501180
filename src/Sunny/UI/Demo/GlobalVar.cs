namespace Sunny.UI.Demo
{
    /// <summary>
    /// The language state that LanguageHelper.GetTips and getMessage read.
    /// </summary>
    public static class GlobalVar
    {
        /// <summary>
        /// "CN" while GetTips reads Chinese (FMain.systemLanguage "zh-CN"). For any other language
        /// GetTips renumbers some message keys, and Language.xml holds them under those names.
        /// </summary>
        public static string Language
        {
            get { return FMain.systemLanguage == "zh-CN" ? "CN" : FMain.systemLanguage; }
        }

        /// <summary>
        /// The text of key in section filter of the language code languageType in Language.xml,
        /// or "" when it is missing.
        /// </summary>
        public static string GetLanguage(string key, string filter, string languageType)
        {
            return Common.LanguageHelper.GetPageTxt(languageType, filter, key);
        }
    }
}

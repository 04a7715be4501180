namespace Sunny.UI.Demo
{
    /// <summary>
    /// A page's own messages, kept in Language.xml under the node named after the page plus "Txt".
    /// </summary>
    public static class TipsHelper
    {
        public static string GetTips(string id, string pageName)
        {
            return Common.LanguageHelper.GetPageTxt(FMain.CurrLanguage, pageName + "Txt", id);
        }
    }
}

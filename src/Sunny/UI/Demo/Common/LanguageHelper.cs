/*
 * Turns a message key such as "msg12" into display text. GetTips picks the Temp_Message or
 * Temp_Variable table by whether the key contains "msg". Depending on GlobalVar.Language and
 * FMain.systemCulturalCode, it may move the key's number forward one or two steps, then hands the
 * result to GlobalVar.GetLanguage through getMessage. The other lookups read the child elements of
 * a language node from Language.xml in the program folder. They either reload the file on each
 * call or keep the first load in cachedFile.
 */
using Sunny.UI.Demo;
using System;
using System.Linq;
namespace Common
{
    public class LanguageHelper
    {
        public static string GetTips(string name)
        {
            string currName = name;
            // Any key containing "msg" uses the Temp_Message table; other keys use Temp_Variable.
            string filter = name.Contains("msg") ? "Temp_Message" : "Temp_Variable";
            // With language "CN" the key reaches getMessage in its raw form, e.g. "msg12" with
            // filter Temp_Message. Otherwise a moved key comes back prefixed, e.g.
            // "Temp_Message14".
            if (GlobalVar.Language != "CN")
            {
                if (name == "hour")
                    currName = GetNextName(currName, filter);
                else
                {
                    // On a zh-CN system the keys move by other lists than elsewhere: msg11 moves
                    // one step here but is in neither list in the other branch.
                    if (FMain.systemCulturalCode == "zh-CN")
                    {
                        string[] advancedTwice = new string[] { "msg2", "msg3", "msg4", "msg10", "msg13", "msg15", "msg17", "msg18", "msg19", "msg20", "msg21", "msg22",
                        "msg24", "msg25", "msg26", "msg27", "msg29", "msg30", "msg31", "msg33", "msg37", "msg42", "msg43","msg44","msg46","msg48","msg50","msg52",
                        "msg54","msg56","msg58","msg60","msg61","msg62","msg64" };
                        if (advancedTwice.Contains(currName))
                        {
                            // Two steps add 2. "msg2" becomes "Temp_Message3", whose trailing
                            // number subMsgString still finds, and then "Temp_Message4".
                            currName = GetNextName(currName, filter);
                            currName = GetNextName(currName, filter);
                        }
                        else
                        {

                            // Keys in neither list reach getMessage unchanged, e.g. "msg5" stays
                            // "msg5".
                            string[] advancedOnce = new string[] { "msg11", "msg16", "msg28", "msg32", "msg34", "msg36", "msg38", "msg39"};
                            if (advancedOnce.Contains(currName))
                            {
                                currName = GetNextName(currName, filter);
                            }
                        }
                    }
                    else
                    {
                        // This check runs before the two-step list. A moved key such as
                        // "Temp_Message1" is not in that list, so msg0 and msg1 move exactly one
                        // step.
                        string[] advancedOnce = new string[] { "msg0", "msg1"};
                        if (advancedOnce.Contains(currName))
                        {
                            currName = GetNextName(currName, filter);
                        }
                        string[] advancedTwice = new string[] { "msg16", "msg28", "msg32", "msg34", "msg38", "msg2", "msg3", "msg4", "msg10", "msg13", "msg15", 
                                                                           "msg17", "msg18", "msg19", "msg20","msg21", "msg22","msg24", "msg25", "msg26", "msg27", "msg29", "msg30", 
                                                                           "msg31", "msg33", "msg37", "msg42", "msg43","msg44","msg46","msg48","msg50","msg52","msg54","msg56","msg58","msg60"};
                        if (advancedTwice.Contains(currName))
                        {
                            currName = GetNextName(currName, filter);
                            currName = GetNextName(currName, filter);
                        }
                    }
                }

            }
            return getMessage(currName, filter, FMain.systemLanguage);
        }
        // Language.xml beside the program: /Languages/Language[@code]/<node>/<child elements>.
        private static readonly string languageFile = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language.xml");
        /// <summary>
        /// Null until GetNodeListFromCache or GetPageTxt first loads the file; after that, those
        /// two methods do not see later edits to Language.xml.
        /// </summary>
        private static System.Xml.XmlDocument cachedFile;

        private static System.Xml.XmlDocument LoadFile()
        {
            var doc = new System.Xml.XmlDocument();
            doc.Load(languageFile);
            return doc;
        }

        /// <summary>
        /// The child elements of node nodeName for the language code, read from the file anew.
        /// </summary>
        public static System.Xml.XmlNodeList GetNodeList(string language, string nodeName)
        {
            // Loads and parses the whole file on every call, so changes to the file show at once.
            return LoadFile().SelectNodes("/Languages/Language[@code='" + language + "']/" + nodeName + "/*");
        }

        /// <summary>
        /// As GetNodeList, from the file as the first cached lookup read it.
        /// </summary>
        public static System.Xml.XmlNodeList GetNodeListFromCache(string language, string nodeName)
        {
            if (cachedFile == null) cachedFile = LoadFile();
            return cachedFile.SelectNodes("/Languages/Language[@code='" + language + "']/" + nodeName + "/*");
        }

        /// <summary>
        /// The text of element nodeName in node pageTxtName for the language code, or "" when it is missing.
        /// </summary>
        public static string GetPageTxt(string language, string pageTxtName, string nodeName)
        {
            if (cachedFile == null) cachedFile = LoadFile();
            var node = cachedFile.SelectSingleNode("/Languages/Language[@code='" + language + "']/" + pageTxtName + "/" + nodeName);
            return node == null ? "" : node.InnerText;
        }

        public static string GetNextName(string currName, string filter)
        {
            // Takes the trailing digits of either a raw or an already moved key, e.g. "msg9" with
            // Temp_Message gives "Temp_Message10". A key with no trailing digits gives "", and
            // int.Parse throws.
            int id = int.Parse(StringHelper.subMsgString(currName));
            return string.Concat(filter, (id + 1).ToString());
        }

        public static string getMessage(string key, string filter, string languageType)
        {
            // GlobalVar.GetLanguage does the lookup. UIUnit passes filters such as "Tab",
            // "GridHeader" and "U0" through here, with "English.xml" as the language argument.
            return GlobalVar.GetLanguage(key, filter, languageType);
        }
    }
}

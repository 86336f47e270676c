using System.IO;
using System.Xml.XPath;

namespace brilaRio.XML
{
    /// <summary>
    /// Reads the strings of the current language (Program.strLangSetting) from
    /// Lang\NAME\UI.xml beside the program, NAME in capitals: /Lang/Group[@id]/Str[@id].
    /// </summary>
    public class UI_XML
    {
        /// <summary>
        /// String num of group, at most size - 1 characters; "" when the file or the string is
        /// missing.
        /// </summary>
        public string Get_XML_Str(int num, int group, int size)
        {
            if (string.IsNullOrEmpty(Program.strLangSetting))
                return "";
            string file = Path.Combine(Program.CurrentPath, "Lang", Program.strLangSetting.ToUpper(), "UI.xml");
            if (!File.Exists(file))
                return "";
            XPathNavigator nav = new XPathDocument(file).CreateNavigator();
            XPathNavigator str = nav.SelectSingleNode(string.Format("/Lang/Group[@id='{0}']/Str[@id='{1}']", group, num));
            if (str == null)
                return "";
            string ret = str.Value;
            if (ret.Length > size - 1)
                ret = ret.Substring(0, size - 1);
            return ret;
        }
    }
}

/*
 * Looks up localized interface text in an XML descriptor file stored next to the executing
 * assembly. The static constructor runs once and loads that file, leaving _xDoc null when the file
 * is absent. It also reads a staging flag from the registry and ignores any exception so that the
 * defaults stay in place. Each lookup builds an XPath query from the caller's names and
 * _currentLang, quoting them through ToXPathLiteral. It returns false when the document, node or
 * text is missing, and in staging mode it also shows a message box for entries that have no
 * translation.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Xml;
using System.Xml.XPath;
using Microsoft.Win32;
namespace VELRANOR
{
    public static class TranslationUtility
    {
        #region User data(Member ,Static ,Readonly)
        public static readonly XmlDocument _xDoc;
        public static string _currentLang;
        public static readonly int _iStagingEnvironment;
        #endregion

        #region  Methods
        static TranslationUtility()
        {
            // If Load throws below, _xDoc keeps this empty document instead of null. Queries on it
            // then find nothing, so lookups return false.
            _xDoc = new XmlDocument();
            _currentLang = "English";
            try
            {
                string szTxtDescriptorPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "InCADTextDescriptors.xml");
                if (File.Exists(szTxtDescriptorPath))
                {
                    _xDoc.Load(szTxtDescriptorPath);
                }
                else
                {
                    _xDoc = null;
                }

                //adding staging environment key 0 - Default ,1 - Staging 
                using RegistryKey rkDebugSettings = Registry.CurrentUser.OpenSubKey(FEConst.SZ_REG_PATH_DEBUG_SETTINGS);
                if (rkDebugSettings != null)
                {
                    object settingValue = rkDebugSettings.GetValue("Staging Environment");
                    if (settingValue != null)
                    {
                        // Convert.ToInt32 accepts a DWORD or a numeric string. A non-numeric
                        // string throws, the catch handles it, and the flag stays 0.
                        _iStagingEnvironment = Convert.ToInt32(settingValue);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// XPath 1.0 string literals have no escape characters, so the quote style is chosen from
        /// the content. For example, abc becomes 'abc', it's becomes "it's", and a'b"c becomes
        /// concat('a', "'", 'b"c').
        /// </summary>
        private static string ToXPathLiteral(string value)
        {
            if (value == null)
            {
                return "''";
            }
            if (!value.Contains("'"))
            {
                return "'" + value + "'";
            }
            if (!value.Contains("\""))
            {
                return "\"" + value + "\"";
            }
            return "concat('" + value.Replace("'", "', \"'\", '") + "')";
        }

        public static bool IsCurrentLocaleLanguageSupported()
        {
            // Translation is currently supported only for English.

            String szXpath = "/TextDescriptors/LanguageCategory/SupportedLanguage[@Language=" + ToXPathLiteral(_currentLang) + "]";
            try
            {
                if (_xDoc != null && _xDoc.SelectSingleNode(szXpath) != null)
                {
                    return true;
                }
                return false;
            }
            catch (XPathException)
            {
                return false;
            }
        }

        /// <summary>
        /// szStr is ref, so the caller's default text stays unless a non-empty Text attribute is
        /// found. The method returns true only when it has replaced that text.
        /// </summary>
        public static bool GetTranslatedText2(string catName, string itemName, string subItemName, ref string szStr)
        {
            string szXpath = "/TextDescriptors/Category[@Name=" + ToXPathLiteral(catName) + "]/Item[@Name=" + ToXPathLiteral(itemName) + "]/SubItem[@Name=" + ToXPathLiteral(subItemName) + "]/Language[@Name=" + ToXPathLiteral(_currentLang) + "]";
            try
            {
                if (_xDoc != null)
                {
                    XmlAttribute attr = null;
                    XmlNode szTag = _xDoc.SelectSingleNode(szXpath);
                    if (szTag != null)
                    {
                        attr = szTag.Attributes["Text"];
                        if (attr != null)
                        {
                            // An empty Text keeps the caller's default and returns false without
                            // the dialog.
                            if (string.IsNullOrEmpty(attr.Value))
                            {
                                return false;
                            }
                            szStr = attr.Value;
                        }
                    }
                    // This branch covers a missing node or a missing Text attribute. An empty Text
                    // has already returned above, so it never shows the dialog.
                    if (szTag == null || attr == null)
                    {
                        //only show in staging
                        if (_iStagingEnvironment == 1)
                        {
                            // At this point szStr still holds the caller's default, so the message
                            // shows the text that will be used.
                            MessageBox.Show(String.Format("Translation Missing::\n<Category>:: \t{0}\n<Item>:: \t{1}\n<SubItem> \t{2}\nDefault: \t{3}", catName, itemName, subItemName, szStr));
                        }

                        return false;
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (XPathException)
            {
                return false;
            }
        }
        #endregion
    }
}

/*
 * Keeps one shared table of interface strings keyed L0, L1 and so on, loaded from an XML language
 * file and looked up by key. Callers get the shared object from Instance, may set CurrentLanguage,
 * then call GetLangPack; changing the language alone does not reload the table. Lookups fall back
 * to the key itself.
 */
using System;
using System.Xml;
using System.IO;
using brarilia;

namespace jslang
{
    public class LanPack
    {
        static LanPack _Instance;
        System.Collections.Hashtable mLangPack;

        public static LanPack Instance()
        {
            if (_Instance == null)
            {
                _Instance = new LanPack();
            }
            return _Instance;
        }

        private string mCurrentLanguage = "ENG";

        /// <summary>
        /// Highest tag index read, inclusive; GetLangPack(int) replaces it for this and later
        /// loads.
        /// </summary>
        int mMaxIndex = 999;

        public LanPack()
        {
        }


        public string CurrentLanguage
        {
            get { return mCurrentLanguage; }
            set { mCurrentLanguage = value; }
        }

        public void GetLangPack(int maxIndex)
        {
            mMaxIndex = maxIndex;
            GetLangPack();
        }

        public void GetLangPack()
        {
            mLangPack = new System.Collections.Hashtable();
            XmlDocument _objXmlDoc = null;
            string _XmlFilename;
            XmlNode _xContent, _xEntry;
            string _sText = "";

            try
            {
                _XmlFilename = AppDomain.CurrentDomain.BaseDirectory + @"Language\" + CurrentLanguage + ".xml";
                if (!System.IO.File.Exists(_XmlFilename))
                {
                    // With no file for the chosen language, the language resets to ENG and the
                    // fallback file in the base directory is read.
                    mCurrentLanguage = "ENG";
                    _XmlFilename = AppDomain.CurrentDomain.BaseDirectory + @"jslan.bak";
                }

                _objXmlDoc = new XmlDocument();
                // With no resolver, external DTDs and entities named in the file are not fetched.
                _objXmlDoc.XmlResolver = null;
                _objXmlDoc.Load(_XmlFilename);

                mLangPack.Clear();
                _xContent = _objXmlDoc.SelectSingleNode("//content");

                for (int _i = 0; _i <= mMaxIndex; _i++)
                {
                    _xEntry = _xContent.SelectSingleNode("L" + _i.ToString());
                    if (_xEntry == null)
                    {
                        _sText = "";
                    }
                    else
                    {
                        _sText = _xEntry.InnerText.Trim();
                    }
                    // Every index from 0 to mMaxIndex gets a key, so a tag missing from the file
                    // maps to an empty string rather than being absent; with mMaxIndex 999 the
                    // table holds L0 through L999, 1000 entries.
                    mLangPack.Add("L" + _i.ToString(), _sText);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged, not thrown; entries added before the failure stay, so the
                // table may be partly filled, or empty if no content node exists.
                MainClass.RecordErrlog(ex.Message.Trim(), "LangPack", "GetLangPack", mCurrentLanguage);
            }
            finally
            {
                _objXmlDoc = null;
            }
        }

        public string GetLanguage(string sKey)
        {
            string _sValue = sKey;
            try
            {
                // Before any successful load the key itself is returned.
                if (mLangPack != null && mLangPack.Count > 0)
                {
                    // A Hashtable yields null for an unknown key, so ToString throws and the catch
                    // returns the key.
                    _sValue = mLangPack[sKey].ToString();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message.Trim());
                _sValue = sKey;
            }
            return _sValue;
        }

        public int GetLanguageCount()
        {
            // This is the highest index, not the entry count: 999 means L0 through L999, 1000
            // keys.
            return mMaxIndex;
        }
    }
}

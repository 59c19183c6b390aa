/*
 * Reads and writes the text of a child element under the first element with a given name in one
 * XML file, which the constructor loads once. Both methods create the child when it is missing and
 * save the whole document back to the same path, so even a read can change the file. Failures are
 * caught and reported instead of thrown.
 */
using System;
using System.Xml;
using brarilia;
namespace brasara
{
    /// <summary>
    /// Xml操作类
    /// </summary>
    public class MainClass
    {
        XmlDocument mXmlDoc;
        string XmlFile;
        public MainClass(string FileName)
        {
            mXmlDoc = new XmlDocument();
            XmlFile = FileName;
            // The load is not caught, so a missing or malformed file stops construction.
            mXmlDoc.Load(XmlFile);
        }
        /// <summary>
        /// XML的取值方法:查询一个节点
        /// </summary>
        /// <param name="node">父节点</param>
        /// <param name="element">接点</param>
        /// <returns>XML接点值</returns>
        public String GetElement(String node, String element)
        {
            XmlNode xmlNode_father;
            XmlNode xmlNode_son;
            String val = "";
            try
            {
                // The "//" prefix matches the first element of that name at any depth, so node
                // "Config" finds the first Config anywhere.
                xmlNode_father = mXmlDoc.SelectSingleNode("//" + node);
                // This is a relative lookup, so element must name a direct child.
                xmlNode_son = xmlNode_father.SelectSingleNode(element);
                if (xmlNode_son == null)
                {
                    XmlNode newElement = mXmlDoc.CreateNode(XmlNodeType.Element, element, "");
                    newElement.InnerText = "";
                    xmlNode_father.AppendChild(newElement);
                    mXmlDoc.Save(XmlFile);
                    val = "";
                }
                else
                {
                    val = xmlNode_son.InnerText;
                }
            }
            catch(Exception e){
                // An unknown node leaves the parent null, and the resulting exception lands here
                // with val still empty.
                brarilia.MainClass.RecordErrlog(e.Message.Trim(), "DealXML", "GetElement",element.Trim());}
            return val;
        }

        /// <summary>
        /// XML赋值
        /// </summary>
        public bool SaveElement(String node, String element, String val)
        {
            bool RetValue = false;
            try
            {
                XmlNode xmlNode_father = mXmlDoc.SelectSingleNode("//" + node);
                XmlNode xmlNode_son = xmlNode_father.SelectSingleNode(element);
                if (xmlNode_son == null)
                {
                    XmlNode newElement = mXmlDoc.CreateNode(XmlNodeType.Element, element, "");
                    newElement.InnerText = val;
                    xmlNode_father.AppendChild(newElement);
                    mXmlDoc.Save(XmlFile);
                }
                else
                {
                    xmlNode_son.InnerText = val;
                    mXmlDoc.Save(XmlFile);
                }
                // This is reached only after the save succeeds.
                RetValue = true;
            }
            catch (NullReferenceException e)
            {
                // An unknown node name ends up here and returns false, with the message printed to
                // the console instead of the error log.
                mXmlDoc.CreateElement(element);
                Console.WriteLine(e.Message.Trim());
                RetValue = false;
            }
            catch (Exception e)
            {
                brarilia.MainClass.RecordErrlog(e.Message.Trim(), "DealXML", "SaveElement", element.Trim());
                RetValue = false;
            }
            return RetValue;
        }


    }

}

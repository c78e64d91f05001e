/*
 * Keeps data in an XML document whose root element holds flat list entries, each found by one of
 * its attributes. Callers first make one entry current, using SelectNode, SelectNode2,
 * SelectNode3, SelectNodeBySet, AddNode2 or AddNodeBefore. The GetAttrValue and SetAttrValue
 * overloads then read and write attributes of that entry through the shared element field. Failed
 * loads fall back to an empty root, and most methods report success as 1 and failure as 0 instead
 * of throwing.
 */
using System;
using System.Xml;
namespace quadaDex
{
public class Storage
{
    /// <summary>
    /// xmlNode and element both point at the current list entry; element is xmlNode cast to an
    /// element, and while it is null every setter fails inside its try and returns 0.
    /// </summary>
    private XmlNode xmlNode;
    private XmlElement element;
    private XmlDocument xmlDoc = new XmlDocument();

    public Storage()
    {
        xmlDoc.LoadXml("<root></root>");
    }

    public Storage(string XMLText)
    {
        // Malformed text leaves an empty root in place, so the "root/list" lookups still run and
        // simply find nothing.
        try
        {
            xmlDoc.LoadXml(XMLText);
        }
        catch
        {
            xmlDoc.LoadXml("<root></root>");
        }
    }

    //从XMLText字符串加载
    public int LoadFromXMLText(string XMLText)
    {
        try
        {
            // The current entry is not cleared here, so it keeps referring to a node of the
            // previous content until another entry is selected.
            xmlDoc.LoadXml(XMLText);
            return 1;
        }
        catch
        {
            // The previous content is thrown away on failure, not kept.
            xmlDoc.LoadXml("<root></root>");
            return 0;
        }
    }

    //加载不含节点的空xml...
    public int LoadEmptyXMLText()
    {
        try
        {
            xmlDoc.LoadXml("<root></root>");
            return 1;
        }
        catch
        {
            return 0;
        }

    }
    //从文件加载xml文本
    public int LoadFromFile(string FilePath)
    {
        try
        {
            // Load throws on a missing file or malformed content; either way the document is reset
            // to an empty root and 0 is returned.
            xmlDoc.Load(FilePath);
            return 1;
        }
        catch
        {
            xmlDoc.LoadXml("<root></root>");
            return 0;
        }

    }



    //保存到文件
    public int SaveToFile(string sFilePath)
    {
        try
        {
            // An I/O error or bad path is caught and reported as 0.
            xmlDoc.Save(sFilePath);
            return 1;
        }
        catch
        {
            return 0;
        }
    }

    //生成XPath中使用的字符串字面量
    private static string XPathLiteral(string sValue)
    {
        // A value without single quotes is wrapped in them, e.g. ab gives 'ab'; one with both
        // quote kinds is split, e.g. a'b"c gives concat('a',"'",'b"c').
        if (sValue == null) sValue = "";
        if (sValue.IndexOf('\'') < 0) return "'" + sValue + "'";
        if (sValue.IndexOf('"') < 0) return "\"" + sValue + "\"";
        return "concat('" + sValue.Replace("'", "',\"'\",'") + "')";
    }

    //////查找一个节点是否存在。
    public int HaveNode(string AttrName, string sValue)
    {
        try
        {
            // Only the value is quoted; AttrName goes in as is, so a name that is not valid XPath
            // throws and is reported as 0. Only entries directly under an element named root are
            // searched.
            XmlNode xn = xmlDoc.SelectSingleNode("root/list[@" + AttrName + "=" + XPathLiteral(sValue) + "]");
            if (xn == null) return 0;
            return 1;
        }
        catch
        { return 0; }
    }

    //////查找一个节点是否存在。存在时设为当前节点.
    public int SelectNode(string AttrName, string sValue)
    {
        try
        {
            // Clearing element first means a failed lookup leaves no current element for the
            // setters, even though xmlNode keeps its old value if the query throws.
            element = null;
            this.xmlNode = xmlDoc.SelectSingleNode("root/list[@" + AttrName + "=" + XPathLiteral(sValue) + "]");
            element = (XmlElement)xmlNode;
            if (element == null) return 0;
            return 1;
        }
        catch
        { return 0; }
    }

    //////查找一个合法的子节点（list)。... 如果这个子节点不存在,则创建该节点.
    public int SelectNode2(string AttrName, string sValue)
    {
        try
        {
            element = null;
            this.xmlNode = xmlDoc.SelectSingleNode("root/list[@" + AttrName + "=" + XPathLiteral(sValue) + "]");
            element = (XmlElement)xmlNode;
            // A missing entry is created holding only this attribute and becomes current, e.g. an
            // empty document gains <list id="set"/>.
            if (element == null) return AddNode2(AttrName, sValue);
            return 1;
        }
        catch
        { return 0; }
    }

    ////把指定的节点设为当前节点.

    public int SelectNode3(XmlNode m_xmlNode)
    {
        try
        {
            element = null;
            xmlNode = m_xmlNode;
            // A null node gives 0, and a node that is not an element throws InvalidCastException,
            // which also gives 0.
            element = (XmlElement)xmlNode;
            if (element == null)
                return 0;
            return 1;

        }
        catch
        {
            return 0;
        }
    }

    //选择 id 为 set 的设置节点，不存在时创建
    public int SelectNodeBySet()
    {
        return SelectNode2("id", "set");
    }

    //指定属性的值(double、decimal)
    public int SetAttrValue(string strName, double strValue)
    {
        // The invariant culture always writes a dot as the decimal separator, e.g. 1.5 is stored
        // as "1.5".
        return SetAttrValue(strName, strValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
    }

    public int SetAttrValue(string strName, decimal strValue)
    {
        return SetAttrValue(strName, strValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
    }

    //读取属性的值(int、double、bool)，没有或无效时为默认值
    public int GetAttrValue(string strNode, int defValue)
    {
        return GetAttrValueByInt(strNode, defValue);
    }

    public double GetAttrValue(string strNode, double defValue)
    {
        // The default is cast to decimal before the lookup and outside any catch, so NaN or a
        // value beyond decimal's range throws OverflowException to the caller.
        return (double)GetAttrValueByDecimal(strNode, (decimal)defValue);
    }

    public bool GetAttrValue(string strNode, bool defValue)
    {
        return GetAttrValueByBool(strNode, defValue);
    }

    //制定属性的值
    public int SetAttrValue(string strName, string strValue)
    {
        try
        {
            // An existing attribute of that name is overwritten; otherwise it is added.
            element.SetAttribute(strName, strValue);
            return 1;
        }
        catch
        {
            return 0;
        }
    }
    //指定属性的值(bool)
    public int SetAttrValue(string strName, bool strValue)
    {
        try
        {
            // Booleans are stored as "1" or "0", the form GetAttrValueByBool reads.
            string s = "0";
            if (strValue) s = "1";
            element.SetAttribute(strName, s);
            return 1;
        }
        catch
        {
            return 0;
        }
    }
    //指定属性的值(int)
    public int SetAttrValue(string strName, int strValue)
    {
        try
        {
            element.SetAttribute(strName, strValue.ToString());
            return 1;
        }
        catch
        {
            return 0;
        }
    }
    //指定属性的值(DateTime)
    public int SetAttrValue(string strName, DateTime strValue)
    {
        try
        {
            // Written in the sortable ISO format, which GetAttrValueByDate reads back in any
            // culture.
            element.SetAttribute(strName, strValue.ToString("s"));
            return 1;
        }
        catch
        {
            return 0;
        }
    }

    //获取一个摸索的属性值
    public string GetAttrValue(string strNode)
    {
        try
        {
            // A missing attribute comes back as an empty string, so callers cannot tell it from an
            // empty value.
            return element.GetAttribute(strNode);
        }
        catch
        {
            return "";
        }
    }
    //获取一个摸索的属性值带有默认值
    public string GetAttrValue(string strNode, string defValue)
    {
        try
        {
            string str = element.GetAttribute(strNode);
            // An attribute set to an empty string also yields the default.
            if (str == "") return defValue;
            return str;
        }
        catch
        {
            return defValue;
        }
    }
    //获取一个摸索的属性值带有默认值
    public int GetAttrValueByInt(string strNode, int defValue)
    {
        try
        {
            string str = element.GetAttribute(strNode);
            // An empty string or text such as "1.5" makes Convert throw, so the default is
            // returned; "12" gives 12.
            return Convert.ToInt32(str);
        }
        catch
        {
            return defValue;
        }
    }
    //获取一个摸索的属性值带有默认值
    public decimal GetAttrValueByDecimal(string strNode, decimal defValue)
    {
        try
        {
            string str = element.GetAttribute(strNode);
            return Convert.ToDecimal(str);
        }
        catch
        {
            return defValue;
        }
    }
    //获取一个摸索的属性值带有默认值
    public bool GetAttrValueByBool(string strNode, bool defValue)
    {
        try
        {
            string str = element.GetAttribute(strNode);
            // Any value other than "1", including a missing attribute, gives false; the default is
            // returned only when the read throws, as with no current element.
            if (str == "1") return true;
            return false;
        }
        catch
        {
            return defValue;
        }
    }
    //获取一个摸索的属性值带有默认值
    public DateTime GetAttrValueByDate(string strNode, DateTime defValue)
    {
        try
        {
            string str = element.GetAttribute(strNode);
            return Convert.ToDateTime(str);
        }
        catch
        {
            return defValue;
        }
    }

    ////获取整个文档的根节点;
    public XmlNode GetXmlRoot()
    {
        return xmlDoc.DocumentElement;
    }

    //获取根节点中的子节点(list)
    public XmlNodeList GetList()
    {
        try
        {
            // The path is relative to the actual root element, so unlike the XPath lookups this
            // finds list children whatever the root is named.
            return xmlDoc.DocumentElement.SelectNodes("child::list");
        }
        catch
        {
            return null;
        }
    }

    /////向根节点中加入新的list任何属性...
    public int AddNode(string strName, string strValue)
    {
        try
        {
            // The new entry does not become current. If the root is not named root, root is null,
            // AppendChild throws and 0 is returned.
            XmlNode root = xmlDoc.SelectSingleNode("root");//查找<Root>
            XmlNode xn = xmlDoc.CreateElement("list");//创建一个<list>节点
            root.AppendChild(xn);//把<list>节点添加到<root>节点中
            XmlElement xe1 = (XmlElement)xn;//根据xn节点创建XmlElement
            xe1.SetAttribute(strName, strValue);//设置属性值
            return 1;
        }
        catch
        {
            return 0;
        }
    }

    /////向根节点中加入新的list任何属性。增加后的节点可以被保存...
    public int AddNode2(string strName, string strValue)
    {
        try
        {
            XmlNode root = xmlDoc.SelectSingleNode("root");//查找<Root>
            // Duplicates are not checked: adding the same value twice creates two entries, and the
            // lookups only ever find the first.
            this.xmlNode = xmlDoc.CreateElement("list");//创建一个<list>节点
            root.AppendChild(xmlNode);//把<list>节点添加到<root>节点中
            this.element = (XmlElement)xmlNode;//根据xn节点创建XmlElement
            element.SetAttribute(strName, strValue);//设置属性值
            return 1;
        }
        catch
        {
            return 0;
        }
    }

    /////向指定的节点之前加入新的list任何属性.空xn时加入到最后.
    public int AddNodeBefore(string strName, string strValue, XmlNode xn)
    {
        try
        {
            XmlNode root = xmlDoc.SelectSingleNode("root");//查找<Root>
            XmlNode newNode = xmlDoc.CreateElement("list");//创建一个<list>节点
            // A null xn makes InsertBefore append at the end; an xn that is not a child of root
            // throws and returns 0, and the current entry is kept.
            root.InsertBefore(newNode, xn);//把<list>节点插入到xn节点之前
            this.xmlNode = newNode;
            this.element = (XmlElement)xmlNode;//根据xn节点创建XmlElement
            element.SetAttribute(strName, strValue);//设置属性值
            return 1;
        }
        catch
        {
            return 0;
        }
    }

    ////获取当前保存的xml节点
    public XmlNode GetNowXMLNode()
    {
        return xmlNode;
    }

    ////删除一个节点
    public int DeleteNode()
    {
        try
        {
            // With nothing selected, or with a current node that is not a direct child of the
            // root, RemoveChild throws; 0 is returned and the selection is kept.
            GetXmlRoot().RemoveChild(xmlNode);
            this.xmlNode = null;
            element = null;
            return 1;
        }
        catch
        {
            return 0;
        }

    }

    ////获取整个文列的 原义的数据
    public string GetXMLText()
    {
        // This serialized text can be passed back to LoadFromXMLText or the string constructor.
        return xmlDoc.OuterXml;
    }

    ////获取文档对象的字符串表示
    public string GetText()
    {
        // XmlDocument does not override ToString, so this returns the type name rather than the
        // content; GetXMLText returns the XML itself.
        return xmlDoc.ToString();
    }

}//class

}//quadaDex

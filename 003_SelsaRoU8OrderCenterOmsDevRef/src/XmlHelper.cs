/*
 * Reads and edits XmlNode values through small static helpers. The getters and the setter look up
 * a value on xNode itself first and then on its first child matching nodeName, returning
 * string.Empty instead of null when nothing is found. The remove and add helpers change the node
 * in place, and XmlReplace escapes text for placing into XML. The helpers keep no state, so they
 * can be called in any order.
 */
using System;
using System.Xml;

namespace SelsaRo.U8.OrderCenter.OmsDevRef
{
    /// <summary>
    /// 对XML的读取的帮助类 
    /// </summary>
    public static class XmlHelper
    {
        /// <summary>
        /// 返回 xNode节点内部的nodeName子节点内部值
        /// </summary>
        /// <param name="xNode"></param>
        /// <param name="nodeName"></param>
        /// <returns></returns>
        public static  string GetNodeValue(XmlNode xNode, string nodeName)
        {
            // defect:56843 ,因为GetNodeValue返回的是一个string，如果值不存在就是返回""，会因为这里的null而报错
            XmlNode node = xNode.SelectSingleNode("./" + nodeName);
            // nodeName is placed into an XPath, so it may be a deeper path, and only the first
            // match is read.
            if (node == null)
            {
                return "";
            }
            else
            {
                // InnerXml keeps markup and entity escapes, so a child holding elements or "&amp;"
                // comes back as raw XML text, not decoded text.
                return node.InnerXml;
            }
        }

        /// <summary>
        /// 返回对例中的属性值根据属性名 
        /// </summary>
        /// <param name="xNode">节点名</param>
        /// <param name="nodeName"></param>
        /// <returns></returns> 
        public static string GetXmlAttributeValue(XmlNode xNode, string nodeName)
        {
            // "Value" is the default attribute name looked up.
            return GetXmlAttributeValue(xNode, nodeName, "Value");
        }

        /// <summary>
        /// 返回对例中的属性值根据属性名 
        /// </summary>
        /// <param name="xNode">节点名</param>
        /// <param name="nodeName"></param>
        /// <param name="attributeName">属性名</param>
        /// <returns></returns> 
        public static string GetXmlAttributeValue(XmlNode xNode, string nodeName, string attributeName)
        {
            if (xNode == null) throw new ArgumentNullException("xNode");
            // xNode's own attribute wins; only when it is missing is the child checked, e.g. <a
            // Value="1"><b Value="2"/></a> with nodeName "b" returns "1".
            if (xNode.Attributes == null || xNode.Attributes[attributeName] == null)
            {
                XmlNode xmlNode = xNode.SelectSingleNode("./" + nodeName);
                if (xmlNode == null) return string.Empty;
                else
                {
                    if (xmlNode.Attributes == null || xmlNode.Attributes[attributeName] == null) return string.Empty;
                    else return xmlNode.Attributes[attributeName].Value;
                }
            }
            else return xNode.Attributes[attributeName].Value;
        }

        /// <summary>
        /// 设置对例中的属性值根据属性名
        /// </summary>
        /// <param name="xNode">节点名</param>
        /// <param name="nodeName"></param>
        /// <param name="attributeName">属性名 </param>
        /// <param name="attributeValue">属性值</param> 
        public static void SetXmlAttributeValue(XmlNode xNode, string nodeName, string attributeName, string attributeValue)
        {
            if (xNode == null) throw new ArgumentNullException("xNode");
            if (xNode.Attributes == null || xNode.Attributes[attributeName] == null)
            {
                // Uses the same order as the getter: a missing child is created, given the
                // attribute and appended, while an existing child gets the attribute added if
                // absent and then set.
                XmlNode xmlNode = xNode.SelectSingleNode("./" + nodeName);

                if (xmlNode == null)
                {
                    xmlNode = xNode.OwnerDocument.CreateElement(nodeName);
                    xmlNode.Attributes.Append(xNode.OwnerDocument.CreateAttribute(attributeName));
                    xmlNode.Attributes[attributeName].Value = attributeValue;
                    xNode.AppendChild(xmlNode);
                }
                else
                {
                    if (xmlNode.Attributes[attributeName] == null)
                    {
                        xmlNode.Attributes.Append(xNode.OwnerDocument.CreateAttribute(attributeName));
                    }

                    xmlNode.Attributes[attributeName].Value = attributeValue;
                }
            }
            else
            {
                xNode.Attributes[attributeName].Value = attributeValue;
            }
        }

        /// <summary>
        /// XML信息_在xNode节点内部，根据nodeName子份节点名删除对应的节点 
        /// </summary>
        /// <param name="xNode"></param>
        /// <param name="nodeName"></param>
        public static void RemoveXmlNode(XmlNode xNode, string nodeName)
        {
            if (xNode == null) throw new ArgumentNullException("xNode");
            // Only the first match is removed; nodeName must name a direct child, because
            // RemoveChild throws when given a node that is not xNode's child.
            XmlNode xmlNode = xNode.SelectSingleNode("./" + nodeName);
            if (xmlNode != null)
            {
                xNode.RemoveChild(xmlNode);
            }
        }

        /// <summary>
        ///  XML信息_在xNode节点内部，根据attributeName子份节点名删除对应的节点 
        /// </summary>
        /// <param name="xNode"></param>
        /// <param name="attributeName"></param>
        public static void RemoveXmlAttribute(XmlNode xNode, string attributeName)
        {
            if (xNode == null) throw new ArgumentNullException("xNode");
            // xNode should be an element, because other node kinds have no Attributes collection
            // to index.
            XmlAttribute xAttribute = xNode.Attributes[attributeName];
            if (xAttribute != null)
            {
                xAttribute.OwnerElement.RemoveAttribute(attributeName);
            }
        }

        /// <summary>
        /// 在xNode节点的文本内容设为attributeName的文本值 
        /// </summary>
        /// <param name="xNode">存储XmlNode的节点</param>
        /// <param name="attributeName">XML的属性名</param>
        /// <param name="attributeValue">XML属性的值</param>
        public static void AddXmlAttribute(XmlNode xNode, string attributeName, string attributeValue)
        {
            if (xNode == null) throw new ArgumentNullException("xNode");
            // An existing attribute is overwritten in place; otherwise a new one is appended.
            if (xNode.Attributes[attributeName] != null)
            {
                xNode.Attributes[attributeName].Value = attributeValue;
            }
            else
            {
                XmlAttribute newAtt = xNode.OwnerDocument.CreateAttribute(attributeName);
                newAtt.Value = attributeValue;
                xNode.Attributes.Append(newAtt);
            }
        }

        /// <summary>
        /// Escapes for placing text inside XML; "&amp;" goes first, so the entities added after it
        /// are not escaped again.
        /// </summary>
        public static string XmlReplace(string xml)
        {
            // Traced: a<b & 'c' becomes a&lt;b &amp; &apos;c&apos;.
            return xml.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;").Replace("\"", "&quot;");
        }
    }
}

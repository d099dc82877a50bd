/*
 * Reads attributes and child elements from XML nodes by XPath, throws ApplicationException naming
 * the caller's method when something required is missing, and otherwise falls back to a default or
 * null.
 */
using System;
using System.Globalization;
using System.Xml;

namespace Welririx.GIS
{
    public static class XmlUtils
    {
        public static string ExtractAttributeValueAsString(XmlNode node, string method, string path, string attribute)
        {
            return ExtractAttributeValueAsString(node, method, path, attribute, true, null);
        }

        public static string ExtractAttributeValueAsString(XmlNode node, string method, string path, string attribute, bool required, string defaultValue)
        {
            // A null path reads the attribute from node itself; a path that matches nothing leaves
            // node null, which then counts as a missing attribute.
            if (node != null && path != null)
            {
                node = node.SelectSingleNode(path);
            }

            var oAttribute = node != null && node.Attributes != null ? node.Attributes[attribute] : null;
            if (oAttribute != null)
            {
                return oAttribute.Value;
            }
            // A present but empty attribute returns "" and never reaches the required check.
            if (required)
            {
                throw new ApplicationException(string.Format("{0}: the attribute '{1}' is required", method, attribute));
            }
            return defaultValue;
        }

        public static int ExtractAttributeValueAsInt(XmlNode node, string method, string path, string attribute, bool required, int defaultValue)
        {
            // Passing null as the default lets absence be detected; a present value is parsed with
            // the invariant culture, so "1,000" or "abc" throws FormatException instead of giving
            // defaultValue.
            var sValue = ExtractAttributeValueAsString(node, method, path, attribute, required, null);
            return sValue == null ? defaultValue : int.Parse(sValue, CultureInfo.InvariantCulture);
        }

        public static XmlNode GetNode(XmlNode node, string method, string name, bool required)
        {
            // Unlike the attribute readers, this needs a non-null node.
            var oNode = node.SelectSingleNode(name);
            // An optional element that is absent gives null.
            if (oNode == null && required)
            {
                throw new ApplicationException(string.Format("{0}: the element '{1}' is required", method, name));
            }
            return oNode;
        }

        public static XmlNodeList GetNodes(XmlNode node, string method, string name, bool required)
        {
            var oNodes = node.SelectNodes(name);
            if (oNodes.Count == 0 && required)
            {
                throw new ApplicationException(string.Format("{0}: the element '{1}' is required", method, name));
            }
            return oNodes;
        }
    }
}

/*
 * Reads ArcGIS Server connection settings from a config XML document into public fields when the
 * object is constructed. The host and service name come from attributes on the root element. The
 * user name, password and domain come from an optional USER child, and each defaults to "" when
 * missing. Any failure is rethrown with the method name in its message.
 */
using System;
using System.Xml;

namespace Welririx.GIS
{
    class ServerConfig_ArcGISServer
    {
        public string Host;
        public string ServiceName;
        public string UserName;
        public string UserPassword;
        public string UserDomain;

        public ServerConfig_ArcGISServer(XmlDocument xDoc)
        {
            string methodName = "ServerConfig_ArcGISServer.Init";

            try
            {
                // Read the ArcGIS Server "Host" information
	            Host = XmlUtils.ExtractAttributeValueAsString(xDoc.DocumentElement, methodName, null, "server"); 
	            ServiceName = XmlUtils.ExtractAttributeValueAsString(xDoc.DocumentElement, methodName, null, "servicename");
   								
                // USER is fetched as optional, and its three attributes also have "" as their
                // default.
                XmlNode nodeUser = XmlUtils.GetNode(xDoc.DocumentElement, methodName, "USER", false);
                UserName = XmlUtils.ExtractAttributeValueAsString(nodeUser, methodName, null, "name", false, "");
                UserPassword = XmlUtils.ExtractAttributeValueAsString(nodeUser, methodName, null, "pwd", false, "");
                UserDomain = XmlUtils.ExtractAttributeValueAsString(nodeUser, methodName, null, "domain", false, "");
                
            }
            catch (Exception err)
            {
                // The original exception is kept as the inner exception and its text is added to
                // the message.
                throw new Exception("Exception in " + methodName + " " + err.ToString(), err);
            
            }
        }
    }
}

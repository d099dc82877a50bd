using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml;
using Welririx.GIS;
using Xunit;

namespace Welririx.GIS.Tests
{
    /// <summary>
    /// Starts the stand-in server on free loopback ports (one open, one secured by the user gis/secret of
    /// domain CORP) and creates providers the way the host does.
    /// </summary>
    internal static class Stub
    {
        public static readonly StringWriter Log = new StringWriter();
        /// <summary>
        /// Only the open server writes to Log; the secured one is started with a null writer.
        /// </summary>
        private static readonly Lazy<string> open = new Lazy<string>(() => Start(Log));
        private static readonly Lazy<string> secured = new Lazy<string>(() => Start(null, "gis", "secret", "CORP"));

        public static string Url
        {
            get { return open.Value; }
        }

        public static string SecuredUrl
        {
            get { return secured.Value; }
        }

        public static string World
        {
            get { return Url + "/services/World/MapServer"; }
        }

        private static string Start(TextWriter log, string user = null, string password = null, string domain = null)
        {
            // Binding to port 0 makes the operating system choose a free port, which is read back
            // and released so the server can bind it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint) listener.LocalEndpoint).Port;
            listener.Stop();
            // The server is given the data folder beside the test assemblies, along with the
            // optional credentials.
            new AgsServer.Server(port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"), log, user, password, domain).Start();
            return "http://127.0.0.1:" + port + "/arcgis";
        }

        public static MapProvider_ArcGISServer_Services Provider(string config, out MapResult result)
        {
            var provider = new MapProvider_ArcGISServer_Services();
            var doc = new XmlDocument();
            doc.LoadXml(config);
            result = provider.Init(doc);
            return provider;
        }

        public static MapProvider_ArcGISServer_Services Provider(string config)
        {
            MapResult result;
            var provider = Provider(config, out result);
            Assert.False(result.IsError, result.Message);
            return provider;
        }

        public static MapProvider_ArcGISServer_Services WorldProvider()
        {
            return Provider(string.Format("<MAPPROVIDER mapservice=\"{0}\" />", World));
        }

        public static MapExtent Extent(double minX, double minY, double maxX, double maxY)
        {
            return new MapExtent {Min = {X = minX, Y = minY}, Max = {X = maxX, Y = maxY}};
        }

        public static MapQuery Query(MapProvider_Base provider, string queryXml)
        {
            // GetFeatures takes the XML by reference and replaces it with the answer, which
            // FromXML then parses.
            var result = provider.GetFeatures(ref queryXml);
            Assert.False(result.IsError, result.Message);
            var query = new MapQuery();
            query.FromXML(queryXml);
            return query;
        }

        public static string[] Values(MapQuery query, string field)
        {
            // Single throws if a feature lacks the field or holds it more than once. Sorting makes
            // the array independent of feature order.
            return query.ResultFeatures.Select(f => f.Fields.Single(v => v.Name == field).FieldValue.ToString()).OrderBy(v => v).ToArray();
        }

        public static string TempFile(string name)
        {
            // A fresh GUID-named folder per call keeps equal names from colliding between tests.
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")));
            return Path.Combine(folder.FullName, name);
        }

        public static void AssertColor(System.Drawing.Color expected, Bitmap bitmap, int x, int y)
        {
            var actual = bitmap.GetPixel(x, y);
            // Alpha is ignored, and the sum of the channel differences must stay under 60. For
            // example, expected (255,0,0) against actual (230,10,5) gives 25+10+5=40, which
            // passes.
            Assert.True(Math.Abs(expected.R - actual.R) + Math.Abs(expected.G - actual.G) + Math.Abs(expected.B - actual.B) < 60,
                        string.Format("pixel {0},{1} is {2}, not {3}", x, y, actual, expected));
        }
    }
}

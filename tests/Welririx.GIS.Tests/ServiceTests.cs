/*
 * Checks what the provider learns from its services: the configuration help from the world map
 * service, service URLs found through the catalog, and token and Basic credential handling against
 * the secured server. The secured tests rely on Server's rules: a token is issued only for the
 * right user and password and otherwise refused with 403. A map or geometry request without a
 * valid token or Basic header gets 401. Passwords go into the configuration encrypted with
 * Encryption.Encrypt.
 */
using System.Linq;
using Welririx.Core.Security;
using Welririx.GIS;
using Xunit;

namespace Welririx.GIS.Tests
{
    /// <summary>Jobs 6, 7, 9 and 10: configuration help, catalog services, tokens and credentials.</summary>
    public class ServiceTests
    {
        [Fact]
        public void ConfigHelpListsEachDatasetAndTheFullExtent()
        {
            using (var provider = Stub.WorldProvider())
            {
                var help = provider.GetConfigHelp();

                // Features is listed ahead of the three layers. Skip(1) below therefore leaves
                // Cities, Roads and Lakes, matched in that order with points, polyline and
                // polygon.
                Assert.Equal(new[] {"Features", "Cities", "Roads", "Lakes"}, help.Datasets.Select(d => d.Name));
                var roads = help.Datasets[2];
                Assert.Equal(new[] {"OBJECTID", "SHAPE", "NAME", "LANES", "LENGTH"}, roads.AllFields);
                Assert.Equal(new[] {"OBJECTID", "SHAPE"}, new[] {roads.FeatureID, roads.Geometry});
                Assert.Equal(new[] {MapFeatureType.Points, MapFeatureType.Polyline, MapFeatureType.Polygon}, help.Datasets.Skip(1).Select(d => d.FeatureType).ToArray());
                Assert.Equal(Stub.World, roads.MapServiceURL);
                Assert.Equal(Stub.Url + "/services/Geometry/GeometryServer", roads.GeometryServiceURL);
                Assert.Equal(new[] {10.0, 10, 90, 90}, new[] {help.FullExtent.Min.X, help.FullExtent.Min.Y, help.FullExtent.Max.X, help.FullExtent.Max.Y});
            }
        }

        [Fact]
        public void CatalogGivesTheMapAndGeometryServices()
        {
            // Only a catalog URL and a service name are given, so the map and geometry service
            // URLs must be found through the catalog.
            using (var provider = Stub.Provider(string.Format("<MAPPROVIDER catalogservice=\"{0}/services\" servicename=\"World\" />", Stub.Url)))
            {
                var lakes = provider.GetConfigHelp().Datasets.Single(d => d.Name == "Lakes");

                Assert.Equal(Stub.World, lakes.MapServiceURL);
                Assert.Equal(Stub.Url + "/services/Geometry/GeometryServer", lakes.GeometryServiceURL);
                // The buffer query passes only if the geometry service found through the catalog
                // can be used.
                Assert.Equal(new[] {"Alpha", "Delta"}, Stub.Values(Stub.Query(provider, "<QUERY type='Buffer' bufferdistance='6'><DATASET name='Cities' /><GETFIELD name='NAME' /><OVERLAY><POINT x='12' y='11' /></OVERLAY></QUERY>"), "NAME"));
            }
        }

        [Theory]
        [InlineData("mapservice=\"{0}/services/World/MapServer\" tokenservice=\"{0}/tokens\"")]
        [InlineData("mapservice=\"{0}/services/World/MapServer\" geometryservice=\"{0}/services/Geometry/GeometryServer\" tokenservice=\"{0}/tokens\"")]
        [InlineData("catalogservice=\"{0}/services\" servicename=\"World\"")]
        public void TokenIsAskedAndSentAndSetsTheLifetime(string services)
        {
            // The server at SecuredUrl is expected to accept the user gis with the password
            // secret. The tokentimeout value is in minutes, as the interval check below shows.
            var config = "<MAPPROVIDER " + string.Format(services, Stub.SecuredUrl) + " tokentimeout=\"5\" user=\"gis\" pw=\"" + Encryption.Encrypt("secret") + "\" />";
            using (var provider = Stub.Provider(config))
            {
                var query = Stub.Query(provider, "<QUERY type='Extent'><DATASET name='Lakes' /><EXTENT minx='0' miny='0' maxx='100' maxy='100' /></QUERY>");

                // A map query and a geometry-service buffer query must both pass with the token.
                Assert.Single(query.ResultFeatures);
                Assert.Equal(new[] {"Alpha", "Delta"}, Stub.Values(Stub.Query(provider, "<QUERY type='Buffer' bufferdistance='6'><DATASET name='Cities' /><GETFIELD name='NAME' /><OVERLAY><POINT x='12' y='11' /></OVERLAY></QUERY>"), "NAME"));
                // The timer follows the token lifetime: 5 minutes are 300000 ms, less 10000 ms,
                // which gives an interval of 290000 ms.
                Assert.Equal(5 * 60000 - 10000, provider._timer.Interval);
            }
        }

        [Fact]
        public void WrongPasswordForATokenAnswersAnErrorFromInit()
        {
            // guess is the wrong password, so GenerateToken answers 403 and Init reports that
            // status.
            var config = string.Format("<MAPPROVIDER mapservice=\"{0}/services/World/MapServer\" tokenservice=\"{0}/tokens\" tokentimeout=\"5\" user=\"gis\" pw=\"{1}\" />",
                                       Stub.SecuredUrl, Encryption.Encrypt("guess"));
            MapResult result;
            using (Stub.Provider(config, out result))
            {
                Assert.True(result.IsError);
                Assert.Contains("403", result.Message);
            }
        }

        [Fact]
        public void CredentialsOfADomainUserAreSent()
        {
            // The {1} argument writes a literal {0} back into the string, so the second Format
            // call can fill in the pw attribute or leave it out.
            var config = string.Format("<MAPPROVIDER mapservice=\"{0}/services/World/MapServer\" user=\"CORP\\gis\" {1} />", Stub.SecuredUrl, "{0}");
            const string query = "<QUERY type='Extent'><DATASET name='Lakes' /><EXTENT minx='0' miny='0' maxx='100' maxy='100' /></QUERY>";
            using (var provider = Stub.Provider(string.Format(config, "pw=\"" + Encryption.Encrypt("secret") + "\"")))
            {
                Assert.Single(Stub.Query(provider, query).ResultFeatures);
            }
            // Without a password no credentials pass, the server answers 401, and the failure
            // reaches the result as a WebException.
            using (var provider = Stub.Provider(string.Format(config, "")))
            {
                var xml = query;
                var result = provider.GetFeatures(ref xml);

                Assert.True(result.IsError);
                Assert.Contains("WebException", result.Message);
            }
        }
    }
}

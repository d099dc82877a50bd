/*
 * Covers the provider's set-up and lifetime: Init from a file, the error results of bad
 * configurations, the Expired timer, unit names mapped to WKIDs, and Dispose. The timer tests set
 * a short lifetime, sleep several times as long, and then look at the Expired events raised
 * meanwhile.
 */
using System.IO;
using System.Threading;
using Welririx.GIS;
using Xunit;

namespace Welririx.GIS.Tests
{
    /// <summary>Jobs 1, 12, 13 and 14: initialisation, lifetime, unit WKIDs, dispose.</summary>
    public class ProviderTests
    {
        [Fact]
        public void InitFromAFileSucceeds()
        {
            var file = Stub.TempFile("config.xml");
            // Only the default map service attribute is written. Init is handed the file path, not
            // the XML text.
            File.WriteAllText(file, string.Format("<MAPPROVIDER mapservice=\"{0}\" />", Stub.World));

            using (var provider = new MapProvider_ArcGISServer_Services())
            {
                var result = provider.Init(file);

                Assert.False(result.IsError, result.Message);
            }
        }

        /// <summary>
        /// Each case lacks or spoils one setting: no map service at all, a DATASET without an id,
        /// or a non-numeric srs. The {0} placeholder is filled with the world map service URL.
        /// </summary>
        [Theory]
        [InlineData("<MAPPROVIDER />", "Unable to determine the default MapService")]
        [InlineData("<MAPPROVIDER mapservice=\"{0}\"><SERVICE mapservice=\"{0}\"><DATASET /></SERVICE></MAPPROVIDER>", "Datasets must have an id attribute")]
        [InlineData("<MAPPROVIDER mapservice=\"{0}\" srs=\"web\" />", "Spatial reference is not a valid numeric value")]
        public void InitAnswersAnErrorForABadConfiguration(string config, string message)
        {
            MapResult result;
            using (Stub.Provider(string.Format(config, Stub.World), out result))
            {
                Assert.Equal(MapResultSeverity.Error, result.Severity);
                Assert.Contains(message, result.Message);
            }
        }

        [Fact]
        public void ExpiredIsRaisedOnceAfterTheShortestLifetime()
        {
            using (var provider = new MapProvider_ArcGISServer_Services())
            {
                var expired = 0;
                // The count is updated with Interlocked because Expired may be raised on a timer
                // thread while the test thread reads the count.
                provider.Expired += (sender, e) => Interlocked.Increment(ref expired);

                provider.SetLifetime(60000);
                // The later, shorter lifetime of 100 ms must replace the 60 s one, and the event
                // must fire exactly once within the second slept.
                provider.SetLifetime(100);
                Thread.Sleep(1000);

                Assert.Equal(1, expired);
            }
        }

        [Fact]
        public void GetWkidByUnitNameKnowsUnitsAndAnswersMinusOneOtherwise()
        {
            Assert.Equal(9001, MapProvider_ArcGISServer_Services.GetWkidByUnitName("Meters"));
            Assert.Equal(109009, MapProvider_ArcGISServer_Services.GetWkidByUnitName("Inches"));
            Assert.Equal(-1, MapProvider_ArcGISServer_Services.GetWkidByUnitName("Parsecs"));
        }

        [Fact]
        public void DisposeStopsTheTimerOfAStatelessProvider()
        {
            MapResult result;
            // This configuration has no map service, so Init fails, yet the provider is still
            // expected to report itself stateless.
            var provider = Stub.Provider("<MAPPROVIDER />", out result);
            var expired = false;
            provider.Expired += (sender, e) => expired = true;
            provider.SetLifetime(200);

            // The provider is disposed before its 200 ms lifetime runs out. The 600 ms sleep,
            // three lifetimes, would let a timer that was still running raise Expired.
            provider.Dispose();
            Thread.Sleep(600);

            Assert.True(provider.IsStateless);
            Assert.False(expired);
        }
    }
}

/*
 * Runs feature queries written as QUERY XML against the world map service and checks which
 * features, fields and geometries come back. UnknownDatasetAnswersAnError calls GetFeatures
 * directly so it can look at the error result. The last test reads the logged SOAP requests to see
 * that an srs override reaches both the query and the export call.
 */
using System.Collections.Generic;
using System.Linq;
using Welririx.GIS;
using Xunit;

namespace Welririx.GIS.Tests
{
    /// <summary>Jobs 5 and 11: feature queries and the spatial reference override.</summary>
    public class QueryTests
    {
        [Fact]
        public void ExtentQueryAppliesEveryFilterAndHandsBackTheFeatures()
        {
            // Gamma lies outside the extent, Beta is of the other region, Delta fails the where clause, Epsilon the feature filter.
            const string xml = @"<QUERY type='Extent' where='POP &gt; 500'>
                <DATASET name='Cities' geometryfield='SHAPE' filterfield='REGION' filtervalue=""'South'"" />
                <EXTENT minx='0' miny='0' maxx='50' maxy='100' />
                <GETFIELD name='NAME' /><GETFIELD name='SHAPE' /><GETFIELD name='AREA' /><EXCLUDEFIELD name='AREA' />
                <FILTER name='OBJECTID' value='1' /><FILTER name='OBJECTID' value='2' /><FILTER name='OBJECTID' value='3' /><FILTER name='OBJECTID' value='4' />
              </QUERY>";
            using (var provider = Stub.WorldProvider())
            {
                var query = Stub.Query(provider, xml);

                var feature = Assert.Single(query.ResultFeatures);
                // AREA is asked for and then excluded, so only NAME and SHAPE come back, in the
                // order they were asked.
                Assert.Equal(new[] {"NAME", "SHAPE"}, feature.Fields.Select(f => f.Name));
                Assert.Equal("Alpha", feature.Fields[0].FieldValue);
                // The SHAPE value of a point feature is a list holding one MapPoint, here Alpha at
                // (10, 10).
                var point = Assert.Single((List<MapPoint>) feature.Fields[1].FieldValue);
                Assert.Equal(new[] {10.0, 10.0}, new[] {point.X, point.Y});
            }
        }

        [Fact]
        public void AllFieldsAndMaxFeatureCount()
        {
            using (var provider = Stub.WorldProvider())
            {
                // GETFIELD '*' returns every field of Roads in the layer's order, and
                // maxfeaturecount 2 cuts the result to two features.
                var query = Stub.Query(provider, "<QUERY type='Features' maxfeaturecount='2'><DATASET name='Roads' /><EXTENT minx='0' miny='0' maxx='100' maxy='100' /><GETFIELD name='*' /></QUERY>");
                Assert.Equal(2, query.ResultFeatures.Count);
                Assert.Equal(new[] {"OBJECTID", "SHAPE", "NAME", "LANES", "LENGTH"}, query.ResultFeatures[0].Fields.Select(f => f.Name));

                // The count limit still applies when no GETFIELD is given, here cutting the result
                // to one city.
                query = Stub.Query(provider, "<QUERY type='Features' maxfeaturecount='1'><DATASET name='Cities' /><EXTENT minx='0' miny='0' maxx='100' maxy='100' /></QUERY>");
                Assert.Single(query.ResultFeatures);
            }
        }

        [Theory]
        [InlineData("<POINT x='10' y='10' />", "Alpha")]
        [InlineData("<POINT x='10' y='10' /><POINT x='15' y='12' />", "Alpha,Delta")]
        [InlineData("<POINT x='5' y='5' /><POINT x='25' y='5' /><POINT x='25' y='25' />", "Alpha,Delta")]
        public void ThreeDimensionalExtentQueryFindsFeaturesOnTheOverlay(string points, string names)
        {
            using (var provider = Stub.WorldProvider())
            {
                // The overlays hold one, two and three points. Alpha at (10, 10) is expected in
                // every case.
                var query = Stub.Query(provider, "<QUERY type='ThreeDimensionalExtent'><DATASET name='Cities' /><GETFIELD name='NAME' /><OVERLAY name='o'>" + points + "</OVERLAY></QUERY>");

                // The names are joined in result order, so the expected strings also fix the
                // order.
                Assert.Equal(names, string.Join(",", Stub.Values(query, "NAME")));
            }
        }

        [Fact]
        public void BufferQueryFindsFeaturesNearTheOverlay()
        {
            using (var provider = Stub.WorldProvider())
            {
                // Alpha at (10, 10) is about 2.24 from (12, 11), since 2² + 1² = 5, which is well
                // inside the buffer distance of 6.
                var query = Stub.Query(provider, "<QUERY type='Buffer' bufferdistance='6'><DATASET name='Cities' /><GETFIELD name='NAME' /><OVERLAY name='o' type='Points'><POINT x='12' y='11' /></OVERLAY></QUERY>");

                Assert.Equal(new[] {"Alpha", "Delta"}, Stub.Values(query, "NAME"));
                // The buffer ring comes back as the query's single overlay.
                var ring = Assert.Single(query.Overlays).Points;
                Assert.True(ring.Count > 8);
                // Each vertex must lie near the circle of radius 6: its squared distance from (12,
                // 11) may range from 35 (a radius of about 5.92) to 36.01 (about 6.0008). The
                // check of more than 8 vertices rules out a coarse polygon.
                Assert.All(ring, p => Assert.InRange((p.X - 12) * (p.X - 12) + (p.Y - 11) * (p.Y - 11), 35.0, 36.01));
            }
        }

        [Fact]
        public void UnknownDatasetAnswersAnError()
        {
            using (var provider = Stub.WorldProvider())
            {
                var xml = "<QUERY type='Extent'><DATASET name='Rivers' /></QUERY>";
                // GetFeatures is called directly because the result's severity and message are
                // under test.
                var result = provider.GetFeatures(ref xml);

                Assert.Equal(MapResultSeverity.Error, result.Severity);
                Assert.Contains("Rivers is an invalid dataset name", result.Message);
            }
        }

        [Fact]
        public void SrsOverrideIsSentAsTheOutputSpatialReference()
        {
            using (var provider = Stub.Provider(string.Format("<MAPPROVIDER mapservice=\"{0}\" srs=\"3857\" />", Stub.World)))
            {
                var query = Stub.Query(provider, "<QUERY type='Extent'><DATASET name='Lakes' geometryfield='SHAPE' /><EXTENT minx='0' miny='0' maxx='100' maxy='100' /></QUERY>");
                Assert.Single(query.ResultFeatures);
                Assert.False(provider.GenerateImage(new[] {"Lakes"}, Stub.Extent(0, 0, 100, 100), 10, 10, Stub.TempFile("srs.png")).IsError);
            }

            string log;
            // The log is read under a lock on the writer, the same lock Server.Log takes while
            // writing a request.
            lock (Stub.Log)
            {
                log = Stub.Log.ToString();
            }
            // QueryFeatureData2 must carry the override as its output spatial reference, and
            // ExportMapImage as the spatial reference of its map, both as WKID 3857.
            Assert.Matches("<QueryFeatureData2 .*<OutputSpatialReference [^>]*><WKID>3857</WKID>", log);
            Assert.Matches("<ExportMapImage .*<SpatialReference [^>]*><WKID>3857</WKID>", log);
        }
    }
}

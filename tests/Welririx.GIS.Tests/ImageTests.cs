/*
 * Checks the provider's image output against the services at Stub.Url by opening the written files
 * with System.Drawing and testing size, format and single pixel colours. Each test disposes its
 * provider before opening the file. With a 0 to 100 extent drawn at 100 by 100 pixels, one pixel
 * is one map unit and image rows run downward, so pixel (x, y) shows map point (x, 100 − y).
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Welririx.GIS;
using Xunit;

namespace Welririx.GIS.Tests
{
    /// <summary>Jobs 2, 3, 4 and 8: map images, tiles, legends and per-dataset services.</summary>
    public class ImageTests
    {
        /// <summary>
        /// These are the colours the tests expect at a dataset's pixel: Red where a city lies,
        /// Green inside the lake and Gold on the parcels.
        /// </summary>
        private static readonly Color Red = Color.FromArgb(255, 0, 0);
        private static readonly Color Green = Color.FromArgb(0, 160, 0);
        private static readonly Color Gold = Color.FromArgb(255, 200, 0);

        [Fact]
        public void MapImageShowsOnlyTheAskedDatasets()
        {
            var file = Stub.TempFile("map.png");
            using (var provider = Stub.WorldProvider())
            {
                // A Cities-only image is drawn first, to another file. If that call's layer choice
                // carried over, the lake would be missing from the image checked below.
                Assert.False(provider.GenerateImage(new[] {"Cities"}, Stub.Extent(0, 0, 100, 100), 100, 100, Stub.TempFile("cities.png")).IsError);
                var result = provider.GenerateImage(new[] {"Cities", "Lakes"}, Stub.Extent(0, 0, 100, 100), 100, 100, file);

                Assert.False(result.IsError, result.Message);
            }
            using (var image = new Bitmap(file))
            {
                Assert.Equal(new Size(100, 100), image.Size);
                // Pixel (10, 90) is map point (10, 10), where the city Alpha lies. Pixel (50, 10)
                // is map point (50, 90), which no asked dataset covers, so it must stay white.
                Stub.AssertColor(Red, image, 10, 90);
                Stub.AssertColor(Green, image, 50, 50);
                Stub.AssertColor(Color.White, image, 50, 10);
            }
        }

        [Fact]
        public void ConcurrentImagesAndQueriesKeepTheirOwnSizeAndLayers()
        {
            // Each of the four rounds uses a fresh provider, which makes a race between
            // simultaneous calls more likely to show.
            for (var round = 0; round < 4; round++)
            {
                var files = Enumerable.Range(0, 8).Select(i => Stub.TempFile("map.png")).ToArray();
                using (var provider = Stub.WorldProvider())
                {
                    Parallel.For(0, files.Length, i =>
                    {
                        // Even indexes run extent queries and odd ones draw images, so both kinds
                        // of call share one provider at once. Only the files of odd indexes are
                        // written and read back.
                        if (i % 2 == 0)
                        {
                            Stub.Query(provider, "<QUERY type='Extent'><DATASET name='Cities' /><EXTENT minx='0' miny='0' maxx='100' maxy='100' /></QUERY>");
                        }
                        else
                        {
                            // The sizes differ per call (41, 43, 45 and 47 pixels for i = 1, 3, 5
                            // and 7), so an image drawn at another call's size fails the size
                            // check below.
                            Assert.False(provider.GenerateImage(new[] {"Cities"}, Stub.Extent(0, 0, 100, 100), 40 + i, 40 + i, files[i]).IsError);
                        }
                    });
                }
                for (var i = 1; i < files.Length; i += 2)
                {
                    using (var image = new Bitmap(files[i]))
                    {
                        Assert.Equal(new Size(40 + i, 40 + i), image.Size);
                        // The centre lies near map point (50, 50), inside the lake. With only
                        // Cities asked it must be white, so lakes taken from another call's layer
                        // set would show as green.
                        Stub.AssertColor(Color.White, image, image.Width / 2, image.Height / 2);
                    }
                }
            }
        }

        [Theory]
        [InlineData("PNG")]
        [InlineData("JPG")]
        [InlineData("GIF")]
        public void MapImageHasTheTileExtensionFormat(string extension)
        {
            // The file name has no extension, so the written format can come only from
            // TileExtension.
            var file = Stub.TempFile("map");
            using (var provider = Stub.WorldProvider())
            {
                provider.TileExtension = extension;
                provider.GenerateImage(new[] {"Roads"}, Stub.Extent(0, 0, 100, 100), 40, 30, file);
            }
            using (var image = Image.FromFile(file))
            {
                var format = extension == "PNG" ? ImageFormat.Png : extension == "JPG" ? ImageFormat.Jpeg : ImageFormat.Gif;
                Assert.Equal(format, image.RawFormat);
                // A 40 by 30 size catches swapped width and height.
                Assert.Equal(new Size(40, 30), image.Size);
            }
        }

        [Fact]
        public void TileIsWrittenIntoANewFolderUnlessNotLargerThanEmptyTileSize()
        {
            // The tile goes into a subfolder named 12 beside the temporary files, which
            // GenerateTile has to create when it is missing.
            var tile = Path.Combine(Path.GetDirectoryName(Stub.TempFile("x")), "12", "tile.png");
            var emptyTile = Path.Combine(Path.GetDirectoryName(tile), "empty.png");
            using (var provider = Stub.WorldProvider())
            {
                Assert.False(provider.GenerateTile("Lakes", Stub.Extent(0, 0, 100, 100), tile, true, 64).IsError);

                // The threshold is set to the first tile's byte length. The second tile uses the
                // same dataset, extent and size, so it is expected to be no larger and therefore
                // not written.
                provider.EmptyTileSize = (int) new FileInfo(tile).Length;
                Assert.False(provider.GenerateTile("Lakes", Stub.Extent(0, 0, 100, 100), emptyTile, true, 64).IsError);
            }
            using (var image = new Bitmap(tile))
            {
                Assert.Equal(new Size(64, 64), image.Size);
            }
            Assert.False(File.Exists(emptyTile));
        }

        [Fact]
        public void LegendHasARowForEachAskedDataset()
        {
            var file = Stub.TempFile("legend.jpg");
            using (var provider = Stub.WorldProvider())
            {
                var result = provider.GenerateLegend(new[] {"Cities", "Lakes"}, file);

                Assert.False(result.IsError, result.Message);
            }
            using (var image = new Bitmap(file))
            {
                Assert.Equal(ImageFormat.Jpeg, image.RawFormat);
                // The expected height is 50 pixels plus 28 for each of the two rows, 106 pixels in
                // all.
                Assert.Equal(50 + 2 * 28, image.Height);
                // Both swatches are checked at x = 22, one row height apart: y = 22 for Cities in
                // red and y = 50 for Lakes in green, since 50 − 22 = 28.
                Stub.AssertColor(Red, image, 22, 22);
                Stub.AssertColor(Green, image, 22, 50);
            }
        }

        [Fact]
        public void DatasetOfAServiceElementIsDrawnByItsOwnMapService()
        {
            // Parcels is declared only inside a SERVICE element with its own map service URL,
            // while the provider's default service is the world map.
            var config = string.Format("<MAPPROVIDER mapservice=\"{0}\"><SERVICE mapservice=\"{1}\"><DATASET id=\"Parcels\" /></SERVICE></MAPPROVIDER>",
                                       Stub.World, Stub.Url + "/services/Parcels/MapServer");
            var file = Stub.TempFile("parcels.png");
            using (var provider = Stub.Provider(config))
            {
                Assert.False(provider.GenerateImage(new[] {"Parcels"}, Stub.Extent(0, 0, 100, 100), 100, 100, file).IsError);

                // Cities comes from the default service and Parcels from its own, so no single
                // service can draw both and the call answers an error.
                var mixed = provider.GenerateImage(new[] {"Cities", "Parcels"}, Stub.Extent(0, 0, 100, 100), 100, 100, Stub.TempFile("mixed.png"));
                Assert.True(mixed.IsError);
                Assert.Contains("Unable to get a common Mapservice", mixed.Message);
            }
            using (var image = new Bitmap(file))
            {
                // Pixel (15, 85) is map point (15, 15), which lies on the parcels.
                Stub.AssertColor(Gold, image, 15, 85);
            }
        }
    }
}

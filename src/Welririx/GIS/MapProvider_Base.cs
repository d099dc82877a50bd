using System;

namespace Welririx.GIS
{
    /// <summary>
    /// Base of every map provider: the host sets the tile settings, calls Init with a configuration,
    /// then asks for map images, tiles, legends, feature queries and configuration help.
    /// </summary>
    public abstract class MapProvider_Base : IDisposable
    {
        #region "Settings"

        /// <summary>Image format of maps and tiles: PNG, JPG or GIF.</summary>
        public string TileExtension { get; set; } = "PNG";

        /// <summary>A tile image of this many bytes or fewer is taken as empty and not written.</summary>
        public int EmptyTileSize { get; set; }

        #endregion

        #region "Abstract Functions"

        public abstract MapResult Init(string serverConfigFile);

        public abstract MapResult GetFeatures(ref string query);

        public abstract MapConfigHelp GetConfigHelp();

        protected abstract MapResult GenerateMapImage(string[] datasets, MapExtent imageExtent, int width, int height, string filePath);

        protected abstract MapResult GenerateTileImage(string dataset, MapExtent imageExtent, string tileImagePath, bool createTileDirectory, int tileSize);

        protected abstract MapResult GenerateMapLegend(string[] datasets, string legendPath);

        #endregion

        #region "Virtual Functions"

        public virtual bool IsStateless
        {
            get
            {
                return false;
            }
        }

        public virtual void Dispose()
        {
        }

        #endregion

        #region "Public Methods"

        public MapResult GenerateImage(string[] datasets, MapExtent imageExtent, int width, int height, string filePath)
        {
            return Generate("MapProvider_Base.GenerateImage", () => GenerateMapImage(datasets, imageExtent, width, height, filePath));
        }

        public MapResult GenerateTile(string dataset, MapExtent tileExtent, string tileImagePath, bool createTileDirectory, int tileSize)
        {
            return Generate("MapProvider_Base.GenerateTile", () => GenerateTileImage(dataset, tileExtent, tileImagePath, createTileDirectory, tileSize));
        }

        public MapResult GenerateLegend(string[] datasets, string legendPath)
        {
            return Generate("MapProvider_Base.GenerateLegend", () => GenerateMapLegend(datasets, legendPath));
        }

        #endregion

        private static MapResult Generate(string sMethod, Func<MapResult> generate)
        {
            try
            {
                return generate();
            }
            catch (Exception e)
            {
                return MapUtils.GetErrorResult(sMethod, e);
            }
        }
    }
}

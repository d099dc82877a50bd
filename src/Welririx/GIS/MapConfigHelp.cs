using System.Collections.Generic;

namespace Welririx.GIS
{
    /// <summary>
    /// What a provider tells of its configuration: each dataset with its fields and services, and the full extent.
    /// </summary>
    public class MapConfigHelp
    {
        public List<MapConfigHelpDataset> Datasets = new List<MapConfigHelpDataset>();
        public MapExtent FullExtent = new MapExtent();

        public class MapConfigHelpDataset
        {
            public string Name;
            public string MapServiceURL;
            public string GeometryServiceURL;
            public List<string> AllFields = new List<string>();
            public string FeatureID;
            public string Geometry;
            public MapFeatureType FeatureType;
        }
    }
}

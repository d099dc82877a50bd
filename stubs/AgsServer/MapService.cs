// Stand-in for an ArcGIS Server 9.3's map service (see README): one map read from a data file, its server
// info, images drawn with System.Drawing, legends, and feature queries filtered with System.Data and
// NetTopologySuite.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using Ags.Services;
using NetTopologySuite.IO;
using Color = System.Drawing.Color;
using Nts = NetTopologySuite.Geometries;

namespace AgsServer
{
    public class MapService
    {
        private readonly string _name;
        private readonly int _wkid;
        private readonly Color _background;
        private readonly List<Layer> _layers = new List<Layer>();

        private class Layer
        {
            public int ID;
            public int ParentID;
            public string Name;
            public string Label;
            public Color Color;
            public esriGeometryType GeometryType;
            public Field[] Fields;
            public DataTable Table;
            public readonly List<int> SubLayerIDs = new List<int>();

            public bool IsGroup
            {
                get
                {
                    return Fields == null;
                }
            }

            public string GeometryField
            {
                get
                {
                    return Fields.First(f => f.Type == esriFieldType.esriFieldTypeGeometry).Name;
                }
            }
        }

        public MapService(string file)
        {
            var doc = new XmlDocument();
            doc.Load(file);
            _name = doc.DocumentElement.GetAttribute("name");
            _wkid = int.Parse(doc.DocumentElement.GetAttribute("wkid"));
            _background = ParseColor(doc.DocumentElement.GetAttribute("background"));
            foreach (XmlElement e in doc.DocumentElement.SelectNodes("LAYER"))
            {
                ReadLayer(e, -1);
            }
        }

        private void ReadLayer(XmlElement e, int parentID)
        {
            var layer = new Layer {ID = int.Parse(e.GetAttribute("id")), ParentID = parentID, Name = e.GetAttribute("name"), Label = e.GetAttribute("label")};
            _layers.Add(layer);
            _layers.Where(l => l.ID == parentID).ToList().ForEach(l => l.SubLayerIDs.Add(layer.ID));
            foreach (XmlElement sub in e.SelectNodes("LAYER"))
            {
                ReadLayer(sub, layer.ID);
            }

            var fields = e.SelectNodes("FIELD").Cast<XmlElement>().ToList();
            if (fields.Count == 0)
            {
                return;
            }
            layer.Color = ParseColor(e.GetAttribute("color"));
            layer.GeometryType = (esriGeometryType) Enum.Parse(typeof (esriGeometryType), "esriGeometry" + e.GetAttribute("geometry"));
            layer.Fields = fields.Select(f => new Field {Name = f.GetAttribute("name"), Type = (esriFieldType) Enum.Parse(typeof (esriFieldType), "esriFieldType" + f.GetAttribute("type"))}).ToArray();
            layer.Table = new DataTable {Locale = CultureInfo.InvariantCulture, CaseSensitive = false};
            foreach (var field in layer.Fields)
            {
                if (field.Type == esriFieldType.esriFieldTypeGeometry)
                {
                    field.GeometryDef = new GeometryDef {GeometryType = layer.GeometryType};
                }
                layer.Table.Columns.Add(field.Name, ColumnType(field.Type));
            }
            var wkt = new WKTReader();
            foreach (XmlElement feature in e.SelectNodes("FEATURE"))
            {
                layer.Table.Rows.Add(layer.Fields.Select(f => f.Type == esriFieldType.esriFieldTypeGeometry
                                                                      ? wkt.Read(feature.GetAttribute(f.Name))
                                                                      : Convert.ChangeType(feature.GetAttribute(f.Name), ColumnType(f.Type), CultureInfo.InvariantCulture)).ToArray());
            }
        }

        private static Type ColumnType(esriFieldType type)
        {
            switch (type)
            {
                case esriFieldType.esriFieldTypeOID:
                case esriFieldType.esriFieldTypeInteger:
                    return typeof (int);
                case esriFieldType.esriFieldTypeDouble:
                    return typeof (double);
                case esriFieldType.esriFieldTypeGeometry:
                    return typeof (Nts.Geometry);
                default:
                    return typeof (string);
            }
        }

        private static Color ParseColor(string rgb)
        {
            var c = rgb.Split(',').Select(int.Parse).ToArray();
            return Color.FromArgb(c[0], c[1], c[2]);
        }

        private IEnumerable<Layer> FeatureLayers
        {
            get
            {
                return _layers.Where(l => !l.IsGroup);
            }
        }

        private IEnumerable<Nts.Geometry> Geometries(Layer layer)
        {
            return layer.Table.Rows.Cast<DataRow>().Select(r => (Nts.Geometry) r[layer.GeometryField]);
        }

        private void CheckMapName(string mapName)
        {
            if (mapName != _name)
            {
                throw new ArgumentException("Unknown map " + mapName);
            }
        }

        #region MapServer operations

        public string GetDefaultMapName()
        {
            return _name;
        }

        public MapServerInfo GetServerInfo(string MapName)
        {
            CheckMapName(MapName);
            var extent = new Nts.Envelope();
            foreach (var g in FeatureLayers.SelectMany(Geometries))
            {
                extent.ExpandToInclude(g.EnvelopeInternal);
            }
            var spatialReference = GeometryService.CreateSpatialReference(_wkid);
            var fullExtent = new EnvelopeN {XMin = extent.MinX, YMin = extent.MinY, XMax = extent.MaxX, YMax = extent.MaxY, SpatialReference = spatialReference};
            return new MapServerInfo
                   {
                       Name = _name,
                       FullExtent = fullExtent,
                       SpatialReference = spatialReference,
                       BackgroundColor = new RgbColor {Red = _background.R, Green = _background.G, Blue = _background.B},
                       MapLayerInfos = _layers.Select(l => new MapLayerInfo
                                                           {
                                                               Name = l.Name,
                                                               LayerID = l.ID,
                                                               ParentLayerID = l.ParentID,
                                                               SubLayerIDs = l.SubLayerIDs.ToArray(),
                                                               IsComposite = l.IsGroup,
                                                               IsFeatureLayer = !l.IsGroup,
                                                               Fields = l.IsGroup ? null : new Fields {FieldArray = l.Fields}
                                                           }).ToArray(),
                       DefaultMapDescription = new MapDescription
                                               {
                                                   Name = _name,
                                                   MapArea = new Ags.Services.MapExtent {Extent = fullExtent},
                                                   SpatialReference = spatialReference,
                                                   LayerDescriptions = _layers.Select(l => new LayerDescription {LayerID = l.ID, Visible = true}).ToArray()
                                               }
                   };
        }

        public MapImage ExportMapImage(MapDescription MapDescription, ImageDescription ImageDescription)
        {
            CheckMapName(MapDescription.Name);
            // Only a MapExtent map area is handled, whereas ArcGIS also accepts other kinds such
            // as a scale and center; the description's spatial reference is not applied.
            var extent = (EnvelopeN) ((Ags.Services.MapExtent) MapDescription.MapArea).Extent;
            var display = ImageDescription.ImageDisplay;
            var visible = MapDescription.LayerDescriptions.Where(d => d.Visible).Select(d => d.LayerID).ToList();
            var area = new Nts.Envelope(extent.XMin, extent.XMax, extent.YMin, extent.YMax);
            Func<Nts.Coordinate, PointF> toPixel = c => new PointF((float) ((c.X - extent.XMin) * display.ImageWidth / (extent.XMax - extent.XMin)),
                                                                   (float) ((extent.YMax - c.Y) * display.ImageHeight / (extent.YMax - extent.YMin)));

            using (var bitmap = new Bitmap(display.ImageWidth, display.ImageHeight))
            {
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(_background);
                    foreach (var layer in FeatureLayers.Where(l => IsShown(l, visible)))
                    {
                        foreach (var geometry in Geometries(layer).Where(g => g.EnvelopeInternal.Intersects(area)))
                        {
                            Draw(graphics, layer.Color, geometry, toPixel);
                        }
                    }
                }
                // The image is always returned inline; ImageReturnType is ignored, so a request
                // for a URL gets no ImageURL, unlike ArcGIS.
                return new MapImage
                       {
                           ImageData = Encode(bitmap, ImageDescription.ImageType.ImageFormat),
                           Extent = extent,
                           ImageWidth = display.ImageWidth,
                           ImageHeight = display.ImageHeight,
                           ImageDPI = display.ImageDPI
                       };
            }
        }

        public MapServerLegendInfo[] GetLegendInfo(string MapName, int[] LayerIDs, MapServerLegendPatch LegendPatch, ImageType ImageType)
        {
            CheckMapName(MapName);
            // Each feature layer gets a single legend class, a patch filled with the layer's
            // color, instead of swatches drawn from the layer's renderer.
            return FeatureLayers.Where(l => LayerIDs == null || LayerIDs.Contains(l.ID)).Select(l =>
                {
                    using (var bitmap = new Bitmap(LegendPatch.Width, LegendPatch.Height))
                    {
                        using (var graphics = Graphics.FromImage(bitmap))
                        using (var brush = new SolidBrush(l.Color))
                        {
                            graphics.Clear(Color.White);
                            graphics.FillRectangle(brush, 2, 2, LegendPatch.Width - 4, LegendPatch.Height - 4);
                        }
                        var symbol = new ImageResult {ImageData = Encode(bitmap, ImageType.ImageFormat), ImageWidth = bitmap.Width, ImageHeight = bitmap.Height, ImageDPI = LegendPatch.ImageDPI};
                        var legendClass = new MapServerLegendClass {Label = l.Label, SymbolImage = symbol};
                        return new MapServerLegendInfo {LayerID = l.ID, Name = l.Name, LegendGroups = new[] {new MapServerLegendGroup {Heading = l.Name, LegendClasses = new[] {legendClass}}}};
                    }
                }).ToArray();
        }

        public RecordSet QueryFeatureData(string MapName, int LayerID, QueryFilter QueryFilter)
        {
            CheckMapName(MapName);
            var layer = FeatureLayers.Single(l => l.ID == LayerID);
            var spatialFilter = QueryFilter as SpatialFilter;
            var filterGeometry = spatialFilter != null && spatialFilter.FilterGeometry != null ? GeometryService.ToNts(spatialFilter.FilterGeometry) : null;
            // The where clause is evaluated with DataTable.Select expression syntax rather than
            // the data source's SQL, and a spatial filter is tested only for intersection,
            // whatever SpatialRel it asks for.
            var rows = layer.Table.Select(QueryFilter.WhereClause ?? "").Where(r => filterGeometry == null || filterGeometry.Intersects((Nts.Geometry) r[layer.GeometryField]));

            var subFields = (QueryFilter.SubFields ?? "").Trim();
            var fields = subFields == "" || subFields == "*"
                                 ? layer.Fields
                                 : subFields.Split(',').Select(n => layer.Fields.FirstOrDefault(f => f.Name.Equals(n.Trim(), StringComparison.OrdinalIgnoreCase)) ?? Unknown(n)).ToArray();
            return new RecordSet
                   {
                       Fields = new Fields {FieldArray = fields},
                       Records = rows.Select(r => new Record {Values = fields.Select(f => f.Type == esriFieldType.esriFieldTypeGeometry ? GeometryService.FromNts((Nts.Geometry) r[f.Name]) : r[f.Name]).ToArray()}).ToArray()
                   };
        }

        public QueryResult QueryFeatureData2(string MapName, LayerDescription LayerDescription, QueryFilter QueryFilter, QueryResultOptions QueryResultOptions)
        {
            // QueryResultOptions and the layer description's definition expression are ignored;
            // the result is always the RecordSet object.
            return new QueryResult {Object = QueryFeatureData(MapName, LayerDescription.LayerID, QueryFilter)};
        }

        #endregion

        private static Field Unknown(string fieldName)
        {
            throw new ArgumentException("Unknown field " + fieldName);
        }

        private bool IsShown(Layer layer, List<int> visible)
        {
            for (var l = layer; l != null; l = _layers.FirstOrDefault(p => p.ID == l.ParentID))
            {
                if (!visible.Contains(l.ID))
                {
                    return false;
                }
            }
            return true;
        }

        private static void Draw(Graphics graphics, Color color, Nts.Geometry geometry, Func<Nts.Coordinate, PointF> toPixel)
        {
            using (var brush = new SolidBrush(color))
            using (var pen = new Pen(color, 3))
            {
                for (var i = 0; i < geometry.NumGeometries; i++)
                {
                    var part = geometry.GetGeometryN(i);
                    var points = part.Coordinates.Select(toPixel).ToArray();
                    if (part is Nts.Point)
                    {
                        graphics.FillEllipse(brush, points[0].X - 5, points[0].Y - 5, 10, 10);
                    }
                    else if (part is Nts.Polygon)
                    {
                        graphics.FillPolygon(brush, ((Nts.Polygon) part).Shell.Coordinates.Select(toPixel).ToArray());
                    }
                    else
                    {
                        graphics.DrawLines(pen, points);
                    }
                }
            }
        }

        private static byte[] Encode(Image image, esriImageFormat format)
        {
            using (var ms = new MemoryStream())
            {
                image.Save(ms, format == esriImageFormat.esriImageJPG ? ImageFormat.Jpeg : format == esriImageFormat.esriImageGIF ? ImageFormat.Gif : ImageFormat.Png);
                return ms.ToArray();
            }
        }
    }
}

/*
 * Reads and writes a feature query as XML: FromXML fills the fields from a QUERY element, and
 * ToXML builds the same shape back from them. Attribute supplies defaults for optional attributes,
 * ReadField and ReadPoints turn a field into either a text value or a list of POINT children, and
 * Append, WriteField and WritePoints do the reverse. Numbers go through XmlConvert, so they use
 * the XML number form whatever the current culture. FromXML appends to the lists without clearing
 * them, so it expects a freshly built object.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace Welririx.GIS
{
    /// <summary>
    /// Read from the type attribute by name, ignoring case, and written back with ToString.
    /// </summary>
    public enum MapQueryType
    {
        Features,
        Extent,
        ThreeDimensionalExtent,
        Buffer
    }

    /// <summary>
    /// Parsed the same way from an OVERLAY's type attribute, with Unknown as the default.
    /// </summary>
    public enum MapFeatureType
    {
        Unknown,
        Points,
        Polyline,
        Polygon
    }

    public class MapDataset
    {
        public string Name = "";
        public string GeometryField = "";
        public string DataFilterField = "";
        public string DataFilterValue = "";
    }

    /// <summary>
    /// After FromXML, FieldValue holds a string or null, or a List of MapPoint when the element had
    /// POINT children. ToXML also accepts other values and writes them as invariant-culture text.
    /// </summary>
    public class MapField
    {
        public string Name;
        public object FieldValue;

        public MapField(string name, object fieldValue)
        {
            Name = name;
            FieldValue = fieldValue;
        }
    }

    public class MapFeature
    {
        public List<MapField> Fields = new List<MapField>();
    }

    public class MapOverlay
    {
        public string Name = "";
        public MapFeatureType FeatureType;
        public List<MapPoint> Points = new List<MapPoint>();
    }

    /// <summary>
    /// A feature query and, once answered, its result features. Its XML form:
    /// <code>
    /// &lt;QUERY type="Extent" maxfeaturecount="10" bufferdistance="0" where=""&gt;
    ///   &lt;DATASET name="" geometryfield="" filterfield="" filtervalue=""/&gt;
    ///   &lt;EXTENT minx="" miny="" maxx="" maxy=""/&gt;
    ///   &lt;GETFIELD name=""/&gt; &lt;EXCLUDEFIELD name=""/&gt; &lt;FILTER name="" value=""/&gt;
    ///   &lt;OVERLAY name="" type="Polygon"&gt;&lt;POINT x="" y="" z=""/&gt;...&lt;/OVERLAY&gt;
    ///   &lt;FEATURE&gt;&lt;FIELD name="" value=""/&gt;&lt;FIELD name="geometry"&gt;&lt;POINT .../&gt;&lt;/FIELD&gt;&lt;/FEATURE&gt;
    /// &lt;/QUERY&gt;
    /// </code>
    /// </summary>
    public class MapQuery
    {
        public MapQueryType QueryType = MapQueryType.Features;
        public MapDataset FeatureDataset = new MapDataset();
        public List<MapField> FeatureFilters = new List<MapField>();
        public string WhereClause = "";
        public List<string> GetFields = new List<string>();
        public List<string> ExcludeFields = new List<string>();
        public MapExtent Extent = new MapExtent();
        public List<MapOverlay> Overlays = new List<MapOverlay>();
        public double BufferDistance;
        /// <summary>
        /// int.MaxValue stands for unset: ToXML then omits maxfeaturecount, and FromXML falls back
        /// to int.MaxValue when it is missing, so the value survives a round trip.
        /// </summary>
        public int MaxFeatureCount = int.MaxValue;
        /// <summary>
        /// Written as FEATURE elements and rebuilt from them, so answered features travel in the
        /// same XML as the query.
        /// </summary>
        public List<MapFeature> ResultFeatures = new List<MapFeature>();

        private const string sMethod = "MapQuery.FromXML";

        public void FromXML(string xml)
        {
            var xDoc = new XmlDocument();
            xDoc.LoadXml(xml);
            var root = xDoc.DocumentElement;

            // An unknown type name makes Enum.Parse throw, while a missing one gives Features.
            QueryType = (MapQueryType) Enum.Parse(typeof (MapQueryType), Attribute(root, "type", "Features"), true);
            MaxFeatureCount = XmlUtils.ExtractAttributeValueAsInt(root, sMethod, null, "maxfeaturecount", false, int.MaxValue);
            // XmlConvert reads "2.5" as 2.5 under any culture, and a missing attribute gives 0.
            BufferDistance = XmlConvert.ToDouble(Attribute(root, "bufferdistance", "0"));
            WhereClause = Attribute(root, "where", "");

            // DATASET is fetched with the flag set to true and EXTENT below with false. The null
            // check there means an absent EXTENT leaves Extent at zero.
            var dataset = XmlUtils.GetNode(root, sMethod, "DATASET", true);
            FeatureDataset.Name = XmlUtils.ExtractAttributeValueAsString(dataset, sMethod, null, "name");
            FeatureDataset.GeometryField = Attribute(dataset, "geometryfield", "");
            FeatureDataset.DataFilterField = Attribute(dataset, "filterfield", "");
            FeatureDataset.DataFilterValue = Attribute(dataset, "filtervalue", "");

            var extent = XmlUtils.GetNode(root, sMethod, "EXTENT", false);
            if (extent != null)
            {
                // Only X and Y are read, so Z stays 0 in both corners. ToXML writes no Z for the
                // extent either.
                Extent.Min = new MapPoint {X = XmlConvert.ToDouble(Attribute(extent, "minx", "0")), Y = XmlConvert.ToDouble(Attribute(extent, "miny", "0"))};
                Extent.Max = new MapPoint {X = XmlConvert.ToDouble(Attribute(extent, "maxx", "0")), Y = XmlConvert.ToDouble(Attribute(extent, "maxy", "0"))};
            }

            foreach (XmlNode node in XmlUtils.GetNodes(root, sMethod, "GETFIELD", false))
            {
                GetFields.Add(XmlUtils.ExtractAttributeValueAsString(node, sMethod, null, "name"));
            }
            foreach (XmlNode node in XmlUtils.GetNodes(root, sMethod, "EXCLUDEFIELD", false))
            {
                ExcludeFields.Add(XmlUtils.ExtractAttributeValueAsString(node, sMethod, null, "name"));
            }
            foreach (XmlNode node in XmlUtils.GetNodes(root, sMethod, "FILTER", false))
            {
                FeatureFilters.Add(ReadField(node));
            }
            // Each overlay's points are its POINT children, with missing coordinates read as 0.
            foreach (XmlNode node in XmlUtils.GetNodes(root, sMethod, "OVERLAY", false))
            {
                Overlays.Add(new MapOverlay
                             {
                                 Name = Attribute(node, "name", ""),
                                 FeatureType = (MapFeatureType) Enum.Parse(typeof (MapFeatureType), Attribute(node, "type", "Unknown"), true),
                                 Points = ReadPoints(node)
                             });
            }
            // Each FEATURE's FIELD children become its fields, in document order.
            foreach (XmlNode node in XmlUtils.GetNodes(root, sMethod, "FEATURE", false))
            {
                var feature = new MapFeature();
                foreach (XmlNode field in XmlUtils.GetNodes(node, sMethod, "FIELD", false))
                {
                    feature.Fields.Add(ReadField(field));
                }
                ResultFeatures.Add(feature);
            }
        }

        public string ToXML()
        {
            var xDoc = new XmlDocument();
            // The where attribute is always written, even when empty. EXTENT below is always
            // written too, so a query read without EXTENT comes back with an all-zero one.
            var root = Append(xDoc, xDoc, "QUERY", "type", QueryType.ToString(), "bufferdistance", XmlConvert.ToString(BufferDistance), "where", WhereClause);
            if (MaxFeatureCount != int.MaxValue)
            {
                root.SetAttribute("maxfeaturecount", XmlConvert.ToString(MaxFeatureCount));
            }
            Append(xDoc, root, "DATASET", "name", FeatureDataset.Name, "geometryfield", FeatureDataset.GeometryField,
                   "filterfield", FeatureDataset.DataFilterField, "filtervalue", FeatureDataset.DataFilterValue);
            Append(xDoc, root, "EXTENT", "minx", XmlConvert.ToString(Extent.Min.X), "miny", XmlConvert.ToString(Extent.Min.Y),
                   "maxx", XmlConvert.ToString(Extent.Max.X), "maxy", XmlConvert.ToString(Extent.Max.Y));
            GetFields.ForEach(f => Append(xDoc, root, "GETFIELD", "name", f));
            ExcludeFields.ForEach(f => Append(xDoc, root, "EXCLUDEFIELD", "name", f));
            FeatureFilters.ForEach(f => WriteField(xDoc, root, "FILTER", f));
            foreach (var overlay in Overlays)
            {
                // Append returns the new OVERLAY element, which becomes the parent of its POINT
                // elements.
                WritePoints(xDoc, Append(xDoc, root, "OVERLAY", "name", overlay.Name, "type", overlay.FeatureType.ToString()), overlay.Points);
            }
            foreach (var feature in ResultFeatures)
            {
                var node = Append(xDoc, root, "FEATURE");
                feature.Fields.ForEach(f => WriteField(xDoc, node, "FIELD", f));
            }
            // No XML declaration is added, so the result starts with the QUERY element.
            return xDoc.OuterXml;
        }

        private static string Attribute(XmlNode node, string attribute, string defaultValue)
        {
            return XmlUtils.ExtractAttributeValueAsString(node, sMethod, null, attribute, false, defaultValue);
        }

        /// <summary>
        /// A FIELD or FILTER with any POINT child becomes a point list; otherwise its value is the
        /// value attribute, or null when that is absent. For example, a geometry field with one
        /// POINT x=1 y=2 gives a single point (1, 2, 0).
        /// </summary>
        private static MapField ReadField(XmlNode node)
        {
            var name = XmlUtils.ExtractAttributeValueAsString(node, sMethod, null, "name");
            // SelectSingleNode with a bare name looks only at direct children, so deeper POINT
            // elements do not count.
            return node.SelectSingleNode("POINT") != null
                           ? new MapField(name, ReadPoints(node))
                           : new MapField(name, Attribute(node, "value", null));
        }

        private static List<MapPoint> ReadPoints(XmlNode node)
        {
            var points = new List<MapPoint>();
            foreach (XmlNode point in XmlUtils.GetNodes(node, sMethod, "POINT", false))
            {
                points.Add(new MapPoint
                           {
                               X = XmlConvert.ToDouble(Attribute(point, "x", "0")),
                               Y = XmlConvert.ToDouble(Attribute(point, "y", "0")),
                               Z = XmlConvert.ToDouble(Attribute(point, "z", "0"))
                           });
            }
            return points;
        }

        /// <summary>
        /// A point list becomes POINT children, and a null value writes no value attribute, which
        /// ReadField reads back as null. Anything else is written with the invariant culture, so
        /// the number 2.5 becomes "2.5" and is read back as the string "2.5", not as a number.
        /// </summary>
        private static void WriteField(XmlDocument xDoc, XmlNode parent, string name, MapField field)
        {
            var node = Append(xDoc, parent, name, "name", field.Name);
            var points = field.FieldValue as List<MapPoint>;
            if (points != null)
            {
                WritePoints(xDoc, node, points);
            }
            else if (field.FieldValue != null)
            {
                node.SetAttribute("value", Convert.ToString(field.FieldValue, CultureInfo.InvariantCulture));
            }
        }

        private static void WritePoints(XmlDocument xDoc, XmlNode parent, IEnumerable<MapPoint> points)
        {
            foreach (var p in points)
            {
                Append(xDoc, parent, "POINT", "x", XmlConvert.ToString(p.X), "y", XmlConvert.ToString(p.Y), "z", XmlConvert.ToString(p.Z));
            }
        }

        /// <summary>
        /// The attributes are name and value pairs taken two at a time, so their count must be
        /// even; QUERY with six strings gets three attributes.
        /// </summary>
        private static XmlElement Append(XmlDocument xDoc, XmlNode parent, string name, params string[] attributes)
        {
            var element = xDoc.CreateElement(name);
            for (var i = 0; i < attributes.Length; i += 2)
            {
                element.SetAttribute(attributes[i], attributes[i + 1]);
            }
            parent.AppendChild(element);
            return element;
        }
    }
}

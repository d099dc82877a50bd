/*
 * Renders map tiles, map images and legends, and runs feature and buffer queries against remote
 * map, geometry and catalog SOAP services that the provider's XML configuration describes.
 * InitProvider builds DatasetServices, which parses that configuration into one DatasetService per
 * dataset id plus a default entry. While parsing, it resolves URLs from catalog or map-service
 * settings, fetches security tokens and arms the expiry timer through SetLifetime. Rendering and
 * query methods look up the DatasetService for their datasets, read its cached server info, adjust
 * layer visibility and the shared image settings, and then call the remote service.
 * GenerateMapImage runs exports under a lock because the image settings objects and the cached map
 * description are shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web.Services.Protocols;
using System.Xml;
using Ags.Services;
using Welririx.Core;
using Welririx.Core.Security;
using GeometryType = Ags.Services.esriGeometryType;
using Field = Ags.Services.Field;
using SpatialReference = Ags.Services.SpatialReference;
using ImageType = Ags.Services.ImageType;
using Color = System.Drawing.Color;
using Point = System.Drawing.Point;
using Path = Ags.Services.Path;

namespace Welririx.GIS
{
    /// <summary>
    /// Implements ILifetimeHandler for DatasetServices, which calls SetLifetime for each service
    /// that has a positive token timeout. The provider raises Expired when the timer elapses, and
    /// SetLifetime only ever shortens that timer.
    /// </summary>
    public class MapProvider_ArcGISServer_Services : MapProvider_ArcGISServer, ILifetimeHandler, IDisposable
    {
        #region
        public override bool IsStateless
        {
            get
            {
                return true;
            }
        }
        #endregion

        #region ILifetimeHandler Members

        /// <summary>
        /// Raised from the timer when the lifetime set by SetLifetime elapses. Nothing in this
        /// class re-enables the timer afterwards, so it fires at most once.
        /// </summary>
        public event EventHandler Expired;

        /// <summary>
        /// Arms a single expiry timer on the first call, and later calls can only shorten it.
        /// Example: calls with 3,590,000 ms and then 1,190,000 ms leave an interval of 1,190,000
        /// ms, while a later call with 5,000,000 ms changes nothing. The timeout is in
        /// milliseconds, as MapServiceNode computes it.
        /// </summary>
        public void SetLifetime(long timeout)
        {
            if (_timer == null)
            {
                // The timer is created already enabled, so the countdown starts from the first
                // requested timeout.
                _timer = new System.Timers.Timer(timeout) {Enabled = true};
                _timer.Elapsed +=
                        delegate
                            {
                                // Disabling the timer first stops further Elapsed events, so
                                // Expired is raised once rather than on every interval.
                                _timer.Enabled = false;
                                if (Expired != null)
                                {
                                    Expired(this, new EventArgs());
                                }
                            };
            }
            else
            {
                if (_timer.Interval > timeout)
                {
                    _timer.Interval = timeout;
                }
            }
        }
        #endregion
        // This timer is used for all ServiceIdentifiers
        public System.Timers.Timer _timer = null;

        #region Support methods

        private static ICredentials CreateCredentials(string uid, string pwd, string domain)
        {
            if (string.IsNullOrWhiteSpace(domain))
            {
                //  See if the uid contains the domain in the form of domain\\user
                var userParts = uid.Split(@"\".ToCharArray(), 2);
                if (2 == userParts.Length)
                {
                    domain = userParts[0];
                    uid = userParts[1];
                }
            }

            return new NetworkCredential(uid, pwd, domain);
        }

        /// <summary>
        /// A null credential switches the proxy to the process's default credentials. Otherwise the
        /// explicit credential is used and default credentials are turned off.
        /// </summary>
        private static void SetCredentials(WebClientProtocol protocol, ICredentials credentials)
        {
            protocol.UseDefaultCredentials = credentials == null;
            protocol.Credentials = credentials;
        }

        #endregion

        /// <summary>
        /// Set by InitProvider. Every other member except Dispose dereferences it without a check.
        /// </summary>
        private DatasetServices _datasetServices = null;

        /// <summary>
        /// All configuration parsing happens in the DatasetServices constructor, which throws when
        /// the default map or geometry service URL cannot be resolved. On success an empty
        /// MapResult is returned.
        /// </summary>
        protected override MapResult InitProvider(XmlDocument xDoc)
        {
            MapResult result = new MapResult();

            //  Pull out the map service services from the providers configuration xml doc
            _datasetServices = new DatasetServices(xDoc, this);

            return result;
        }

        /// <summary>
        /// Tiles are square: the tile size serves as both width and height, and the single dataset
        /// is rendered straight into the tile file.
        /// </summary>
        protected override MapResult GenerateTileImage(string dataset, MapExtent imageExtent, FileInfo tileImageFile,
                                                       int tileSize)
        {
            var result = GenerateMapImage(new string[] {dataset}, imageExtent, tileSize, tileSize, tileImageFile.FullName);

            return result;
        }

        /// <summary>
        /// Builds a legend from the default service only, whatever datasets are requested. Symbols
        /// for every layer are fetched in one call as 24x24 JPEG data at the device resolution.
        /// They are then filtered to the classes of layers whose names match the datasets
        /// case-insensitively, in the order the datasets are listed. Each row is at least 28 pixels
        /// tall, and the image is 50 pixels taller than the sum of the rows. Example: three
        /// 24-pixel symbols give 50 + 3 × 28 = 134 pixels.
        /// </summary>
        protected override MapResult GenerateMapLegend(string[] datasets, FileInfo imageFile, int legendWidth, int deviceResolution, Color backgroundColor)
        {
            // borderOffSet is both the left margin and the top of the first row, and
            // verticalOffSet advances by one row per symbol.
            var borderOffSet = 10;
            var verticalOffSet = borderOffSet;

            var service = _datasetServices.GetGisService(DatasetServices.DefaultServiceIdentifier);
            var mapService = service.MapService;
            var serverInfo = service.ServerInfo();
            var mapName = serverInfo.DefaultMapDescription.Name;
            var legendPatch = new MapServerLegendPatch {Width = 24, Height = 24, ImageDPI = deviceResolution};

            var imageType = new ImageType {ImageFormat = esriImageFormat.esriImageJPG, ImageReturnType = esriImageReturnType.esriImageReturnMimeData};

            // Legend info is requested for the IDs of all the map's layers, not only the requested
            // datasets, and filtering happens locally below.
            var legendinfos = mapService.GetLegendInfo(mapName, (from info in serverInfo.MapLayerInfos select info.LayerID).ToArray(), legendPatch, imageType);

            // retrieve legend info and symbols
            var legendData = new List<Tuple<string, MapServerLegendClass, Image>>();
            foreach (var datasetName in datasets)
            {
                // A dataset name with no matching legend entry is skipped without error, and a
                // name listed twice produces its rows twice.
                var legendinfo = legendinfos.FirstOrDefault(li => li.Name.Equals(datasetName, StringComparison.InvariantCultureIgnoreCase));
                if (legendinfo != null)
                {
                    foreach (var legendclass in legendinfo.LegendGroups.SelectMany(g => g.LegendClasses))
                    {
                        // The decoded symbol is copied into a new Bitmap because an image loaded
                        // with Image.FromStream needs its stream to stay open. The copy remains
                        // usable after both the stream and the decoded image are disposed.
                        using (var ms = new MemoryStream(legendclass.SymbolImage.ImageData))
                        {
                            Image image;
                            using (var streamImage = Image.FromStream(ms))
                            {
                                image = new Bitmap(streamImage);
                            }
                            ms.Close();
                            legendData.Add(Tuple.Create(legendinfo.Name, legendclass, image));
                        }
                    }
                }
            }
            //  legend height 
            var h = 50 + legendData.Select(l => Math.Max(l.Item3.Height, 28)).Sum();
            Bitmap bitmap = new Bitmap(legendWidth, h);
            Graphics grfxBitmap = Graphics.FromImage(bitmap);

            // fill background 
            SolidBrush backgroundBrush = new SolidBrush(backgroundColor);
            var region = new Rectangle(0, 0, bitmap.Width, bitmap.Height);

            Region regionImage = new Region(region);
            // The whole bitmap is filled first, so areas without symbols or text show the
            // requested background colour rather than the bitmap's initial pixels.
            grfxBitmap.FillRegion(backgroundBrush, regionImage);

            // draw symbols
            foreach (var legendItem in legendData)
            {
                SolidBrush textBrush = new SolidBrush(Color.Black);
                var font = new Font(new FontFamily("Arial"), 10, FontStyle.Regular);
                // The class label is preferred, and an empty label falls back to the layer name.
                // Text starts at least 28 pixels to the right of the margin, or further for wider
                // symbols.
                var name = !string.IsNullOrEmpty(legendItem.Item2.Label) ? legendItem.Item2.Label : legendItem.Item1;
                var legendImage = legendItem.Item3;
                grfxBitmap.DrawImage(legendImage, new Point(borderOffSet, verticalOffSet));
                grfxBitmap.DrawString(name, font, textBrush, borderOffSet + Math.Max(28, legendImage.Width),
                                      verticalOffSet);
                verticalOffSet += Math.Max(legendImage.Height, 28);
                font.Dispose();
                textBrush.Dispose();
                // Each symbol bitmap is disposed once drawn, since it was copied out of its stream
                // only for this drawing pass.
                legendImage.Dispose();
            }

            // The legend is always written as JPEG regardless of the file's extension, and the
            // returned MapResult carries the file path.
            bitmap.Save(imageFile.FullName, ImageFormat.Jpeg);
            regionImage.Dispose();
            backgroundBrush.Dispose();
            grfxBitmap.Dispose();
            bitmap.Dispose();

            return new MapResult(imageFile.FullName);

        }

        /// <summary>
        /// Fills the dataset list for configuration help. Non-default services contribute only the
        /// layer named like their dataset id. The default service's layers are added after those,
        /// so a dataset-specific entry keeps its name when names collide. The default service also
        /// supplies the full extent.
        /// </summary>
        protected override MapConfigHelp GetConfigHelp(MapConfigHelp oConfigHelp)
        {
            DatasetService dsDefault = null;
            foreach (DatasetService ds in _datasetServices.GetDatasetServices())
            {

                if (string.Compare(ds.DatasetName, DatasetServices.DefaultServiceIdentifier, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    var serverInfo = ds.ServerInfo();
                    GetDataSetInfo(serverInfo, ds.DatasetName, ref oConfigHelp.Datasets);
                }
                else
                {
                    //  Save off the default to handle last regardless of config ordering
                    dsDefault = ds;
                }
            }

            if (null != dsDefault)
            {
                var serverInfo = dsDefault.ServerInfo();
                // The default service's full extent is copied into the help's extent in place,
                // using the CopyExtent overload that reads an EnvelopeN.
                var e = serverInfo.FullExtent as EnvelopeN;
                CopyExtent(oConfigHelp.FullExtent, e);

                GetDataSetInfo(serverInfo, "", ref oConfigHelp.Datasets);
            }

            return oConfigHelp;
        }

        /// <summary>
        /// Appends one help entry per server layer. An empty datasetName takes every layer;
        /// otherwise only the layer with exactly that name (case-sensitive) is taken. Layers whose
        /// names are already in the list are skipped, so the first service to report a name keeps
        /// it. Service URLs come from the DatasetService for datasetName, which is the default
        /// service when the name is empty.
        /// </summary>
        private void GetDataSetInfo(MapServerInfo serverInfo, string datasetName, ref List<MapConfigHelp.MapConfigHelpDataset> listDataSetInfo)
        {
            int layersInfoCount = serverInfo.MapLayerInfos.Length;
            var dsService = _datasetServices.GetGisService(datasetName);
            for (int i = 0; i < layersInfoCount; i++)
            {
                var oLayer = serverInfo.MapLayerInfos[i];
                if (datasetName != "" && oLayer.Name != datasetName) continue;
                if (listDataSetInfo.Any(x => x.Name == oLayer.Name)) continue;

                var newDataSetInfo = new MapConfigHelp.MapConfigHelpDataset {Name = oLayer.Name};

                // Not sure how to process the different URLs
                newDataSetInfo.MapServiceURL = dsService.MapService.Url;
                newDataSetInfo.GeometryServiceURL = dsService.GeometryService.Url;

                // A layer without field metadata still gets an entry, with only its name and URLs
                // filled.
                if (oLayer.Fields != null)
                {
                    var iFieldCount = oLayer.Fields.FieldArray.Length;
                    for (var j = 0; j < iFieldCount; j++)
                    {
                        Field field = oLayer.Fields.FieldArray[j];
                        newDataSetInfo.AllFields.Add(field.Name);
                        // The object-id field becomes FeatureID and the geometry field becomes
                        // Geometry, and every field name, these included, goes into AllFields. If
                        // several fields of the same kind exist, the last one wins.
                        if (field.Type == esriFieldType.esriFieldTypeOID)
                        {
                            // Feature ID
                            newDataSetInfo.FeatureID = field.Name;
                        }
                        else if (field.Type == esriFieldType.esriFieldTypeGeometry)
                        {
                            newDataSetInfo.Geometry = field.Name;
                            var eFeatureType = MapFeatureType.Unknown;
                            // Point, multipoint and multipatch geometries all map to Points,
                            // polygon and polyline map to their own types, and any other geometry
                            // type stays Unknown.
                            switch (field.GeometryDef.GeometryType)
                            {
                                case GeometryType.esriGeometryMultiPatch:
                                    eFeatureType = MapFeatureType.Points;
                                    break;
                                case GeometryType.esriGeometryMultipoint:
                                    eFeatureType = MapFeatureType.Points;
                                    break;
                                case GeometryType.esriGeometryPoint:
                                    eFeatureType = MapFeatureType.Points;
                                    break;
                                case GeometryType.esriGeometryPolygon:
                                    eFeatureType = MapFeatureType.Polygon;
                                    break;
                                case GeometryType.esriGeometryPolyline:
                                    eFeatureType = MapFeatureType.Polyline;
                                    break;
                            }
                            newDataSetInfo.FeatureType = eFeatureType;
                        }
                    }
                }
                listDataSetInfo.Add(newDataSetInfo);

                // Stopping after the named layer means a later layer with the same name is never
                // considered.
                if (datasetName != "" && oLayer.Name == datasetName) break;
            }

        }

        /// <summary>
        /// Copies an envelope's bounds into an existing MapExtent, writing into its Min and Max
        /// points in place rather than replacing them.
        /// </summary>
        private static void CopyExtent(MapExtent target, EnvelopeN source)
        {
            target.Min.X = source.XMin;
            target.Min.Y = source.YMin;

            target.Max.X = source.XMax;
            target.Max.Y = source.YMax;
        }

        /// <summary>
        /// The reverse direction fills an envelope from a MapExtent. Callers set the envelope's
        /// spatial reference separately.
        /// </summary>
        private static void CopyExtent(EnvelopeN target, MapExtent source)
        {
            target.XMin = source.Min.X;
            target.YMin = source.Min.Y;
            target.XMax = source.Max.X;
            target.YMax = source.Max.Y;
        }

        /// <summary>
        /// Prepares the image settings for the next export. The image type, display and description
        /// objects are created once and shared across calls, so each call overwrites them. The
        /// extension is compared case-insensitively. A value other than GIF, PNG or JPG keeps the
        /// previous call's format, or the type's initial format on the first call. Images come back
        /// as MIME data at 150 DPI with the requested pixel size.
        /// </summary>
        protected override void InitMapServer(string[] datasets, int width, int height)
        {
            var imageType = _datasetServices.ForceImageType();

            if (TileExtension.ToUpper() == "GIF")
            {
                imageType.ImageFormat = esriImageFormat.esriImageGIF;
            }
            else if (TileExtension.ToUpper() == "PNG")
            {
                imageType.ImageFormat = esriImageFormat.esriImagePNG24;
            }
            else if (TileExtension.ToUpper() == "JPG")
            {
                imageType.ImageFormat = esriImageFormat.esriImageJPG;
            }
            imageType.ImageReturnType = esriImageReturnType.esriImageReturnMimeData;

            var imageDisplay = _datasetServices.ForceImageDisplay();
            imageDisplay.ImageHeight = height;
            imageDisplay.ImageWidth = width;
            imageDisplay.ImageDPI = 150.0;

            var imageDescription = _datasetServices.ForceImageDescription();
            imageDescription.ImageDisplay = imageDisplay;
            imageDescription.ImageType = imageType;

            SetLayerVisibility(datasets);

            // Resolving the datasets to one service throws when they belong to different map or
            // geometry services. The transparent colour is set on that service's cached map
            // description, which later exports reuse.
            var dsService = _datasetServices.GetGisService(datasets);
            var serverInfo = dsService.ServerInfo();
            serverInfo.DefaultMapDescription.TransparentColor = serverInfo.BackgroundColor;
        }

        /// <summary>
        /// return geometry points based on spatial reference of a service
        /// </summary>
        /// <param name="points"></param>
        /// <returns></returns>
        protected override object GetGeometryFromPoints(List<MapPoint> points)
        {
            // Delegates with no spatial reference, so neither the resulting geometry nor its
            // points carry one.
            return GetGeometryFromPoints(points, null);
        }

        /// <summary>
        /// Chooses a geometry by point count: one point gives a PointN, two give a single-path
        /// polyline, and three or more give a polygon with one ring in list order. Null or empty
        /// input returns null. The spatial reference is set on the polygon and on every point; for
        /// a polyline it is set on the points only.
        /// </summary>
        protected object GetGeometryFromPoints(List<MapPoint> points, SpatialReference spatialReference)
        {
            Geometry g = null;
            if (points != null && points.Count > 0)
            {
                if (points.Count == 1)
                {
                    g = CopyGeometry(points[0], spatialReference);
                }
                else if (points.Count == 2)
                {
                    g = CopyGeometry(points, spatialReference);
                }
                else
                {
                    var p = new PolygonN();
                    p.SpatialReference = spatialReference;
                    var r = new Ring();
                    p.RingArray = new Ring[] {r};

                    CopyGeometry(points, r, spatialReference);
                    g = p;
                }
            }

            return g;
        }

        /// <summary>
        /// Buffer input never becomes a polygon: one point gives a PointN, and two or more give a
        /// polyline through all the points. None of them carries a spatial reference, because the
        /// buffer call passes the input reference separately.
        /// </summary>
        private static Geometry GetBufferGeometry(List<MapPoint> points)
        {
            Geometry g = null;
            if (points != null && points.Count > 0)
            {
                if (points.Count == 1)
                {
                    g = CopyGeometry(points[0], null);
                }
                else
                {
                    g = CopyGeometry(points, null);
                }
            }

            return g;
        }

        /// <summary>
        /// Converts one MapPoint to a PointN; Z is not carried over.
        /// </summary>
        private static PointN CopyGeometry(MapPoint mapPoint, SpatialReference spatialReference)
        {
            return new PointN {X = mapPoint.X, Y = mapPoint.Y, SpatialReference = spatialReference};
        }


        /// <summary>
        /// Writes the converted points into the given path or ring in input order, replacing any
        /// points it already held.
        /// </summary>
        private static void CopyGeometry(IEnumerable<MapPoint> points, Path ring, SpatialReference spatialReference)
        {
            ring.PointArray = (from p in points select CopyGeometry(p, spatialReference)).ToArray();
        }

        /// <summary>
        /// Wraps the points in a polyline with a single path. A Ring serves as that path, which the
        /// Path array accepts because Ring is a Path.
        /// </summary>
        private static Geometry CopyGeometry(IEnumerable<MapPoint> points, SpatialReference spatialReference)
        {
            var polyline = new PolylineN();
            var ring = new Ring();
            polyline.PathArray = new Path[] {ring};
            CopyGeometry(points, ring, spatialReference);
            return polyline;
        }

        /// <summary>
        /// Runs a feature query against the layer named by the query's dataset, matched
        /// case-insensitively, and reports an invalid dataset when the server has no such layer.
        /// The filter always uses intersection on the dataset's geometry field. Extent and feature
        /// queries filter by the query extent, while three-dimensional extent queries build one
        /// patch per overlay and query each patch separately. Other query types send no filter
        /// geometry. Matches are appended to query.ResultFeatures until MaxFeatureCount is reached.
        /// </summary>
        protected override void ProcessGetFeatures(MapQuery query)
        {
            var gisService = _datasetServices.GetGisService(query.FeatureDataset.Name);
            var serverInfo = gisService.ServerInfo();
            var layers = serverInfo.MapLayerInfos;
            
            // Use datasetname as query name
            var layer = layers.FirstOrDefault(li => li.Name.Equals(query.FeatureDataset.Name, StringComparison.InvariantCultureIgnoreCase));
            if (layer == null)
            {
                ReportInvalidDataset(query.FeatureDataset.Name);
                return;
            }

            SpatialFilter filter = new SpatialFilter();
            // Setup geometry field
            filter.GeometryFieldName = query.FeatureDataset.GeometryField;
            // Setup relation, esriSpatialRelIntersects seems to be most used
            filter.SpatialRel = esriSpatialRelEnum.esriSpatialRelIntersects;
            // A WKID override can give the dataset a spatial reference that differs from the
            // server's own. In that case results are requested in the override, matching the
            // extents and overlays built in that reference. Example: server WKID A with override B
            // sets OutputSpatialReference to B, while equal WKIDs leave the output unchanged.
            if (serverInfo.SpatialReference.WKID != gisService.SpatialReference.WKID)
            {
                filter.SpatialReferenceFieldName = query.FeatureDataset.GeometryField;
                filter.OutputSpatialReference = gisService.SpatialReference;
            }
            
            if (query.QueryType == MapQueryType.Features || query.QueryType == MapQueryType.Extent)
            {
                EnvelopeN queryExtent = new EnvelopeN();
                CopyExtent(queryExtent, query.Extent);
                // The envelope is tagged with the dataset's spatial reference, which is the
                // override when one is configured.
                queryExtent.SpatialReference = gisService.SpatialReference;
                filter.FilterGeometry = queryExtent;
            }
            else if (query.QueryType == MapQueryType.ThreeDimensionalExtent)
            {
                // spatial filter geometry field can not be polygon but is set to multipatch
                var multipatch = new MultiPatchN();

                // Each overlay is converted by point count, so a one-point overlay filters by a
                // point and a two-point overlay by a line. Overlays with no points yield null and
                // are dropped by OfType.
                multipatch.SurfacePatchArray = (from oOverlay in query.Overlays select GetGeometryFromPoints(oOverlay.Points, gisService.SpatialReference)).OfType<Geometry>().ToArray();
                filter.FilterGeometry = multipatch;
            }

            // The where clause and sub-fields are built from the query. A sub-field the server
            // rejects surfaces as the SoapException handled below.
            var whereClause = GetWhereClause(query);

            filter.WhereClause = whereClause;

            filter.SubFields = GetSubFields(query);

            // A multipatch filter marks the overlay case, which is split below into
            // single-geometry queries rather than sent as one multipatch.
            MultiPatchN multiPatch = filter.FilterGeometry as MultiPatchN;

            try
            {
                if (null == multiPatch)
                {
                    var layerDescription =
                            serverInfo.DefaultMapDescription.LayerDescriptions
                                      .FirstOrDefault(x => x.LayerID == layer.LayerID);

                    // Result options are added only when the cached layer description has none.
                    // Because the description belongs to the cached server info, the densify
                    // settings stay in place for every later query and export on this service.
                    if (layerDescription != null && layerDescription.LayerResultOptions == null)
                    {
                        var layerResultOptions = new LayerResultOptions();

                        var geometryResultOptions = new GeometryResultOptions();
                        geometryResultOptions.DensifyGeometries = true;
                        geometryResultOptions.MaximumDeviation = 0;
                        geometryResultOptions.MaximumSegmentLength = -1;
                        layerResultOptions.GeometryResultOptions = geometryResultOptions;

                        layerDescription.LayerResultOptions = layerResultOptions;
                    }

                    // Records come back as a RecordSet object, which the cast below relies on.
                    var options = new QueryResultOptions {Format = esriQueryResultFormat.esriQueryResultRecordSetAsObject};

                    var queryResults = (RecordSet) gisService.MapService.QueryFeatureData2(
                            serverInfo.DefaultMapDescription.Name,
                            layerDescription, 
                            filter,
                            options).Object;

                    GetFeatures(query, queryResults, gisService);
                }
                else
                {
                    // Loop through all patch
                    foreach (var p in multiPatch.SurfacePatchArray)
                    {
                        // The same filter object is reused and only its geometry changes per
                        // patch. Results from each patch are appended to the same result list.
                        filter.FilterGeometry = p;
                        //  Get the features associated with the dataset
                        var queryResults = gisService.MapService.QueryFeatureData(
                                                            serverInfo.DefaultMapDescription.Name,
                                                            layer.LayerID,
                                                            filter);
                        GetFeatures(query, queryResults, gisService);
                        // Stops querying further patches once the maximum is reached; GetFeatures
                        // has already stopped adding at that count.
                        if (query.ResultFeatures.Count >= query.MaxFeatureCount)
                        {
                            break;
                        }
                    }
                }


            }
            catch (SoapException ex)
            {
                // SOAP faults are rethrown with the requested sub-field list in the message, and
                // the original fault is kept as the inner exception.
                throw new ApplicationException(string.Format("Possible invalid column reference: {0}", filter.SubFields), ex);
            }


        }
        // Can pass optional dataset
        private static void GetFeatures(MapQuery query, RecordSet queryResults, DatasetService datasetService)
        {
            // Converts each record to a MapFeature, pairing record values with the field array by
            // position, so Values[j] belongs to FieldArray[j]. Excluded fields are skipped. The
            // geometry field, matched case-insensitively, is replaced by a list of MapPoint. The
            // maximum is checked after each addition, so a maximum of zero still keeps one
            // feature.
            var records = queryResults.Records;
            Field[] fieldArray = queryResults.Fields.FieldArray;

            foreach (var record in records)
            {
                var feature = new MapFeature();

                for (var j = 0; j < fieldArray.Length; j++)
                {
                    var column = fieldArray[j];
                    var fieldName = column.Name;

                    // If this is a field we are supposed to exclude then...exclude it.
                    if (query.ExcludeFields.Contains(fieldName)) continue;

                    var oColVal = record.Values[j];

                    if (fieldName.Equals(query.FeatureDataset.GeometryField, StringComparison.InvariantCultureIgnoreCase))
                    {
                        var g = oColVal as Geometry;

                        var oPoints = new List<MapPoint>();

                        // The geometry type comes from the field definition, not from the value. A
                        // value of another type, or a geometry type other than point, polygon or
                        // polyline, yields an empty point list.
                        switch (column.GeometryDef.GeometryType)
                        {
                            case GeometryType.esriGeometryPoint:
                                var point = g as PointN;
                                if (point != null)
                                {
                                    oPoints.Add(CopyGeometry(point));
                                }
                                break;
                            case GeometryType.esriGeometryPolygon:
                                var p = g as PolygonN;
                                if (p != null)
                                {
                                    foreach (var r in p.RingArray)
                                    {
                                        // Point arrays take precedence, and segments are read only
                                        // when a ring has none. In that case both endpoints of
                                        // each segment are added, so a vertex shared by two
                                        // segments appears twice, and the cast throws if an
                                        // endpoint is not a PointN.
                                        if (r.PointArray != null)
                                        {
                                            oPoints.AddRange(
                                                    from PointN p1 in r.PointArray
                                                    select CopyGeometry(p1));
                                        }
                                        else if (r.SegmentArray != null)
                                        {
                                            var segments = r.SegmentArray.ToList<Segment>();
                                            segments.ForEach(
                                                    s =>
                                                    {
                                                        oPoints.Add(CopyGeometry((PointN) s.FromPoint));
                                                        oPoints.Add(CopyGeometry((PointN) s.ToPoint));
                                                    }
                                            );
                                        }
                                    }
                                }
                                break;
                            case GeometryType.esriGeometryPolyline:
                                var polyline = g as PolylineN;
                                if (polyline != null)
                                {
                                    oPoints.AddRange(CopyGeometry(polyline));
                                }
                                break;
                        }

                        // The column value becomes the point list. For polygons, the points of all
                        // rings are concatenated with nothing marking where one ring ends.
                        oColVal = oPoints;
                    }

                    feature.Fields.Add(new MapField(fieldName, oColVal));
                }

                query.ResultFeatures.Add(feature);

                if (query.ResultFeatures.Count >= query.MaxFeatureCount)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Lazily yields the points of all paths in order. A path that has both a point array and
        /// segments contributes both, points first, and segment endpoints come in from/to pairs. A
        /// null polyline or a null path array yields nothing.
        /// </summary>
        private static IEnumerable<MapPoint> CopyGeometry(PolylineN polyline)
        {
            if (polyline != null && polyline.PathArray != null)
            {
                foreach (var p in polyline.PathArray)
                {
                    if (p.PointArray != null)
                    {
                        foreach (PointN p1 in p.PointArray)
                        {
                            yield return CopyGeometry(p1);
                        }
                    }
                    if (p.SegmentArray != null)
                    {
                        foreach (var p1 in p.SegmentArray)
                        {
                            yield return CopyGeometry((PointN) p1.FromPoint);
                            yield return CopyGeometry((PointN) p1.ToPoint);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies X and Y. Z is copied only when the proxy marks it as specified; otherwise the
        /// MapPoint keeps its default Z.
        /// </summary>
        private static MapPoint CopyGeometry(PointN pointN)
        {
            var p = new MapPoint {X = pointN.X, Y = pointN.Y};
            if (pointN.ZSpecified)
            {
                p.Z = pointN.Z;
            }
            return p;
        }

        /// <summary>
        /// Buffers each overlay through the geometry service of the query's dataset and keeps the
        /// outer boundary of each result as a new overlay. Overlays with no points, or whose buffer
        /// is not a polygon, are dropped. When at least one buffered overlay remains, the query is
        /// rewritten and rerun through ProcessGetFeatures; otherwise nothing is queried and no
        /// features are added.
        /// </summary>
        protected override void ProcessBufferGetFeatures(MapQuery query)
        {
            if (query.Overlays.Count > 0)
            {
                var oOverlays = new List<MapOverlay>();
                foreach (var oOverlay in query.Overlays)
                {
                    var origGeometry = GetBufferGeometry(oOverlay.Points);

                    if (origGeometry != null)
                    {
                        var bufferGeometry = GetBufferGeometry(origGeometry, query.BufferDistance, query.FeatureDataset.Name);

                        var polygon = bufferGeometry as PolygonN;
                        if (polygon != null)
                        {
                            var newOverlay = new MapOverlay {Name = oOverlay.Name, FeatureType = oOverlay.FeatureType};

                            // Only the first ring of the buffer polygon is kept. Its points are
                            // read through the polyline converter by wrapping the ring as a path.
                            newOverlay.Points.AddRange(CopyGeometry(new PolylineN {PathArray = new Path[] {polygon.RingArray[0]}}));
                            oOverlays.Add(newOverlay);
                        }
                    }
                }

                if (oOverlays.Count > 0)
                {
                    // Since we have already buffered we need to clear these out.
                    query.Overlays = oOverlays;
                    // With the filters cleared and the type switched to three-dimensional,
                    // ProcessGetFeatures queries once per buffered overlay, building each as a
                    // polygon when it has three or more points. The query object is changed in
                    // place, so the caller also sees the new overlays and type.
                    query.FeatureFilters = new List<MapField>();
                    query.QueryType = MapQueryType.ThreeDimensionalExtent;
                    ProcessGetFeatures(query); //Use 3d query type for _all_ buffer queries
                }
            }
        }

        #region Support

        /// <summary>
        /// Maps a unit name to a numeric unit code using exact, case-sensitive names. Any other
        /// name, including null, returns -1.
        /// </summary>
        public static int GetWkidByUnitName(string unitName)
        {
            const int unknownWKID = -1;
            int retWKID = unknownWKID;
            switch (unitName)
            {
                case "Inches":
                    retWKID = 109009;
                    break;
                case "Feet":
                    retWKID = 9003;
                    break;
                case "Yards":
                    retWKID = 109002;
                    break;
                case "Miles":
                    retWKID = 9035;
                    break;
                case "NauticalMiles":
                    retWKID = 9030;
                    break;
                case "Millimeters":
                    retWKID = 109007;
                    break;
                case "Centimeters":
                    retWKID = 109006;
                    break;
                case "Meters":
                    retWKID = 9001;
                    break;
                case "Kilometers":
                    retWKID = 9036;
                    break;
                case "Decimeters":
                    retWKID = 109005;
                    break;
            }

            return retWKID;
        }
        #endregion

        /// <summary>
        /// derive buffer spatial reference factory from query.FeatureDataset.Name setting.
        /// search for dataset's 
        /// </summary>
        /// <param name="geometry"></param>
        /// <param name="bufferDistance"></param>
        /// <param name="datasetName"></param>
        /// <returns></returns>

        private Geometry GetBufferGeometry(Geometry geometry, double bufferDistance, string datasetName)
        {
            // Buffers one geometry by the given distance through the dataset's geometry service,
            // passing no explicit unit. The dataset's spatial reference is used for the operation,
            // the input and the output. The distance goes in a one-element array to match the
            // single geometry. The first returned geometry is used, or null when none comes back.
            var dsService = _datasetServices.GetGisService(datasetName);
            var serverInfo = dsService.ServerInfo();
            var geometryService = dsService.GeometryService;
            var spatialReference = dsService.SpatialReference;
            //  The spatial reference factory does not work off the latest map server dll ... I
            //  tracked that back to the spatial reference factory which is not returning a 
            //  spatial reference
            var inSR = spatialReference;
            var dstSR = spatialReference;
            var buffDistances = new List<double> {bufferDistance};
            var geoms = new List<Geometry> {geometry};

            Geometry[] original = geometryService.Buffer(spatialReference, inSR, dstSR, buffDistances.ToArray(), null, true, geoms.ToArray());
            return original.FirstOrDefault();
        }

        protected override void SetLayerVisibility(string[] datasets, bool? visibleNonFeatureGroupLayer)
        {
            // A null list is treated as an empty one.
            if (datasets == null)
            {
                datasets = new string[0];
            }

            var dsService = _datasetServices.GetGisService(datasets);
            // The comma-joined names form a per-service cache key, and repeating the same list in
            // the same order skips all the work. Example: Roads,Parcels twice in a row applies
            // visibility once, while Parcels,Roads or any other list recomputes it. The key is
            // stored only after visibility has been applied.
            var layersKey = string.Join(",", datasets);
            if (dsService.LayersInitializedFor == layersKey) return;

            var serverInfo = dsService.ServerInfo();
            // Handle empty collection... still hopefull use of explicit parameter
            if (datasets.Length == 0) return;

            // Collects the IDs to show: every matching layer, its ancestors, and, for group layers
            // that are not feature layers, all their descendants.
            var layerVisible = new List<int>();

            foreach (var n in serverInfo.MapLayerInfos.Where(n => datasets.Any(t => t.Equals(n.Name, StringComparison.InvariantCultureIgnoreCase))))
            {
                CollectParentLayerId(serverInfo.MapLayerInfos, n, layerVisible);
                CollectCompositeLayerId(serverInfo.MapLayerInfos, n, layerVisible);
            }

            // Null leaves group layers as collected, true hides every composite non-feature layer
            // even if it was collected above, and false shows all of them.
            if (visibleNonFeatureGroupLayer != null)
            {
                var nonFeatureGroupLayerIds = serverInfo.MapLayerInfos.Where(n => n.IsComposite && !n.IsFeatureLayer).Select(n => n.LayerID);

                if (visibleNonFeatureGroupLayer.Value)
                    foreach (var id in nonFeatureGroupLayerIds.Where(layerVisible.Contains))
                    {
                        layerVisible.Remove(id); //  Cannot set composite layers to true
                    }
                else
                    foreach (var id in nonFeatureGroupLayerIds.Where(n => !layerVisible.Contains(n)))
                    {
                        layerVisible.Add(id);
                    }
            }

            // Every layer description is overwritten, so layers outside the list are hidden. This
            // state lives on the cached map description and carries into later exports.
            foreach (LayerDescription oLayerDescr in serverInfo.DefaultMapDescription.LayerDescriptions)
            {
                oLayerDescr.Visible = layerVisible.Contains(oLayerDescr.LayerID);
            }

            dsService.LayersInitializedFor = layersKey;
        }

        /// <summary>
        /// Walks up the parent chain, adding ancestor IDs until it reaches an ID already collected
        /// or a parent ID that matches no layer. Example: layer 5 under 2 under 0, where 0's parent
        /// matches nothing, adds 2 and then 0. The starting layer itself is not added here.
        /// </summary>
        private static void CollectParentLayerId(MapLayerInfo[] mapLayerInfos, MapLayerInfo layer, ICollection<int> ids)
        {
            while (true)
            {
                var parentId = layer.ParentLayerID;
                if (ids.Contains(parentId))
                {
                    return;
                }

                layer = mapLayerInfos.FirstOrDefault(n => n.LayerID == parentId);
                if (layer == null)
                {
                    return;
                }
                ids.Add(parentId);
            }
        }

        /// <summary>
        /// Adds the layer and recurses into each sub-layer, but only for composite layers that are
        /// not feature layers. An ID already collected stops the walk, which also prevents
        /// revisiting a layer. Single throws if a sub-layer ID is missing from the list or appears
        /// more than once.
        /// </summary>
        private static void CollectCompositeLayerId(MapLayerInfo[] mapLayerInfos, MapLayerInfo layer, ICollection<int> ids)
        {
            if (ids.Contains(layer.LayerID))
            {
                return;
            }
            ids.Add(layer.LayerID);

            if (!layer.IsComposite)
            {
                return;
            }

            if (layer.IsFeatureLayer)
            {
                return;
            }

            foreach (var id in layer.SubLayerIDs)
            {
                CollectCompositeLayerId(mapLayerInfos, mapLayerInfos.Single(n => n.LayerID == id), ids);
            }


        }

        /// <summary>
        /// Wraps the extent as an envelope in the dataset's spatial reference, so the export area
        /// is read in the override reference when one is configured.
        /// </summary>
        private Ags.Services.MapExtent GetMapExtent(MapExtent extent, string dataset)
        {
            var dsService = _datasetServices.GetGisService(dataset);
            // Convert Values in the map description to the spatial reference of the map service
            var envelope = new EnvelopeN();
            CopyExtent(envelope, extent);
            envelope.SpatialReference = dsService.SpatialReference;

            return new Ags.Services.MapExtent {Extent = envelope};
        }

        /// <summary>
        /// Renders datasets into an image file. Preparation and export run under a lock on the
        /// shared DatasetServices, since the image settings and the cached map description are
        /// changed for each call. The lock keeps another export from altering them mid-request. The
        /// map area uses the first dataset's service reference, and all datasets must share one
        /// service. The image bytes are saved outside the lock.
        /// </summary>
        protected override MapResult GenerateMapImage(string[] datasets, MapExtent imageExtent,
                                                      int width, int height, string filePath)

        {
            var dsService = _datasetServices.GetGisService(datasets);

            //  Must re-initialize for each image... because we use the same ws for all maps,
            //  one image at a time
            MapImage oMapImage;
            lock (_datasetServices)
            {
                InitMapServer(datasets, width, height);

                var serverInfo = dsService.ServerInfo();
                var oMapDescr = serverInfo.DefaultMapDescription;

                oMapDescr.MapArea = GetMapExtent(imageExtent, datasets[0]);

                oMapDescr.SpatialReference = dsService.SpatialReference;
                oMapImage = dsService.MapService.ExportMapImage(oMapDescr,
                                                                _datasetServices.ForceImageDescription());
            }

            SaveImage(oMapImage.ImageData, new FileInfo(filePath), true);

            return new MapResult();
        }

        /// <summary>
        /// Releases the proxies of every dataset entry, including entries cloned on demand, and
        /// then the expiry timer.
        /// </summary>
        public override void Dispose()
        {
            if (_datasetServices != null)
            {
                _datasetServices.Dispose();
            }
            if (_timer != null)
            {
                _timer.Dispose();
            }
        }

        #region Nested type: DatasetService

        /// <summary>
        /// Holds the map, geometry and catalog SOAP proxies for one dataset id, plus a lazily
        /// fetched server description and an optional spatial reference override. The map and
        /// geometry proxies receive credentials at construction, while the catalog proxy receives
        /// them only when a catalog URL is configured.
        /// </summary>
        private class DatasetService
        {
            private readonly string _datasetName = "";
            private readonly MapServer _mapService;
            private readonly GeometryServer _geometryService;
            private readonly Catalog _catalogService;
            /// <summary>
            /// Fetched once and kept for the entry's lifetime. Changes to visibility, result
            /// options, transparent colour and map area are all made on this object.
            /// </summary>
            private MapServerInfo _serverInfo;
            /// <summary>
            /// Set from a WKID or copied from the default service. When it is null, the server's
            /// own reference is used.
            /// </summary>
            private SpatialReference _spatialReference;
            /// <summary>
            /// Guards only the lazy fetch of the server info.
            /// </summary>
            private readonly object _sync = new object();

            internal DatasetService(string datasetName, ICredentials credentials)
            {
                _datasetName = datasetName;

                _mapService = new MapServer();
                _geometryService = new GeometryServer();
                _catalogService = new Catalog();

                SetCredentials(_mapService, credentials);
                SetCredentials(_geometryService, credentials);
            }

            #region Properties

            public string DatasetName
            {
                get
                {
                    return _datasetName;
                }
            }

            public MapServer MapService
            {
                get
                {
                    return _mapService;
                }
            }

            public Catalog CatalogService
            {
                get
                {
                    return _catalogService;
                }
            }

            public GeometryServer GeometryService
            {
                get
                {
                    return _geometryService;
                }
            }

            public SpatialReference SpatialReference
            {
                get
                {
                    // Returns the override when one is set; otherwise it forces a server info
                    // fetch and returns the server's reference.
                    return _spatialReference ?? ServerInfo().SpatialReference;
                }
            }

            /// <summary>
            /// Holds the comma-joined dataset list for which visibility was last applied on this
            /// service, and stays null until the first application.
            /// </summary>
            public string LayersInitializedFor { get; set; }

            #endregion
            #region Methods

            /// <summary>
            /// The first call makes two remote requests under the lock, one for the default map
            /// name and one for its server info, so concurrent first callers share one result.
            /// Later calls return the cached object without contacting the server.
            /// </summary>
            internal MapServerInfo ServerInfo()
            {
                lock (_sync)
                {
                    return _serverInfo ?? (_serverInfo = MapService.GetServerInfo(MapService.GetDefaultMapName()));
                }
            }

            /// <summary>
            /// A WKID of zero or less, the configuration default, leaves the current reference
            /// unchanged. Otherwise the geometry service resolves it, so the geometry URL must
            /// already be final. Any failure is rethrown with that URL in the message.
            /// </summary>
            public void SetSpatialReference(int wkid)
            {
                if (wkid > 0)
                {
                    try
                    {
                        _spatialReference = _geometryService.FindSRByWKID("", wkid, -1, true, true);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Unable to get spatial reference override at geometry service " + _geometryService.Url, ex);
                    }
                }
            }

            public void SetSpatialReference(SpatialReference spatialReference)
            {
                // Assigns the reference directly without a service call; null makes
                // SpatialReference fall back to the server's reference.
                _spatialReference = spatialReference;
            }

            #endregion
            #region Operator Overrides

            public static bool operator !=(DatasetService s1, DatasetService s2)
            {
                return !(s1 == s2);
            }

            /// <summary>
            /// Equality by endpoints: two entries are equal when both their map service and
            /// geometry service URLs match, ignoring case. Entries cloned from the default service
            /// are therefore equal to it and to each other. GetGisService over several datasets
            /// relies on this check.
            /// </summary>
            public static bool operator ==(DatasetService s1, DatasetService s2)
            {
                if (ReferenceEquals(s1, s2))
                {
                    return true;
                }

                // If either is null return unequal
                if (ReferenceEquals(s1, null) || ReferenceEquals(s2, null))
                {
                    return false;
                }

                return (string.Compare(s1.MapService.Url, s2.MapService.Url, StringComparison.OrdinalIgnoreCase) == 0) &&
                       (string.Compare(s1.GeometryService.Url, s2.GeometryService.Url, StringComparison.OrdinalIgnoreCase) == 0);
            }

                /// <summary>
                /// Equals is stricter than ==. It requires the exact DatasetService type, the same
                /// dataset name and equal proxy objects, not just equal URLs.
                /// </summary>
                public override bool Equals(object obj)
                {
                    if (ReferenceEquals(null, obj)) return false;
                    if (ReferenceEquals(this, obj)) return true;
                    if (obj.GetType() != typeof (DatasetService)) return false;
                    return Equals((DatasetService) obj);
                }

                private bool Equals(DatasetService other)
                {
                    if (ReferenceEquals(null, other)) return false;
                    if (ReferenceEquals(this, other)) return true;
                    return Equals(other._datasetName, _datasetName) && Equals(other._mapService, _mapService) && Equals(other._geometryService, _geometryService);
                }

                /// <summary>
                /// Combines the same three members that Equals compares, so equal objects hash
                /// alike; unchecked lets the multiplication wrap instead of throwing.
                /// </summary>
                public override int GetHashCode()
                {
                    unchecked
                    {
                        int result = (_datasetName != null ? _datasetName.GetHashCode() : 0);
                        result = (result*397) ^ (_mapService != null ? _mapService.GetHashCode() : 0);
                        result = (result*397) ^ (_geometryService != null ? _geometryService.GetHashCode() : 0);
                        return result;
                    }
                }

            #endregion
            #region IDisposable Members

            public void Dispose()
            {
                if (_mapService != null)
                {
                    _mapService.Dispose();
                }
                if (_geometryService != null)
                {
                    _geometryService.Dispose();
                }
                if (_catalogService != null)
                {
                    _catalogService.Dispose();
                }
            }

            #endregion
        }

        #endregion

        #region Nested type: DatasetServices

        /// <summary>
        /// Registry of DatasetService entries keyed by dataset id and built from the configuration
        /// XML. It also owns the image settings objects shared by every export.
        /// </summary>
        private class DatasetServices
        {
            /// <summary>
            /// Key of the entry built from the document root; blank dataset names resolve to it.
            /// </summary>
            public const string DefaultServiceIdentifier = "DEFAULTSERVICENAME";
            private readonly Dictionary<string, DatasetService> _datasetMapServices;
            private ImageDescription _imageDescription;
            private ImageDisplay _imageDisplay;
            private ImageType _imageType;
            private readonly object _sync = new object();

            /// <summary>
            /// The root element describes the default service and must yield both a map and a
            /// geometry service URL, or construction fails. Each DATASET element under a SERVICE
            /// element then gets its own entry, built from the SERVICE element's attributes.
            /// Datasets in one SERVICE therefore share settings but hold separate proxies and
            /// server info. A missing id throws, and Dictionary.Add throws on an id that is used
            /// twice or equals the default key.
            /// </summary>
            public DatasetServices(XmlDocument doc, ILifetimeHandler provider)
            {
                _datasetMapServices = new Dictionary<string, DatasetService>();

                MapServiceNode(doc.DocumentElement, DefaultServiceIdentifier, _datasetMapServices, provider);

                // These checks run after catalog derivation, token handling and map-service
                // derivation, so a URL derived by any of those steps satisfies them.
                if (null == GetGisService(DefaultServiceIdentifier) || string.IsNullOrEmpty(GetGisService(DefaultServiceIdentifier).MapService.Url))
                {
                    throw new ApplicationException("Unable to determine the default MapService");
                }

                if (null == GetGisService(DefaultServiceIdentifier) || string.IsNullOrEmpty(GetGisService(DefaultServiceIdentifier).GeometryService.Url))
                {
                    throw new ApplicationException("Unable to determine the default GeometryService");
                }

                XmlNodeList serviceNodes = XmlUtils.GetNodes(doc.DocumentElement, GetType().FullName, "SERVICE", false);
                foreach (XmlElement serviceNode in serviceNodes)
                {
                    XmlNodeList nodes = XmlUtils.GetNodes(serviceNode, GetType().FullName, "DATASET", false);
                    foreach (XmlElement de in nodes)
                    {
                        if (!de.HasAttribute("id"))
                        {
                            throw new ArgumentException("Datasets must have an id attribute for processing");
                        }

                        // The SERVICE element is parsed, not the DATASET element. A token obtained
                        // for the first dataset is written back onto that element, so later
                        // datasets under it read the token instead of requesting another.
                        MapServiceNode(serviceNode, de.Attributes["id"].InnerText, _datasetMapServices, provider);
                    }
                }
            }

            /// <summary>
            /// Points the catalog proxy at the configured URL, reusing the credentials already set
            /// on the map proxy, and derives any missing URLs from it. Example: catalog C with
            /// service name Roads gives map service C/Roads/MapServer and, when none is configured,
            /// geometry service C/Geometry/GeometryServer. Explicit URLs in the configuration are
            /// kept.
            /// </summary>
            private void InitServicesFromCatalog(DatasetConfigContext config, DatasetService service)
            {
                service.CatalogService.Url = config.CatalogService;
                SetCredentials(service.CatalogService, service.MapService.Credentials);

                if (string.IsNullOrEmpty(config.GeometryService))
                {
                    config.GeometryService = string.Concat(config.CatalogService, "/Geometry/GeometryServer");
                }

                if (string.IsNullOrEmpty(config.MapService) && !string.IsNullOrEmpty(config.ServiceName))
                {
                    config.MapService = string.Concat(config.CatalogService, "/", config.ServiceName, "/MapServer");
                }
            }

            #region Methods

            public IEnumerable<DatasetService> GetDatasetServices()
            {
                // Returns a separate list, so callers can iterate it even if GetGisService adds
                // entries meanwhile.
                return _datasetMapServices.Select(entry => entry.Value).ToList();
            }

            /// <summary>
            /// Blank names map to the default entry. An unknown name gets a new entry cloned from
            /// the default, with the same map and geometry URLs, the same credentials and the
            /// default's spatial reference as its override. Copying that reference fetches the
            /// default's server info when the default has no override of its own. The lock keeps
            /// concurrent lookups from creating the same entry twice.
            /// </summary>
            public DatasetService GetGisService(string dataset = DefaultServiceIdentifier)
            {
                if (string.IsNullOrWhiteSpace(dataset))
                {
                    dataset = DefaultServiceIdentifier;
                }

                lock (_sync)
                {
                    if (!_datasetMapServices.ContainsKey(dataset))
                    {
                        // Since the client call to ExportMapImage() assumes the mapserver URL is equal to the first dataset
                        // we have to create a map service for each dataset.
                        var defaultService = _datasetMapServices[DefaultServiceIdentifier];
                        var dsService = new DatasetService(dataset, defaultService.MapService.Credentials);

                        dsService.MapService.Url = defaultService.MapService.Url;
                        //  If the GeometryService Url was provided and the default GIS service does not
                        //  have a dataset GeometryService, then when the MapProvider tries to do any
                        //  GeometryService operation it fails because it has no idea what GeometryService
                        //  to use.
                        dsService.GeometryService.Url = defaultService.GeometryService.Url;
                        dsService.SetSpatialReference(defaultService.SpatialReference);

                        _datasetMapServices.Add(dataset, dsService);
                    }

                    return _datasetMapServices[dataset];
                }
            }

            /// <summary>
            /// Resolves each name, creating entries as needed, and returns the first name's
            /// service. Any later name whose service has a different map or geometry URL throws,
            /// and an empty sequence returns null. Example: two undeclared names both clone the
            /// default and pass the check.
            /// </summary>
            public DatasetService GetGisService(IEnumerable<string> datasets)
            {
                DatasetService dsServiceCheck = null;
                foreach (string dataset in datasets)
                {
                    if (dsServiceCheck == null)
                    {
                        dsServiceCheck = GetGisService(dataset);
                    }
                    else
                    {
                        var dsService = GetGisService(dataset);
                        if (dsServiceCheck != dsService)
                            throw new ApplicationException(
                                    "Unable to get a common Mapservice from the specified collection of datasets.");
                    }
                }

                return dsServiceCheck;
            }

            /// <summary>
            /// Builds and registers one DatasetService from an element's attributes, and the order
            /// of steps matters. Catalog settings first derive missing URLs. The token step may
            /// need the catalog URL, and it appends the token to the map and geometry URLs. The
            /// map-service step may derive the geometry URL from the tokenized map URL. The spatial
            /// reference is resolved last because it calls the geometry service at its final URL.
            /// </summary>
            private void MapServiceNode(XmlElement xmlElement, string datasetId, Dictionary<string, DatasetService> datasetMapServices, ILifetimeHandler provider)
            {
                var config = new DatasetConfigContext(xmlElement);

                ICredentials credentials = null;

                // Explicit credentials are used only when no token timeout is set. Token-based
                // services and services without a user get null, which SetCredentials turns into
                // the default credentials.
                if (!string.IsNullOrWhiteSpace(config.UserID) && config.TokenTimeout == 0)
                {
                    credentials = CreateCredentials(config.UserID, config.Password, config.Domain); 
                }

                var datasetService = new DatasetService(datasetId, credentials);
                // Dictionary.Add throws on a duplicate id before any URL or remote work is done
                // for it.
                datasetMapServices.Add(datasetId, datasetService);

                //  If a catalog service is available, then use it to determine the
                //  MapService and GeometryService sub-services.
                if (!string.IsNullOrEmpty(config.CatalogService))
                {
                    InitServicesFromCatalog(config, datasetService);
                }

                SetSecurityToken(config, xmlElement, datasetService);

                if (!string.IsNullOrEmpty(config.MapService))
                {
                    InitServicesFromMapService(config, datasetService);
                }

                if (!string.IsNullOrEmpty(config.GeometryService))
                {
                    datasetService.GeometryService.Url = config.GeometryService;
                }

                // A positive timeout in minutes becomes a lifetime ten seconds shorter than the
                // expiration requested for the token. Example: 60 minutes gives 3,600,000 - 10,000
                // = 3,590,000 ms. Zero or negative values set no lifetime.
                var lifeTime = 10000L; //  MapProvider Maintains 10 seconds minimum life.
                if (config.TokenTimeout > 0)
                {
                    provider.SetLifetime(60000 * config.TokenTimeout - lifeTime); //  Minutes to milliseconds
                }

                datasetService.SetSpatialReference(config.WKID);
            }

            /// <summary>
            /// Obtains a token only when a token timeout is configured and no token is known yet.
            /// The token service is the configured one, or else the URL the catalog service
            /// reports; with neither, or without both a user and a password, it throws. The request
            /// is a form POST to generatetoken asking for JSON, tied to the client address, with
            /// the timeout as the expiration in minutes. A non-blank token is written to the
            /// element and to the config.
            /// </summary>
            private void SetSecurityToken(DatasetConfigContext config, XmlElement serviceNode, DatasetService datasetService)
            {
                if (config.TokenTimeout != 0 && string.IsNullOrWhiteSpace(config.Token))
                {
                    Trace.WriteLine("Obtaining ticket for service " + datasetService.DatasetName);

                    string tokenUrl;

                    if (!string.IsNullOrWhiteSpace(config.TokenService))
                    {
                        tokenUrl = config.TokenService;
                    }
                    else if (!string.IsNullOrWhiteSpace(config.CatalogService))
                    {
                        // This needs the catalog proxy's URL, which InitServicesFromCatalog sets
                        // earlier in MapServiceNode.
                        tokenUrl = datasetService.CatalogService.GetTokenServiceURL();
                    }
                    else
                    {
                        throw new ArgumentException("Attempt to define a service with tokens requires a catalog or token service url");
                    }

                    if (string.IsNullOrWhiteSpace(config.UserID) || string.IsNullOrWhiteSpace(config.Password))
                    {
                        throw new ArgumentException("Attempt to define a service with tokens requires a valid user name and password");
                    }

                    var webRequest = WebRequest.Create(tokenUrl + "/generatetoken");

                    webRequest.Method = "POST";
                    webRequest.ContentType = "application/x-www-form-urlencoded";

                    // Values are escaped with Uri.EscapeDataString, so characters such as & or =
                    // in the user or password stay inside their field, and the escaped text is
                    // pure ASCII.
                    var requestParams = Encoding.ASCII.GetBytes(
                            string.Format("f=json&request=getToken&client=requestip&username={0}&password={1}&referer={2}&expiration={3}",
                                          Uri.EscapeDataString(config.UserID),
                                          Uri.EscapeDataString(config.Password),
                                          "",
                                          config.TokenTimeout));

                    webRequest.ContentLength = requestParams.Length;

                    using (var dataStream = webRequest.GetRequestStream())
                    {
                        dataStream.Write(requestParams, 0, requestParams.Length);
                    }

                    var serverResponse = webRequest.GetResponse();

                    var response = webResponseToString(serverResponse);

                    response = extractToken(response, "token");

                    // A blank extraction leaves config.Token empty, so no token is appended below.
                    if (!string.IsNullOrWhiteSpace(response))
                    {
                        serviceNode.SetAttribute("token", response);
                        config.Token = response;
                    }
                }

                // The token is appended as a query string to both URLs, so the proxies send it
                // with every request. Example: map URL M becomes M?token=T.
                if (!string.IsNullOrWhiteSpace(config.Token))
                {
                    if (!string.IsNullOrWhiteSpace(config.MapService))
                    {
                        config.MapService = config.MapService + "?token=" + config.Token;
                    }
                    if (!string.IsNullOrWhiteSpace(config.GeometryService))
                    {
                        config.GeometryService = config.GeometryService + "?token=" + config.Token;
                    }
                }
            }

            private string extractToken(string tokenResponse, string key)
            {
                // Reads the named field from the token response text.
                return getJsonValue(tokenResponse, key);
            }

            /// <summary>
            /// Reads a value from JSON text by finding the first occurrence of the key and taking
            /// what follows the next colon. A quoted value runs to the next quote: for
            /// {"token":"abc","n":1} with key token, the text after the colon starts "abc", and the
            /// result is abc. An unquoted value is cut at Math.Min of the positions of the first
            /// comma, ] and }, clamped at zero. A missing key returns an empty string.
            /// </summary>
            private string getJsonValue(string text, string key)
            {
                int locKey = text.IndexOf(key);
                string outString = "";

                if (locKey > -1)
                {
                    outString = text.Substring(text.IndexOf(':', locKey) + 1).Trim();

                    outString = outString.Length > 0 && outString[0] == '"'
                                        ? outString.Substring(1, outString.IndexOf('"', 1) - 1)
                                        : outString.Substring(0, Math.Max(0, Math.Min(Math.Min(outString.IndexOf(","), outString.IndexOf("]")), outString.IndexOf("}"))));
                }

                return outString;
            }

            private string webResponseToString(WebResponse serverResponse)
            {
                // Reads the whole response body as text, and the stream and reader are closed on
                // return.
                using (var dataStream = serverResponse.GetResponseStream())
                {
                    using (var reader = new StreamReader(dataStream))
                    {
                        string responseFromServer = reader.ReadToEnd();

                        return responseFromServer;
                    }
                }
            }

            /// <summary>
            /// Sets the map proxy URL. When no geometry URL is known yet, it derives one from the
            /// map URL by keeping all path segments except the last two and appending
            /// Geometry/GeometryServer. Example: the path /a/services/Roads/MapServer has segments
            /// /, a/, services/, Roads/ and MapServer. The first three give
            /// /a/services/Geometry/GeometryServer.
            /// </summary>
            private static void InitServicesFromMapService(DatasetConfigContext config, DatasetService datasetService)
            {
                datasetService.MapService.Url = config.MapService;

                //  This suggestion is a total guess... if a catalog service is available don't 
                //  bother with it... a setter on the geometry service was needed to override
                //  the value provided by the catalog service because the catalog service does
                //  not provide the methods needed for all queries. esp. buffer.
                if (string.IsNullOrEmpty(config.GeometryService))
                {
                    var theUri = new Uri(config.MapService);
                    var segments = theUri.Segments;
                    // Handles the MapService instance
                    for (int i = 0; i < segments.Length - 2; i++)
                        config.GeometryService += segments[i];

                    // GetLeftPart(Authority) keeps the scheme, host and port. Adding the original
                    // query carries over a token already appended to the map URL, so ?token=T ends
                    // up on the geometry URL too.
                    config.GeometryService = string.Concat(theUri.GetLeftPart(UriPartial.Authority), config.GeometryService, "Geometry/GeometryServer", theUri.Query);
                }
            }

            #endregion
            #region IDisposable Members

            internal void Dispose()
            {
                // Disposes the proxies of every entry, including entries GetGisService cloned on
                // demand.
                foreach (var entry in _datasetMapServices)
                {
                    entry.Value.Dispose();
                }
            }

            #endregion

            internal ImageDescription ForceImageDescription()
            {
                // Each Force method creates its object on first use and then returns the same
                // instance every time. InitMapServer overwrites these shared objects, and
                // GenerateMapImage exports them under its lock.
                return _imageDescription ?? (_imageDescription = new ImageDescription());
            }

            internal ImageDisplay ForceImageDisplay()
            {
                return _imageDisplay ?? (_imageDisplay = new ImageDisplay());
            }

            internal ImageType ForceImageType()
            {
                return _imageType ?? (_imageType = new ImageType());
            }

            #region Nested type: DatasetConfigContext

            /// <summary>
            /// Class definition for DatasetConfigContext.  This will facilitate the access of
            /// the configuration properties for the mapserver layers in the application
            /// </summary>
            private class DatasetConfigContext
            {
                /// <summary>
                /// These URL fields can be rewritten during setup: catalog derivation fills missing
                /// map and geometry URLs, and the token step appends a token query.
                /// </summary>
                public string CatalogService;
                public string MapService;
                public string GeometryService;
                public string ServiceName;
                public string TokenService;
                public string UserID;
                public string Password;
                public string Domain;
                /// <summary>
                /// Zero means no spatial reference override, since SetSpatialReference ignores
                /// values of zero or less.
                /// </summary>
                public int WKID = 0;
                //  Can't assume that there is a default.  If the value is not provided don't pass it
                public int TokenTimeout = 0; //  In minutes
                /// <summary>
                /// Comes from the token attribute or is written back after a token request. A
                /// non-blank token is appended to the service URLs.
                /// </summary>
                public string Token;

                /// <summary>
                /// Reads each setting from the given element's attributes, all of them optional.
                /// Password and domain are read only when a user is present, and the password is
                /// decrypted from the pw attribute. A non-blank srs attribute must parse as an
                /// integer or an InvalidCastException is thrown; a blank one leaves WKID at 0.
                /// </summary>
                public DatasetConfigContext(XmlElement de)
                {
                    CatalogService = XmlUtils.ExtractAttributeValueAsString(de, GetType().FullName, null, "catalogservice",
                                                                            false, string.Empty);
                    MapService = XmlUtils.ExtractAttributeValueAsString(de, GetType().FullName, null, "mapservice",
                                                                        false, string.Empty);
                    TokenService = XmlUtils.ExtractAttributeValueAsString(de, GetType().FullName, null, "tokenservice",
                                                                          false, string.Empty);
                    GeometryService = XmlUtils.ExtractAttributeValueAsString(de, GetType().FullName, null, "geometryservice",
                                                                             false, string.Empty);
                    UserID = XmlUtils.ExtractAttributeValueAsString(de, GetType().FullName, null, "user", false, string.Empty);

                    ServiceName = XmlUtils.ExtractAttributeValueAsString(de, GetType().FullName, null, "servicename",
                                                                         false, string.Empty);
                    TokenTimeout = XmlUtils.ExtractAttributeValueAsInt(de, GetType().FullName, null,
                                                                       "tokentimeout",
                                                                       false, 0);
                    Token = XmlUtils.ExtractAttributeValueAsString(de, GetType().FullName, null, "token", false, string.Empty);

                    if (!string.IsNullOrWhiteSpace(UserID))
                    {
                        Password = Encryption.Decrypt(XmlUtils.ExtractAttributeValueAsString(de, GetType().FullName, null, "pw", false,
                                                                                             string.Empty));
                        Domain = XmlUtils.ExtractAttributeValueAsString(de, GetType().FullName, null, "domain", false, string.Empty);
                    }

                    var sWKID = XmlUtils.ExtractAttributeValueAsString(de, GetType().FullName, null, "srs", false, string.Empty);
                    if (!string.IsNullOrWhiteSpace(sWKID))
                    {
                        int iWKID;
                        if (!int.TryParse(sWKID, out iWKID))
                        {
                            throw new InvalidCastException("Spatial reference is not a valid numeric value");
                        }
                        WKID = iWKID;
                    }
                }
            }

            #endregion
        }

        #endregion
    }
}

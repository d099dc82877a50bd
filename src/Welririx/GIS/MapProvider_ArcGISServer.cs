/*
 * Gives ArcGIS map providers a shared base that turns the public calls of MapProvider_Base into
 * calls on abstract hooks, which concrete subclasses implement against the server. The public
 * entry points parse or prepare their inputs, such as the config XML, query XML and file paths,
 * and then hand off to hooks like InitProvider, ProcessGetFeatures and GenerateTileImage. Most
 * entry points catch exceptions and return them as error MapResults instead of throwing.
 * Subclasses also get helpers to write image bytes to disk and to build field lists and where
 * clauses from a MapQuery.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Xml;

namespace Welririx.GIS
{
   public  abstract class MapProvider_ArcGISServer:MapProvider_Base
    {
       #region "Abstract Functions"

       protected abstract MapResult InitProvider(XmlDocument xDoc);

       protected abstract MapResult GenerateTileImage(string dataset, MapExtent extent, FileInfo tilePath, int tileSize);
       
       protected abstract MapResult GenerateMapLegend(string[] p_oDatasets,FileInfo imagePath, int legendWidth, int deviceResolution, Color backgroundColor);
       
       protected abstract MapConfigHelp GetConfigHelp(MapConfigHelp oConfigHelp);
       
       protected abstract void InitMapServer(string[] p_sDatasets, int p_iWidth, int p_iHeight);
       
       protected abstract object GetGeometryFromPoints(List<MapPoint> p_oPoints);
       
       protected abstract void ProcessGetFeatures(MapQuery p_oQuery);
       
       protected abstract void ProcessBufferGetFeatures(MapQuery p_oQuery);

       protected abstract void SetLayerVisibility(string[] p_sDatasets, bool? p_bVisibleNonFeatureGroupLayer);
      
        #endregion

        #region "Virtual Functions"

        public override void Dispose()
       {
       }
        #endregion

        #region "Public Methods"

        /// <summary>
        /// Sealed so subclasses customise only InitProvider; a missing file, bad XML or exception
        /// from InitProvider comes back as a GeneralException error result rather than being
        /// thrown.
        /// </summary>
        public sealed override MapResult Init(string serverConfigFile)
        {
           
           
            string sMethod = "MapProvider_ArcGISServer.Init";
            
            try
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(serverConfigFile);
                return InitProvider(xDoc);
            }
            catch (Exception e)
            {
                MapResult oResult = new MapResult(MapErrorCodes.GeneralException, MapResultSeverity.Error, "Exception in " + sMethod + ". " + e.ToString());
                return oResult;
            }
        }

        /// <summary>
        /// Same handling as the file-based overload, for callers that already hold a parsed
        /// document.
        /// </summary>
        public MapResult Init(XmlDocument xDoc)
        {
            string sMethod = "MapProvider_ArcGISServer.Init";
            
            try
            {
                return  InitProvider(xDoc);
               
            }
            catch (Exception e)
            {
                MapResult oResult = new MapResult(MapErrorCodes.GeneralException, MapResultSeverity.Error, "Exception in " + sMethod + ". " + e.ToString());
                return oResult;
            }
        }

        protected override MapResult GenerateMapImage(string[] datasets, MapExtent imageExtent, int width, int height, string filePath)
        {
            
            return base.GenerateImage(datasets, imageExtent, width, height, filePath);
           
        }

        protected override MapResult GenerateTileImage(string p_sDataset, MapExtent p_oImageExtent, string p_sTileImagePath, bool p_bCreateTileDirectory, int p_TileSize)
        {
           
            string sMethod = "MapProvider_ArcGISServer.GenerateTileImage";
            
            
            try
            {

                FileInfo oTileImagePath = new FileInfo(p_sTileImagePath);

                // The parent directory is created only when the caller asks for it; otherwise it
                // is left as it is.
                if (p_bCreateTileDirectory && !oTileImagePath.Directory.Exists)
                {
                    oTileImagePath.Directory.Create();
                }

                return GenerateTileImage(p_sDataset, p_oImageExtent,oTileImagePath, p_TileSize);
            }

            catch (Exception e)
            {

                return MapUtils.GetErrorResult(sMethod, e);

            }
        }

        protected override MapResult GenerateMapLegend(string[] p_oDatasets, string legendPath)
        {
           
            string sMethod = "MapProvider_ArcGISServer.GenerateMapLegend";
           
            try
            {
                
                
                // Legend width, resolution and background colour are fixed here, so every legend
                // from this base uses the same values.
                int legendWidth = 200;
                int deviceResolution = 150;
                
                FileInfo oImagePath = new FileInfo(legendPath);

                Color backgroundColor = Color.FromArgb(255, 254, 246);
                
                return GenerateMapLegend(p_oDatasets,oImagePath, legendWidth, deviceResolution, backgroundColor);
            }

            catch (Exception e)
            {
                return MapUtils.GetErrorResult(sMethod, e);

            }
        }

        
        /// <summary>
        /// The query travels both ways through the ref string: it is parsed into a MapQuery, filled
        /// in by the hook, then serialised back into the same string.
        /// </summary>
        public sealed override MapResult GetFeatures(ref string query)
        {
            MapResult oResult = new MapResult();
            
            string sMethod = "MapProvider_ArcGISServer.GetFeatures";
            try
            {
                
                MapQuery oQuery = new MapQuery();
                oQuery.FromXML(query);

                // Buffer queries go to their own hook; every other query type uses
                // ProcessGetFeatures.
                if (oQuery.QueryType == MapQueryType.Buffer)
                {
                    ProcessBufferGetFeatures(oQuery);
                }
                else
                {
                    ProcessGetFeatures(oQuery);
                    
                }
                // Skipped when parsing or processing throws, so on failure the caller's query
                // string is left as it was and the error is only in the returned result.
                query = oQuery.ToXML(); 
            }
            catch (Exception e)
            {
                oResult += new MapResult(MapErrorCodes.GeneralException, MapResultSeverity.Error, "Exception in " + sMethod + ". " + e.ToString());

            }
            return oResult;
        }

        

        
        public sealed override MapConfigHelp GetConfigHelp()
        {
            MapConfigHelp oConfigHelp = new MapConfigHelp();
            return GetConfigHelp(oConfigHelp);
        }

        #endregion
        #region "Protected and Private Methods"

        /// <summary>
        /// Always throws, so a call to it ends the calling method unless the caller catches the
        /// exception.
        /// </summary>
        protected void ReportInvalidDataset(string name)
        {
            throw new ApplicationException(string.Format("{0} is an invalid dataset name", name));
        }

        /// <summary>
        /// Passes null for the non-feature group layer flag.
        /// </summary>
        protected void SetLayerVisibility(string[] p_sDatasets)
        {
            SetLayerVisibility(p_sDatasets, null);
        }

        /// <summary>
        /// Writes nothing for null or empty data. With p_bCheckImageSize set and EmptyTileSize
        /// above zero, images no larger than EmptyTileSize bytes are skipped; for example, with
        /// EmptyTileSize 800 a 750-byte tile is not saved. FileMode.Create replaces any existing
        /// file.
        /// </summary>
        protected void SaveImage(byte[] arImageData, FileInfo p_sPath, bool p_bCheckImageSize)
        {
            try
            {
                if (arImageData!=null && arImageData.Length > 0)
                {
                    bool bTileSizeOk = true;
                    if (p_bCheckImageSize && this.EmptyTileSize > 0)
                    {
                        if (arImageData.Length <= this.EmptyTileSize)
                        {
                            bTileSizeOk = false;
                        }
                    }

                    if (bTileSizeOk)
                    {
                        using (FileStream fs = new FileStream(p_sPath.FullName, FileMode.Create))
                        {
                            fs.Write(arImageData, 0, arImageData.Length);
                        }

                    }
                }
            }
            catch (Exception err)
            {
                // The caught exception is turned into a new exception whose message comes from
                // MapUtils.GetExceptionString.
                throw new Exception(MapUtils.GetExceptionString("Error", "SaveImage", err));
            }
        }

        /// <summary>
        /// Builds a comma-separated field list: GetFields ["A","B"] gives "A,B", and a null or
        /// empty list gives "".
        /// </summary>
        protected string GetSubFields(MapQuery p_oQuery)
        {
           
            string sSubFields = "";
            try
            {
                if (p_oQuery.GetFields != null)
                {
                    foreach (string sGetField in p_oQuery.GetFields)
                    {
                        sSubFields += sSubFields == ""?"":",";
                        sSubFields += sGetField;


                        // Once the all-fields marker appears, fields gathered so far are dropped,
                        // the result becomes "*" and the loop stops.
                        if (sGetField == MapConstants.AllFields)
                        {

                            sSubFields = "*";
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("Exception in GetSubFieldString",e);
            }
            return sSubFields;
        }

        protected string GetWhereClause(MapQuery query)
        {
            // Where clause for filtering useful when there are more than one datasets represented by this data layer            
            var featureDataset = query.FeatureDataset;
            var mapFields = query.FeatureFilters;
            var whereFromDataset = "";
            // An empty DataFilterField means the dataset adds no condition.
            if (featureDataset.DataFilterField != "")
            {
                whereFromDataset = String.Format("({0}={1})", featureDataset.DataFilterField,
                                                 featureDataset.DataFilterValue);
            }
            // Filters are grouped by field name, so two values for one field make a single IN
            // list; filters (Type,1), (Type,2), (Zone,5) give "Type IN (1,2) AND Zone IN (5)".
            // Values go in exactly as given, with no quotes added.
            var fieldWhere = string.Join(" AND ",
                                         mapFields.GroupBy(f => f.Name)
                                                  .Select(values =>
                                                          {
                                                              string fieldName = values.First().Name;
                                                              string fieldValues = string.Join(",",
                                                                                               values.Select(
                                                                                                   v => v.FieldValue));
                                                              return string.Format("{0} IN ({1})", fieldName,
                                                                                   fieldValues);
                                                          }));
            // Blank parts are dropped before joining, so with no dataset filter, no field filters
            // and no WhereClause the result is an empty string.
            return string.Join(" AND ", new[] {whereFromDataset, fieldWhere, query.WhereClause}.Where(s => !string.IsNullOrWhiteSpace(s)));
        }

       


        #endregion


       
    }
}

// Stand-in for an ArcGIS Server 9.3's geometry service (see README): buffers with NetTopologySuite and answers
// spatial references by WKID. It does not reproject: it answers in the coordinates that it is given.
using System;
using System.Collections.Generic;
using System.Linq;
using Ags.Services;
using NetTopologySuite.Operation.Union;
using Nts = NetTopologySuite.Geometries;

namespace AgsServer
{
    public class GeometryService
    {
        private static readonly Nts.GeometryFactory Factory = new Nts.GeometryFactory();

        public Geometry[] Buffer(SpatialReference SpatialReference, SpatialReference InSpatialReference, SpatialReference BufferSpatialReference,
                                 double[] Distances, LinearUnit Unit, bool UnionResults, Geometry[] InGeometries)
        {
            // Unit and all three spatial references are ignored, so distances are taken in the
            // input coordinates' units, whereas ArcGIS applies the given linear unit.
            var buffers = InGeometries.Select((g, i) => ToNts(g).Buffer(Distances[Math.Min(i, Distances.Length - 1)])).ToList();
            if (UnionResults)
            {
                buffers = new List<Nts.Geometry> {UnaryUnionOp.Union(buffers)};
            }
            return buffers.Select(FromNts).ToArray();
        }

        public SpatialReference FindSRByWKID(string Authority, int WKID, int VCSWKID, bool DefaultXYResolution, bool DefaultXYTolerance)
        {
            // Only the WKID is used; the answer carries no WKT or tolerances, which the ArcGIS
            // service fills in.
            return CreateSpatialReference(WKID);
        }

        public static SpatialReference CreateSpatialReference(int wkid)
        {
            // Whether the system is geographic is guessed from the range 4000–4999 instead of
            // being looked up.
            return wkid >= 4000 && wkid < 5000
                           ? (SpatialReference) new GeographicCoordinateSystem {WKID = wkid}
                           : new ProjectedCoordinateSystem {WKID = wkid};
        }

        #region Conversions

        public static Nts.Geometry ToNts(Geometry geometry)
        {
            var point = geometry as PointN;
            if (point != null)
            {
                return Factory.CreatePoint(new Nts.Coordinate(point.X, point.Y));
            }
            var envelope = geometry as EnvelopeN;
            if (envelope != null)
            {
                return Factory.ToGeometry(new Nts.Envelope(envelope.XMin, envelope.XMax, envelope.YMin, envelope.YMax));
            }
            var polyline = geometry as PolylineN;
            if (polyline != null)
            {
                return Factory.BuildGeometry(polyline.PathArray.Select(p => (Nts.Geometry) Factory.CreateLineString(Coordinates(p))).ToList());
            }
            var polygon = geometry as PolygonN;
            if (polygon != null)
            {
                return Factory.BuildGeometry(polygon.RingArray.Select(r => (Nts.Geometry) Factory.CreatePolygon(Closed(Coordinates(r)))).ToList());
            }
            var multiPatch = geometry as MultiPatchN;
            if (multiPatch != null)
            {
                return Factory.BuildGeometry(multiPatch.SurfacePatchArray.Select(ToNts).ToList());
            }
            throw new NotSupportedException("Unsupported geometry " + geometry);
        }

        public static Geometry FromNts(Nts.Geometry geometry)
        {
            if (geometry is Nts.Point)
            {
                return ToPointN(geometry.Coordinate);
            }
            var parts = Enumerable.Range(0, geometry.NumGeometries).Select(geometry.GetGeometryN).ToList();
            if (parts.All(p => p is Nts.LineString))
            {
                return new PolylineN {PathArray = parts.Select(p => new Path {PointArray = ToPoints(p.Coordinates)}).ToArray()};
            }
            var rings = parts.Cast<Nts.Polygon>().SelectMany(p => new[] {p.Shell}.Concat(p.Holes));
            return new PolygonN {RingArray = rings.Select(r => new Ring {PointArray = ToPoints(r.Coordinates)}).ToArray()};
        }

        private static Nts.Coordinate[] Coordinates(Path path)
        {
            var points = path.PointArray ?? path.SegmentArray.SelectMany(s => new[] {s.FromPoint, s.ToPoint}).ToArray();
            return points.Cast<PointN>().Select(p => new Nts.Coordinate(p.X, p.Y)).ToArray();
        }

        private static Nts.Coordinate[] Closed(Nts.Coordinate[] coordinates)
        {
            return coordinates[0].Equals2D(coordinates[coordinates.Length - 1]) ? coordinates : coordinates.Concat(new[] {coordinates[0]}).ToArray();
        }

        private static Point[] ToPoints(IEnumerable<Nts.Coordinate> coordinates)
        {
            return coordinates.Select(c => (Point) ToPointN(c)).ToArray();
        }

        private static PointN ToPointN(Nts.Coordinate coordinate)
        {
            return new PointN {X = coordinate.X, Y = coordinate.Y};
        }

        #endregion
    }
}

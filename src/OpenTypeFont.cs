/*
 * Converts a GDI+ GraphicsPath into a flat array of straight and cubic Bezier segments.
 * GetPathSegments drives the work. GetPathStrings splits the path into subpaths with a
 * GraphicsPathIterator, copies each one's points along with flag-stripped types from ReduceType,
 * and appends a closing point when needed. GetStringSegments then walks each string and emits a
 * PathSegment for every line point and for every run of three Bezier points. All members are
 * static and share no state.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;

public class OpenTypeFont
{   
    //-------------------------------------------------------------------------------
    public class PathSegment
    {
        // Points defining a line or bezier
        public PointF sp0;
        /// <summary>
        /// sp0 and sp1 are the end points of both kinds of segment. spa and spb are the two cubic
        /// control points and keep their default (0,0) in Line segments.
        /// </summary>
        public PointF spa;
        public PointF spb;
        public PointF sp1;
        // Type indicator
        public enum SegmentType {Line = 1, Bezier = 2};
        public SegmentType Type;
    }
    //-------------------------------------------------------------------------------
    private static PathSegment CreateLineSegment(PointF p0, PointF p1)
    {
        PathSegment s = new PathSegment();
        s.Type = PathSegment.SegmentType.Line;
        s.sp0 = p0;
        s.sp1 = p1;
        return s;
    }
    //-------------------------------------------------------------------------------
    private static PathSegment CreateBezierSegment(PointF p0, PointF pa, 
                                                    PointF pb, PointF p1)
    {
        PathSegment s = new PathSegment();
        s.Type = PathSegment.SegmentType.Bezier;
        s.sp0 = p0;
        s.spa = pa;
        s.spb = pb;
        s.sp1 = p1;
        return s;
    }
    //------------------------------------------------------------------------------
    public class PointType
    {
        // from http://msdn2.microsoft.com/en-us/library/system.drawing.drawing2d.pathpointtype.aspx
        public static byte Start = 0;
        /// <summary>
        /// These values mirror the GDI+ path point codes. Bezier marks each of the three points
        /// that follow a cubic's start, and CloseSubpath is a flag bit that ReduceType strips.
        /// </summary>
        public static byte Line = 1;
        public static byte Bezier = 3;
        public static byte CloseSubpath = 128;
    }
    //------------------------------------------------------------------------------
    public class PathString
    {
        /// <summary>
        /// points and types are parallel arrays of equal length, and types holds reduced codes.
        /// isClosed copies the iterator's flag for the subpath.
        /// </summary>
        public PointF[] points;
        public byte[] types;
        public bool isClosed;
    }
    //---------------------------------------------------------------------------------
    public static PathString[] GetPathStrings(GraphicsPath myPath)
    {
        // The first pass only records each subpath's point count, start index, end index and
        // closed flag. That lets the iterator be disposed before any points are copied.
        GraphicsPathIterator i = new GraphicsPathIterator(myPath);
        i.Rewind();
        int nSubpaths = i.SubpathCount;
        int[] nPoints = new int[nSubpaths];
        int[] startIndex = new int[nSubpaths];
        int[] endIndex = new int[nSubpaths];
        bool[] isClosed = new bool[nSubpaths];
        int j;
        for (j = 0; j < nSubpaths; j++)
        {
            nPoints[j] = i.NextSubpath(out startIndex[j], 
                                       out endIndex[j], 
                                       out isClosed[j]);
        }
        i.Dispose();

        // Extract the separate subpaths and store them as PathStrings
        int nPathStrings = nSubpaths;   // Convenient, not essential
        PathString[] output = new PathString[nPathStrings];

        for (int k = 0; k < nPathStrings; k++)
        {
            byte kType = 0;
            PathString ps = new PathString();
            List<PointF> pointList = new List<PointF>();
            List<byte> typeList = new List<byte>();
            int m;
            for (m = 0; m < nPoints[k]; m++)
            {
                pointList.Add(myPath.PathPoints[startIndex[k] + m]);
                kType = myPath.PathTypes[startIndex[k] + m];
                // Reduce the value of the PathType to line, close or bezier
                byte reducedType = ReduceType(kType);
                typeList.Add(reducedType);
            }
            PointF p0 = myPath.PathPoints[startIndex[k]];
            PointF p1 = myPath.PathPoints[endIndex[k]];
            double xDiff = PointDistance(p0, p1);
            // A subpath whose last point is more than 0.0001 from its first gets the first point
            // appended as a Line, so the string ends where it starts. This happens whatever
            // isClosed says.
            if (xDiff > 0.0001)
            {
                // Add an endpoint to close the curve   
                pointList.Add(p0);
                // The added closing point becomes a straight segment.
                typeList.Add(PointType.Line);
            }
            ps.points = pointList.ToArray();
            ps.types = typeList.ToArray();
            ps.isClosed = isClosed[k];
            // Add this pathstring to the output
            output[k] = ps;
        }

        // Return the array of path strings
        return output;
    }
    //------------------------------------------------------------------------------
    public static byte ReduceType(byte type)
    {
        // Strips the flag bits 128 and 32 so the base code remains: 131 becomes 3, and 161 becomes
        // 33 and then 1. Other bits, such as 16, stay in place.
        int type2 = type;
        if (type2 >= 128)
        {
            type2 = type2 - 128;
        }
        if (type2 >= 32)
        {
            type2 = type2 - 32;
        }
        byte type3 = (byte) type2;
        return type3;
    }
    //-------------------------------------------------------------------------
    public static double PointDistance(PointF p0, PointF p1)
    {
        double x0 = p0.X;
        double y0 = p0.Y;
        double x1 = p1.X;
        double y1 = p1.Y;
        double xDiff = x1 - x0;
        double yDiff = y1 - y0;
        double distance = Math.Sqrt(xDiff*xDiff + yDiff*yDiff);
        return distance;
    }
    //-------------------------------------------------------------------------
    public static PathSegment[] GetStringSegments(PathString pathString)
    {
        // Expects at least one point, because points[0] is read before the loop.
        PointF[] points = pathString.points;
        byte[] types = pathString.types;

        // Build a list of linear and bezier segments in the path using x coords
        List<PathSegment> segmentList = new List<PathSegment>();

        // p[0] holds the current segment start, and types1count is the next free slot in p. Bezier
        // points fill p[1] to p[3], and a cubic is emitted once the fourth slot is filled.
        int types1count = 0;
        PointF p1;
        PointF[] p = new PointF[4];
        PointF p0 = points[0];
        PointF pLast = points[0];
        int k, nPoints;
        for (k = 0, nPoints = points.Length; k < nPoints; k++)
        {
            p1 = points[k];
            // Example: types 0,3,3,3,1 on points A,B,C,D,E yield Bezier(A,B,C,D) and then
            // Line(D,E). Reduced codes other than 0, 1 and 3 are ignored.
            if (types[k] == PointType.Start)
            {
                p[0] = p1;
                types1count = 1;
            }
            if (types[k] == PointType.Line)
            {
                p[1] = p1;
                AddLineSegment(ref segmentList, p[0], p[1]);
                // The end of each segment becomes the start of the next, so consecutive segments
                // share end points.
                p[0] = p1;
                types1count = 1;
            }
            if (types[k] == PointType.Bezier)
            {
                p[types1count] = p1;
                types1count = types1count + 1;
                if ((types1count) == 4)
                {
                    AddBezierSegment(ref segmentList, p[0], p[1], p[2], p[3]);
                    p[0] = p1;
                    types1count = 1;
                }
            }
        }
        PathSegment[] segments = segmentList.ToArray();
        return segments;
    }
    //---------------------------------------------------------------------------------
    public static PathSegment[] GetPathSegments(GraphicsPath path)
    {
        // Convert the path to pathstrings
        PathString[] pathStrings = GetPathStrings(path);
        // Create the output array of segments
        List<PathSegment> segments = new List<PathSegment>();
        // Segments from every subpath are joined in path order, and nothing in the result marks
        // where one subpath ends.
        for (int j = 0, nStrings = pathStrings.Length; j < nStrings; j++)
        {
            PathSegment[] stringSegments = GetStringSegments(pathStrings[j]);
            foreach (PathSegment pp in stringSegments)
            {
                segments.Add(pp);
            }
        }
        PathSegment[] output = segments.ToArray();
        return output;
    }
    //---------------------------------------------------------------------------------
    private static void AddLineSegment(ref List<PathSegment> segmentList,
                                  PointF p0, PointF p1)
    {
        PathSegment segment = CreateLineSegment(p0, p1);
        segmentList.Add(segment);
    }
    //-------------------------------------------------------------------------------
    private static void AddBezierSegment(ref List<PathSegment> segmentList,
                                PointF p0, PointF pa, PointF pb, PointF p1)
    {
        PathSegment segment = CreateBezierSegment(p0, pa, pb, p1);
        segmentList.Add(segment);
    }
}

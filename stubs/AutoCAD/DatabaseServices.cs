// Stand-in for AutoCAD's Autodesk.AutoCAD.DatabaseServices: not AutoCAD, just what ProfileEdit calls.
// A drawing is a plain text file, one entity a line, its handle the line number (1 = first line):
// LINE x1,y1,z1 x2,y2,z2 | CIRCLE cx,cy,cz r | ARC cx,cy,cz r startDeg endDeg | LWPOLYLINE [CLOSED] x,y,bulge ...
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum OpenMode
    {
        /// <summary>
        /// Only ForRead exists here; AutoCAD's OpenMode also has ForWrite and ForNotify.
        /// </summary>
        ForRead,
    }

    public struct ObjectId
    {
        internal ObjectId(int handle) : this()
        {
            this.Handle = handle;
        }

        internal int Handle { get; private set; }
    }

    public struct TypedValue
    {
        public TypedValue(int typeCode, object value) : this()
        {
            this.TypeCode = typeCode;
            this.Value = value;
        }

        /// <summary>
        /// AutoCAD's TypedValue makes TypeCode and Value public; here both are internal, and only
        /// SelectionFilter reads them.
        /// </summary>
        internal int TypeCode { get; private set; }

        internal object Value { get; private set; }
    }

    public class DBObject
    {
    }

    public abstract class Entity : DBObject
    {
        internal abstract string DxfName { get; }
    }

    public class Line : Entity
    {
        /// <summary>
        /// Only the drawing reader builds a Line: the constructor is internal and the points are
        /// read-only, while AutoCAD lets code create a Line and set its points.
        /// </summary>
        internal Line(Point3d start, Point3d end)
        {
            this.StartPoint = start;
            this.EndPoint = end;
        }

        public Point3d StartPoint { get; private set; }

        public Point3d EndPoint { get; private set; }

        internal override string DxfName
        {
            get { return "LINE"; }
        }
    }

    public class Circle : Entity
    {
        internal Circle(Point3d center, double radius)
        {
            this.Center = center;
            this.Radius = radius;
        }

        public Point3d Center { get; private set; }

        public double Radius { get; private set; }

        internal override string DxfName
        {
            get { return "CIRCLE"; }
        }
    }

    public class Arc : Entity
    {
        private Point3d center;
        private double radius;
        private double startAngle;
        private double sweptAngle;

        // Counter-clockwise from startDegrees to endDegrees.
        internal Arc(Point3d center, double radius, double startDegrees, double endDegrees)
        {
            // This takes degrees and is internal, where AutoCAD's public Arc constructor takes
            // radians.
            double swept = (endDegrees - startDegrees) % 360;
            this.center = center;
            this.radius = radius;
            this.startAngle = startDegrees * Math.PI / 180;
            this.sweptAngle = (swept <= 0 ? swept + 360 : swept) * Math.PI / 180;
        }

        public Point3d StartPoint
        {
            get { return this.PointAtAngle(this.startAngle); }
        }

        public Point3d EndPoint
        {
            get { return this.PointAtAngle(this.startAngle + this.sweptAngle); }
        }

        public double Length
        {
            get { return this.radius * this.sweptAngle; }
        }

        internal override string DxfName
        {
            get { return "ARC"; }
        }

        public Point3d GetPointAtDist(double dist)
        {
            return this.PointAtAngle(this.startAngle + dist / this.radius);
        }

        private Point3d PointAtAngle(double angle)
        {
            return new Point3d(this.center.X + this.radius * Math.Cos(angle), this.center.Y + this.radius * Math.Sin(angle), this.center.Z);
        }
    }

    public class Polyline : Entity
    {
        // Each vertex as x, y and, in Z, the bulge of the segment that starts there; the elevation is 0.
        private List<Point3d> vertices;
        private bool closed;

        internal Polyline(List<Point3d> vertices, bool closed)
        {
            this.vertices = vertices;
            this.closed = closed;
        }

        public int NumberOfVertices
        {
            get { return this.vertices.Count; }
        }

        internal override string DxfName
        {
            get { return "LWPOLYLINE"; }
        }

        public double GetBulgeAt(int index)
        {
            return this.vertices[index].Z;
        }

        public Point3d GetPoint3dAt(int index)
        {
            return new Point3d(this.vertices[index].X, this.vertices[index].Y, 0);
        }

        // Segment floor(value) runs from its vertex to the next (to vertex 0 on a closed polyline's last one);
        // a bulged segment is an arc of included angle 4 * atan(bulge), counter-clockwise when positive.
        public Point3d GetPointAtParameter(double value)
        {
            int last = this.closed ? this.vertices.Count : this.vertices.Count - 1;
            if (value < 0 || value > last)
            {
                throw new Autodesk.AutoCAD.Runtime.Exception("Parameter " + value.ToString(CultureInfo.InvariantCulture) + " is off the polyline");
            }
            int index = (int)Math.Floor(value);
            if (index == last)
            {
                return this.GetPoint3dAt(index % this.vertices.Count);
            }
            Point3d from = this.GetPoint3dAt(index);
            Point3d to = this.GetPoint3dAt((index + 1) % this.vertices.Count);
            double fraction = value - index;
            double angle = 4 * Math.Atan(this.GetBulgeAt(index));
            if (angle == 0)
            {
                return new Point3d(from.X + (to.X - from.X) * fraction, from.Y + (to.Y - from.Y) * fraction, 0);
            }
            double offset = 0.5 / Math.Tan(angle / 2);
            double centerX = (from.X + to.X) / 2 - (to.Y - from.Y) * offset;
            double centerY = (from.Y + to.Y) / 2 + (to.X - from.X) * offset;
            double turn = angle * fraction;
            double dx = from.X - centerX;
            double dy = from.Y - centerY;
            return new Point3d(centerX + dx * Math.Cos(turn) - dy * Math.Sin(turn), centerY + dx * Math.Sin(turn) + dy * Math.Cos(turn), 0);
        }
    }

    public class Database
    {
        private Dictionary<int, Entity> entities = new Dictionary<int, Entity>();

        internal Database()
        {
            this.TransactionManager = new TransactionManager(this);
        }

        internal Database(string path) : this()
        {
            string[] lines = File.ReadAllLines(path);
            for (int i = 0; i < lines.Length; i++)
            {
                string[] words = lines[i].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length > 0)
                {
                    this.entities[i + 1] = Read(words);
                }
            }
        }

        public TransactionManager TransactionManager { get; private set; }

        internal Entity GetEntity(ObjectId id)
        {
            Entity entity;
            this.entities.TryGetValue(id.Handle, out entity);
            return entity;
        }

        private static Entity Read(string[] words)
        {
            switch (words[0].ToUpperInvariant())
            {
                case "LINE":
                    return new Line(Point(words[1]), Point(words[2]));
                case "CIRCLE":
                    return new Circle(Point(words[1]), Number(words[2]));
                case "ARC":
                    return new Arc(Point(words[1]), Number(words[2]), Number(words[3]), Number(words[4]));
                case "LWPOLYLINE":
                    bool closed = words.Length > 1 && words[1].ToUpperInvariant() == "CLOSED";
                    List<Point3d> vertices = new List<Point3d>();
                    for (int i = closed ? 2 : 1; i < words.Length; i++)
                    {
                        vertices.Add(Point(words[i]));
                    }
                    return new Polyline(vertices, closed);
                default:
                    throw new InvalidDataException("Unknown entity: " + words[0]);
            }
        }

        private static Point3d Point(string text)
        {
            Point3d point;
            if (!Point3d.TryParse(text, out point))
            {
                throw new InvalidDataException("Not a point: " + text);
            }
            return point;
        }

        private static double Number(string text)
        {
            return double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }

    public class TransactionManager
    {
        private Database database;

        internal TransactionManager(Database database)
        {
            this.database = database;
        }

        public Transaction StartTransaction()
        {
            return new Transaction(this.database);
        }
    }

    public class Transaction : IDisposable
    {
        private Database database;

        internal Transaction(Database database)
        {
            this.database = database;
        }

        public DBObject GetObject(ObjectId id, OpenMode mode)
        {
            // The mode argument is ignored; AutoCAD uses it to open the object read-only or for
            // writing.
            return this.database.GetEntity(id);
        }

        /// <summary>
        /// This does nothing, as nothing here can be changed; AutoCAD's Commit writes the
        /// transaction's changes to the database.
        /// </summary>
        public void Commit()
        {
        }

        /// <summary>
        /// This does nothing; AutoCAD's Dispose aborts a transaction that was not committed, which
        /// undoes its changes.
        /// </summary>
        public void Dispose()
        {
        }
    }
}

// Stand-in for AutoCAD's Autodesk.AutoCAD.Geometry: not AutoCAD, just what ProfileEdit calls.
using System.Globalization;

namespace Autodesk.AutoCAD.Geometry
{
    public struct Point3d
    {
        public Point3d(double x, double y, double z) : this()
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
        }

        public double X { get; private set; }

        public double Y { get; private set; }

        public double Z { get; private set; }

        // "x,y" or "x,y,z" in invariant culture, as the command line and the drawing file write a point.
        internal static bool TryParse(string text, out Point3d point)
        {
            point = new Point3d();
            string[] parts = (text ?? "").Split(',');
            double[] values = new double[3];
            if (parts.Length < 2 || parts.Length > 3)
            {
                return false;
            }
            for (int i = 0; i < parts.Length; i++)
            {
                if (!double.TryParse(parts[i].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out values[i]))
                {
                    return false;
                }
            }
            point = new Point3d(values[0], values[1], values[2]);
            return true;
        }
    }
}

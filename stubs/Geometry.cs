// Stand-in for AutoCAD: Autodesk.AutoCAD.Geometry, the points, vectors and 4x4 matrices the add-in
// uses, with real double-precision math (see README, "AutoCAD stand-in").
using System;

namespace Autodesk.AutoCAD.Geometry
{
    public struct Tolerance
    {
        /// <summary>
        /// In this stub the constructor ignores equalPoint and keeps only the vector tolerance, so
        /// no EqualPoint property exists. AutoCAD's Tolerance, by contrast, stores both values and
        /// exposes them as EqualPoint and EqualVector.
        /// </summary>
        public Tolerance(double equalVector, double equalPoint) { EqualVector = equalVector; }
        public double EqualVector { get; }
    }

    public struct Point3d
    {
        public Point3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public double[] ToArray() => new[] { X, Y, Z };
        internal static Point3d FromArray(object array)
        {
            var a = (double[])array;
            return new Point3d(a[0], a[1], a.Length > 2 ? a[2] : 0);
        }
    }

    public struct Vector3d
    {
        public Vector3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public double Length => Math.Sqrt(X * X + Y * Y + Z * Z);
        public double[] ToArray() => new[] { X, Y, Z };
        internal double DotProduct(Vector3d v) => X * v.X + Y * v.Y + Z * v.Z;
        internal Vector3d CrossProduct(Vector3d v) => new Vector3d(Y * v.Z - Z * v.Y, Z * v.X - X * v.Z, X * v.Y - Y * v.X);
        internal Vector3d GetNormal() { double l = Length; return new Vector3d(X / l, Y / l, Z / l); }
    }

    public struct CoordinateSystem3d
    {
        public CoordinateSystem3d(Point3d origin, Vector3d xAxis, Vector3d yAxis, Vector3d zAxis)
        {
            Origin = origin; Xaxis = xAxis; Yaxis = yAxis; Zaxis = zAxis;
        }
        public Point3d Origin { get; }
        public Vector3d Xaxis { get; }
        public Vector3d Yaxis { get; }
        public Vector3d Zaxis { get; }
    }

    /// <summary>Row-major 4x4 matrix acting on column vectors; default(Matrix3d) is all zeros.</summary>
    public struct Matrix3d
    {
        private double[] cells;

        internal Matrix3d(double[] values) { cells = (double[])values.Clone(); }

        internal double this[int row, int column] => cells == null ? 0 : cells[row * 4 + column];

        internal static Matrix3d Identity => new Matrix3d(new double[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 });

        internal static Matrix3d Displacement(Vector3d v) =>
            new Matrix3d(new double[] { 1, 0, 0, v.X, 0, 1, 0, v.Y, 0, 0, 1, v.Z, 0, 0, 0, 1 });

        /// <summary>Rotation about the Z axis through a point.</summary>
        internal static Matrix3d RotationZ(double angle, Point3d center)
        {
            double c = Math.Cos(angle), s = Math.Sin(angle);
            var r = new Matrix3d(new double[] { c, -s, 0, 0, s, c, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 });
            return Displacement(new Vector3d(center.X, center.Y, center.Z)) * r * Displacement(new Vector3d(-center.X, -center.Y, -center.Z));
        }

        internal static Matrix3d Scaling(double x, double y, double z, Point3d center) =>
            Displacement(new Vector3d(center.X, center.Y, center.Z))
            * new Matrix3d(new double[] { x, 0, 0, 0, 0, y, 0, 0, 0, 0, z, 0, 0, 0, 0, 1 })
            * Displacement(new Vector3d(-center.X, -center.Y, -center.Z));

        public static Matrix3d operator *(Matrix3d a, Matrix3d b)
        {
            var r = new double[16];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    for (int k = 0; k < 4; k++)
                        r[i * 4 + j] += a[i, k] * b[k, j];
            return new Matrix3d(r);
        }

        /// <summary>Returns other · this.</summary>
        public Matrix3d PreMultiplyBy(Matrix3d other) => other * this;

        public Matrix3d Inverse()
        {
            var a = new double[4, 8];
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++) a[i, j] = this[i, j];
                a[i, i + 4] = 1;
            }
            for (int col = 0; col < 4; col++)
            {
                int pivot = col;
                for (int r = col + 1; r < 4; r++)
                    if (Math.Abs(a[r, col]) > Math.Abs(a[pivot, col])) pivot = r;
                if (Math.Abs(a[pivot, col]) < 1e-12) throw new InvalidOperationException("Matrix is singular.");
                for (int j = 0; j < 8; j++) { double t = a[col, j]; a[col, j] = a[pivot, j]; a[pivot, j] = t; }
                double p = a[col, col];
                for (int j = 0; j < 8; j++) a[col, j] /= p;
                for (int r = 0; r < 4; r++)
                {
                    if (r == col) continue;
                    double f = a[r, col];
                    for (int j = 0; j < 8; j++) a[r, j] -= f * a[col, j];
                }
            }
            var result = new double[16];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++) result[i * 4 + j] = a[i, j + 4];
            return new Matrix3d(result);
        }

        private Vector3d Column(int c) => new Vector3d(this[0, c], this[1, c], this[2, c]);

        public CoordinateSystem3d CoordinateSystem3d =>
            new CoordinateSystem3d(new Point3d(this[0, 3], this[1, 3], this[2, 3]), Column(0), Column(1), Column(2));

        public Vector3d Translation => Column(3);

        /// <summary>True when the three axes are non-zero, of one length and at right angles.</summary>
        public bool IsUniscaledOrtho(Tolerance tolerance)
        {
            Vector3d x = Column(0), y = Column(1), z = Column(2);
            double length = x.Length;
            if (length <= tolerance.EqualVector) return false;
            if (Math.Abs(y.Length - length) > tolerance.EqualVector * length || Math.Abs(z.Length - length) > tolerance.EqualVector * length) return false;
            double square = length * length;
            return Math.Abs(x.DotProduct(y)) <= tolerance.EqualVector * square
                && Math.Abs(y.DotProduct(z)) <= tolerance.EqualVector * square
                && Math.Abs(x.DotProduct(z)) <= tolerance.EqualVector * square;
        }

        internal Point3d Transform(Point3d p) => new Point3d(
            this[0, 0] * p.X + this[0, 1] * p.Y + this[0, 2] * p.Z + this[0, 3],
            this[1, 0] * p.X + this[1, 1] * p.Y + this[1, 2] * p.Z + this[1, 3],
            this[2, 0] * p.X + this[2, 1] * p.Y + this[2, 2] * p.Z + this[2, 3]);

    }
}

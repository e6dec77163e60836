using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.LinearAlgebra.Factorization;

namespace DalvoTec
{
    /// <summary>
    /// The magnetometer view of the calibration tab: fits the collected cloud, hands back the
    /// offsets (raw units) and the correction matrix, and shows the corrected cloud.
    /// </summary>
    public class magCloud : UserControl
    {
        private PerspectiveCamera camera = new PerspectiveCamera(new Point3D(0, 0, 3), new Vector3D(0, 0, -1), new Vector3D(0, 1, 0), 45);
        private GeometryModel3D cloud = new GeometryModel3D();
        private AxisAngleRotation3D tilt = new AxisAngleRotation3D(new Vector3D(0, 0, 1), 0);

        public magCloud()
        {
            cloud.Material = new DiffuseMaterial(new SolidColorBrush(Color.FromRgb(255, 128, 5)));
            cloud.BackMaterial = cloud.Material;
            cloud.Transform = new RotateTransform3D(tilt);

            Model3DGroup scene = new Model3DGroup();
            scene.Children.Add(new AmbientLight(Colors.White));
            scene.Children.Add(cloud);

            Viewport3D viewport = new Viewport3D();
            viewport.Camera = camera;
            viewport.Children.Add(new ModelVisual3D { Content = scene });

            Background = new SolidColorBrush(Color.FromRgb(16, 16, 16));
            Content = viewport;
        }

        public void Show()
        {
            Visibility = Visibility.Visible;
        }

        public void Hide()
        {
            Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Standard fit: the centre of each axis' min/max, and a diagonal matrix that scales each
        /// axis' half-range to the mean of the three.
        /// </summary>
        public void fitMinMax(Vector3D[] points, int count, float[] offsets, Matrix<double> matrix)
        {
            Vector<double> min = toVector(points[0]);
            Vector<double> max = min.Clone();
            for (int n = 1; n < count; n++)
            {
                min = min.PointwiseMinimum(toVector(points[n]));
                max = max.PointwiseMaximum(toVector(points[n]));
            }

            Vector<double> half = (max - min) / 2;
            double radius = half.Sum() / 3;
            setResult(points, count, (max + min) / 2, Matrix<double>.Build.DiagonalOfDiagonalVector(half.DivideByThis(radius)), offsets, matrix);
        }

        /// <summary>
        /// Alt fit: the least-squares ellipsoid through the cloud. Its centre gives the offsets, and
        /// the symmetric matrix that maps it onto a sphere of the arithmetic mean of its radii.
        /// </summary>
        public void fitEllipsoid(Vector3D[] points, int count, float[] offsets, Matrix<double> matrix)
        {
            MatrixBuilder<double> M = Matrix<double>.Build;

            // A x^2 + B y^2 + C z^2 + 2D xy + 2E xz + 2F yz + 2G x + 2H y + 2I z = 1
            Matrix<double> design = M.Dense(count, 9);
            for (int n = 0; n < count; n++)
            {
                double x = points[n].X, y = points[n].Y, z = points[n].Z;
                design.SetRow(n, new double[] { x * x, y * y, z * z, 2 * x * y, 2 * x * z, 2 * y * z, 2 * x, 2 * y, 2 * z });
            }
            Vector<double> q = design.QR().Solve(Vector<double>.Build.Dense(count, 1.0));

            // With the form F and the linear part g, the centre is -F^-1 g, and around it the
            // ellipsoid is (x - c)' Q (x - c) = 1 with Q = F / (1 + c' F c).
            Matrix<double> form = M.DenseOfArray(new double[,] { { q[0], q[3], q[4] }, { q[3], q[1], q[5] }, { q[4], q[5], q[2] } });
            Vector<double> centre = -form.Solve(Vector<double>.Build.DenseOfArray(new double[] { q[6], q[7], q[8] }));
            Evd<double> evd = (form / (1 + centre * form * centre)).Evd(Symmetricity.Symmetric);

            Vector<double> radii = evd.D.Diagonal().Map(l => 1 / Math.Sqrt(l));
            double radius = radii.Sum() / 3;
            Matrix<double> scale = M.DiagonalOfDiagonalVector(radii.DivideByThis(radius));
            setResult(points, count, centre, evd.EigenVectors * scale * evd.EigenVectors.Transpose(), offsets, matrix);
        }

        private static Vector<double> toVector(Vector3D p)
        {
            return Vector<double>.Build.DenseOfArray(new double[] { p.X, p.Y, p.Z });
        }

        private void setResult(Vector3D[] points, int count, Vector<double> centre, Matrix<double> correction, float[] offsets, Matrix<double> matrix)
        {
            for (int i = 0; i < 3; i++)
            {
                offsets[i] = (float)centre[i];
                for (int j = 0; j < 3; j++)
                    matrix[i, j] = correction[i, j];
            }
            showCloud(points, count, centre, correction);
        }

        /// <summary>
        /// Shows each corrected point as a small octahedron and moves the camera to fit the cloud.
        /// </summary>
        private void showCloud(Vector3D[] points, int count, Vector<double> centre, Matrix<double> correction)
        {
            Point3D[] corrected = new Point3D[count];
            double radius = 0;
            for (int n = 0; n < count; n++)
            {
                Vector<double> p = correction * (toVector(points[n]) - centre);
                corrected[n] = new Point3D(p[0], p[1], p[2]);
                radius = Math.Max(radius, p.L2Norm());
            }

            Vector3D[] tips = { new Vector3D(1, 0, 0), new Vector3D(-1, 0, 0), new Vector3D(0, 1, 0), new Vector3D(0, -1, 0), new Vector3D(0, 0, 1), new Vector3D(0, 0, -1) };
            int[] faces = { 0, 2, 4, 2, 1, 4, 1, 3, 4, 3, 0, 4, 2, 0, 5, 1, 2, 5, 3, 1, 5, 0, 3, 5 };
            MeshGeometry3D mesh = new MeshGeometry3D();
            foreach (Point3D p in corrected)
            {
                int first = mesh.Positions.Count;
                foreach (Vector3D tip in tips)
                    mesh.Positions.Add(p + tip * radius / 50);
                foreach (int k in faces)
                    mesh.TriangleIndices.Add(first + k);
            }

            cloud.Geometry = mesh;
            camera.Position = new Point3D(0, 0, 3 * radius);
        }

        /// <summary>
        /// Tilts the cloud by angle (degrees) about axis.
        /// </summary>
        public void matrixFromAxisAngle(Vector3D axis, double angle)
        {
            tilt.Axis = axis;
            tilt.Angle = angle;
        }
    }
}

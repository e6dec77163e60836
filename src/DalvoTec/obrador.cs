using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace DalvoTec
{
    /// <summary>
    /// The 3D view of the tracker: a box whose front face is orange, turned to the head pose.
    /// </summary>
    public class obrador : UserControl
    {
        private AxisAngleRotation3D yawRotation = new AxisAngleRotation3D(new Vector3D(0, 1, 0), 0);
        private AxisAngleRotation3D pitchRotation = new AxisAngleRotation3D(new Vector3D(1, 0, 0), 0);
        private AxisAngleRotation3D rollRotation = new AxisAngleRotation3D(new Vector3D(0, 0, 1), 0);

        public obrador()
        {
            MeshGeometry3D body = new MeshGeometry3D();
            MeshGeometry3D front = new MeshGeometry3D();

            // The box is 2 wide, 1 high and 3 deep; corner i takes X, Y and Z from bits 0, 1 and 2.
            Point3D[] corners = new Point3D[8];
            for (int i = 0; i < 8; i++)
                corners[i] = new Point3D((i & 1) == 0 ? -1 : 1, (i & 2) == 0 ? -0.5 : 0.5, (i & 4) == 0 ? -1.5 : 1.5);

            // Face 1 (Z = +1.5) is the front, facing the camera when centred.
            int[] faces = { 0, 1, 3, 2, 4, 5, 7, 6, 0, 1, 5, 4, 2, 3, 7, 6, 0, 2, 6, 4, 1, 3, 7, 5 };
            for (int f = 0; f < 6; f++)
            {
                MeshGeometry3D mesh = f == 1 ? front : body;
                int n = mesh.Positions.Count;
                for (int k = 0; k < 4; k++)
                    mesh.Positions.Add(corners[faces[f * 4 + k]]);
                foreach (int k in new int[] { 0, 1, 2, 0, 2, 3 })
                    mesh.TriangleIndices.Add(n + k);
            }

            Transform3DGroup pose = new Transform3DGroup();
            pose.Children.Add(new RotateTransform3D(rollRotation));
            pose.Children.Add(new RotateTransform3D(pitchRotation));
            pose.Children.Add(new RotateTransform3D(yawRotation));

            Model3DGroup tracker = new Model3DGroup();
            tracker.Children.Add(makeModel(body, Color.FromRgb(90, 90, 90)));
            tracker.Children.Add(makeModel(front, Color.FromRgb(255, 128, 5)));
            tracker.Transform = pose;

            Model3DGroup scene = new Model3DGroup();
            scene.Children.Add(new AmbientLight(Color.FromRgb(80, 80, 80)));
            scene.Children.Add(new DirectionalLight(Colors.White, new Vector3D(-1, -2, -3)));
            scene.Children.Add(tracker);

            Viewport3D viewport = new Viewport3D();
            viewport.Camera = new PerspectiveCamera(new Point3D(0, 3, 7), new Vector3D(0, -3, -7), new Vector3D(0, 1, 0), 45);
            viewport.Children.Add(new ModelVisual3D { Content = scene });

            Background = new SolidColorBrush(Color.FromRgb(16, 16, 16));
            Content = viewport;
        }

        private static GeometryModel3D makeModel(MeshGeometry3D mesh, Color color)
        {
            DiffuseMaterial material = new DiffuseMaterial(new SolidColorBrush(color));
            return new GeometryModel3D(mesh, material) { BackMaterial = material };
        }

        /// <summary>
        /// Turns the box to the pose, in radians with PI as centre, about the vertical (yaw),
        /// sideways (pitch) and forward (roll) axes.
        /// </summary>
        public void setRotation(double yaw, double pitch, double roll)
        {
            yawRotation.Angle = (yaw - Math.PI) * 180 / Math.PI;
            pitchRotation.Angle = (pitch - Math.PI) * 180 / Math.PI;
            rollRotation.Angle = (roll - Math.PI) * 180 / Math.PI;
        }
    }
}

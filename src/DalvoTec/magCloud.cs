using System.Windows.Media.Media3D;
using MathNet.Numerics.LinearAlgebra;

namespace DalvoTec
{
    // placeholder, replaced by the WPF view
    public class magCloud : System.Windows.Controls.UserControl
    {
        public void Show() { }
        public void Hide() { }
        public void doItToItKISS(Vector3D[] points, int count, float[] offsets, Matrix<double> matrix) { }
        public void doItToIt(Vector3D[] points, int count, float[] offsets, Matrix<double> matrix) { }
        public void matrixFromAxisAngle(Vector3D axis, double angle) { }
    }
}

/*
 * Exponential smoothing filter that blends each input with its own previous output.
 */
namespace DalvoTec
{
    public class lowPassFilter
    {
        private float fac;
        private float f;
        public lowPassFilter()
        {

        }
        public lowPassFilter(float inp)
        {
            fac = inp;
        }

        public float filter(float inp)
        {           
            // With fac 0.8, f 0 and input 10, the output is 2; with fac 0 the input passes
            // unchanged.
            f = (f * fac) + (1 - fac) * inp;
            return f;
        }


    }
}

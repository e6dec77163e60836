/*
 * Streams yaw values to yaw.wav as bare 16-bit samples; call initialise before writeSample and
 * close.
 */
using System;
using System.Text;
using System.IO;

namespace RaldeLor
{
    class waveWriter
    {
        FileStream f;
        System.IO.BinaryWriter wr;

        public void initialise()
        {
            f = new FileStream("yaw.wav", FileMode.Create);
            wr = new System.IO.BinaryWriter(f);
        }

        public void writeSample(float yaw)
        {
            // The value is centred on 180 and scaled by 50, so 181 gives 50 and 0 gives -9000.
            byte[] b = BitConverter.GetBytes((short)((yaw - 180.0) * 50.0));

            for (int i = 0; i < b.Length; i++)
            {
                wr.Write(b[i]);
            }
        }

        public void close()
        {
            wr.Close();
            f.Close();

        }
    }
}

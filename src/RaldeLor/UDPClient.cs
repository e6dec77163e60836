/*
 * Sends head-pose packets over UDP: broadcast smooths the incoming position, packs it with the
 * rotation into a fixed-layout struct, and sends the struct's raw bytes as one datagram. A
 * constructor connects the socket first, and close releases it. The smoothed position persists in
 * fields between broadcast calls.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace RaldeLor
{
    class UDPClient
    {
        UdpClient ftni_connection;

        /// <summary>
        /// The fields are packed in declaration order: three translations, three rotations, then a
        /// frame number that is always 0 because the constructor never receives one.
        /// </summary>
        struct THeadPoseData
        {
            public THeadPoseData(double _x, double _y, double _z, double _yaw, double _pitch, double _roll)
            {
                x = _x;
                y = _y;
                z = _z;
                yaw = _yaw;
                pitch = _pitch;
                roll = _roll;
                frame_number = 0;
            }

            double x;      //!< translation
            double y;      //!< translation
            double z;      //!< translation
            double yaw;    //!< rotation
            double pitch;  //!< rotation
            double roll;   //!< rotation
            Int64 frame_number; //!< frame number from tracker

            /// convert struct to array of bytes
            /// @returns array of bytes
            public byte[] ToBytes()
            {
                // Seven eight-byte fields give 56 bytes, copied straight from the pinned struct in
                // the machine's byte order.
                int rawsize = Marshal.SizeOf(this);
                byte[] rawdata = new byte[rawsize];
                GCHandle handle =
                    GCHandle.Alloc(this, GCHandleType.Pinned);
                try
                {
                    IntPtr buffer = handle.AddrOfPinnedObject();
                    Marshal.Copy(buffer, rawdata, 0, rawdata.Length);
                }
                finally
                {
                    handle.Free();
                }
                return rawdata;
            }
        };


        public UDPClient()
        {
            ftni_connection = new UdpClient();
            Console.WriteLine("Connect to localhost:5550...");
            ftni_connection.Connect("localhost", 4242);
            Console.WriteLine("connected!");
            _px = _py = _pz = 0;
        }

        public UDPClient(string host, int port)
        {
            ftni_connection = new UdpClient();
            ftni_connection.Connect(host, port);
        }

        public void close()
        {
            ftni_connection.Close();
            Console.WriteLine("Disconnected from localhost");
        }

        long frameCount;

        /// <summary>
        /// Smoothed positions kept between calls, so each broadcast mixes new input into the
        /// running value.
        /// </summary>
        float _px, _py, _pz;
        
        public void broadcast(float sideways, float up, float forwards, float roll, float pitch, float yaw)
        {
            frameCount++;
            
            // This is an exponential moving average: from 0 with sideways 10, _px becomes 1.0,
            // then 1.9 on the next call; forwards uses 0.05, so _pz moves more slowly (0.5 after
            // one call).
            _px = _px * 0.9f + 0.1f * sideways;
            _py = _py * 0.9f + 0.1f * up;
            _pz = _pz * 0.95f + 0.05f * forwards;

            // Yaw and pitch are negated while roll keeps its sign, and the packet order differs
            // from broadcast's parameter order.
            THeadPoseData pkg = new THeadPoseData(_px,
                    _py,
                    _pz,
                    -yaw,
                    -pitch,
                    roll);

            try
            {
                frameCount++;
                
                ftni_connection.Send(pkg.ToBytes(), pkg.ToBytes().Length);
            }
            catch (Exception a)
            {
                // Send errors are printed, not rethrown, so the caller keeps running.
                Console.WriteLine(a.ToString());
            }
        }
    }
}

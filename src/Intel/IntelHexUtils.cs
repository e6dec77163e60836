using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Intel
{
    /// <summary>
    /// Reads firmware images in Intel HEX: lines of ":", byte count, 16-bit address, record type,
    /// data and checksum, all as hex digits. Type 00 carries data, 01 ends the file, 02 and 04 set
    /// the segment (x16) and linear (x65536) base added to the addresses that follow.
    /// </summary>
    public static class IntelHexUtils
    {
        /// <summary>
        /// The data bytes of every data record, in file order, as one string of hex digits.
        /// </summary>
        public static string extractHexData(string hex)
        {
            StringBuilder data = new StringBuilder();
            foreach (KeyValuePair<long, string> record in dataRecords(hex))
                data.Append(record.Value);
            return data.ToString();
        }

        /// <summary>
        /// The image from address 0 up to the last byte a record fills, each record's data at its
        /// address; bytes no record fills are 0xFF, as in erased flash.
        /// </summary>
        public static byte[] extractRawData(string hex)
        {
            List<KeyValuePair<long, string>> records = dataRecords(hex);
            long end = 0;
            foreach (KeyValuePair<long, string> record in records)
                end = Math.Max(end, record.Key + record.Value.Length / 2);
            byte[] image = new byte[end];
            for (long i = 0; i < end; i++)
                image[i] = 0xFF;
            foreach (KeyValuePair<long, string> record in records)
                for (int i = 0; i < record.Value.Length / 2; i++)
                    image[record.Key + i] = byte.Parse(record.Value.Substring(i * 2, 2), NumberStyles.HexNumber);
            return image;
        }

        /// <summary>
        /// The AVR loader takes the plain image from address 0.
        /// </summary>
        public static byte[] extractRawDataAVR(string hex)
        {
            return extractRawData(hex);
        }

        /// <summary>
        /// Address and data digits of each data record up to the end-of-file record.
        /// </summary>
        static List<KeyValuePair<long, string>> dataRecords(string hex)
        {
            List<KeyValuePair<long, string>> records = new List<KeyValuePair<long, string>>();
            long baseAddress = 0;
            StringReader reader = new StringReader(hex);
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                line = line.Trim();
                if (!line.StartsWith(":"))
                    continue;
                int count = int.Parse(line.Substring(1, 2), NumberStyles.HexNumber);
                long address = long.Parse(line.Substring(3, 4), NumberStyles.HexNumber);
                int type = int.Parse(line.Substring(7, 2), NumberStyles.HexNumber);
                string data = line.Substring(9, count * 2);
                if (type == 0)
                    records.Add(new KeyValuePair<long, string>(baseAddress + address, data));
                else if (type == 1)
                    break;
                else if (type == 2)
                    baseAddress = long.Parse(data, NumberStyles.HexNumber) << 4;
                else if (type == 4)
                    baseAddress = long.Parse(data, NumberStyles.HexNumber) << 16;
            }
            return records;
        }
    }
}

/*
 * Checks the IntelHexUtils extractors against small Intel HEX strings. extractHexData gives the
 * data bytes as hex text, in order, with address gaps ignored. extractRawData and
 * extractRawDataAVR give an image indexed by address, with gaps filled with 0xFF. Segment records
 * move the data, and the end-of-file record ends the parsing.
 */
using Intel;
using Xunit;

namespace DalvoTec.Tests
{
    public class IntelHexUtilsTests
    {
        // Two data records at 0x0000 and 0x0010, then the end-of-file record.
        const string twoRecords = ":020000000102FB\n:02001000AABB89\n:00000001FF\n";

        [Fact]
        public void dataAndImageHoldEachRecordAtItsAddress()
        {
            Assert.Equal("0102AABB", IntelHexUtils.extractHexData(twoRecords));

            byte[] image = IntelHexUtils.extractRawData(twoRecords);
            // The last data byte is at 0x11, so the image is 0x12 bytes long.
            Assert.Equal(0x12, image.Length);
            Assert.Equal(new byte[] { 0x01, 0x02 }, new[] { image[0], image[1] });
            Assert.Equal(new byte[] { 0xAA, 0xBB }, new[] { image[0x10], image[0x11] });
            Assert.Equal(0xFF, image[0x02]);
            Assert.Equal(image, IntelHexUtils.extractRawDataAVR(twoRecords));
        }

        [Fact]
        public void baseAddressRecordsMoveTheDataAndTheEndOfFileStopsIt()
        {
            // Segment 0x0200 puts the record at 0x2000; nothing after the end-of-file record counts.
            string hex = ":020000020200FA\n:0100000042BD\n:00000001FF\n:0100010043BB\n";

            byte[] image = IntelHexUtils.extractRawData(hex);
            // Segment 0x0200 times 16 gives base 0x2000. One byte there makes the length 0x2001,
            // and the record after end-of-file at address 1 is not added.
            Assert.Equal(0x2001, image.Length);
            Assert.Equal(0x42, image[0x2000]);
            Assert.Equal("42", IntelHexUtils.extractHexData(hex));
        }
    }
}

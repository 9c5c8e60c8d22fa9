using System;
using System.IO;
using System.Runtime.InteropServices;
using CsMidevel.MidevelFile;
using CsMidevel.MidevelIpc;
using CsMidevel.MidevelLicense;
using CsMidevel.MidevelSerializator;
using CsMidevel.MidevelSocket;
using Xunit;

namespace VGAViewer.Tests.CsMidevel
{
    // Serialising, files, byte swaps, address conversions, encryption and the licence check.
    public class DataTests : IDisposable
    {
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Record
        {
            public int Id;
            public short Level;
            public byte Flag;
        }

        private readonly string mDir = Path.Combine(Path.GetTempPath(), "csmidevel-data-" + Guid.NewGuid().ToString("N"));

        public DataTests() { Directory.CreateDirectory(mDir); }

        public void Dispose() { Directory.Delete(mDir, true); }

        [Fact]
        public void EncodeGivesTheMarshalledBytesAndDecodeReadsThemBack()
        {
            var record = new Record { Id = 0x01020304, Level = -2, Flag = 7 };

            byte[] bytes = MidevelSerializator.Encode(record);

            Assert.Equal(new byte[] { 4, 3, 2, 1, 0xFE, 0xFF, 7 }, bytes);
            Assert.Equal(record, (Record)MidevelSerializator.Decode(bytes, 0, bytes.Length, typeof(Record)));
        }

        [Fact]
        public void DecodeRefusesARangePastTheArray()
        {
            Assert.Null(MidevelSerializator.Decode(new byte[7], 1, 7, typeof(Record)));
        }

        [Fact]
        public void AStructureWrittenToAFileIsReadBack()
        {
            string file = Path.Combine(mDir, "record.bin");
            var record = new Record { Id = 42, Level = 300, Flag = 1 };

            Assert.True(MidevelBinaryFile.WriteBinaryStructure(file, record));

            Assert.Equal(7, new FileInfo(file).Length);
            Assert.Equal(record, (Record)MidevelBinaryFile.ReadBinaryStructure(file, typeof(Record)));
        }

        [Fact]
        public void ReadingAMissingFileGivesNull()
        {
            Assert.Null(MidevelBinaryFile.ReadBinaryStructure(Path.Combine(mDir, "none.bin"), typeof(Record)));
        }

        [Fact]
        public void SwapsReverseTheByteOrder()
        {
            Assert.Equal(0x44332211u, MidevelByteSwap.Swap32bitsValue(0x11223344u));
            Assert.Equal(-16777217, MidevelByteSwap.Swap32bitsValue(-2));
            Assert.Equal((ushort)0xCDAB, MidevelByteSwap.Swap16bitsValue(0xABCD));
        }

        [Fact]
        public void AddressHelpersConvertBetweenTextNumbersAndBytes()
        {
            // IPAddressToLong and LongToIPAddress keep the network order in memory (first octet low),
            // the byte-array helpers put the first octet high.
            Assert.Equal(0x0A01A8C0u, MidevelSocket.IPAddressToLong("192.168.1.10"));
            Assert.Equal("192.168.1.10", MidevelSocket.LongToIPAddress(0x0A01A8C0u));
            Assert.Equal(new byte[] { 192, 168, 1, 10 }, MidevelSocket.LongIPAddressToByte(0xC0A8010Au));
            Assert.Equal(0xC0A8010Au, MidevelSocket.ByteToIPAddressLong(new byte[] { 192, 168, 1, 10 }));
            Assert.Equal("192.168.1.10", MidevelSocket.LongToIPAddressString(0xC0A8010Au));
            Assert.Equal("10.0.0.1", MidevelSocket.ByteToIPAddressString(MidevelSocket.IPAddressToByte("10.0.0.1")));
            Assert.True(MidevelSocket.IsIPAddressNull(new byte[4]));
            Assert.False(MidevelSocket.IsIPAddressNull(new byte[] { 0, 0, 0, 1 }));
        }

        [Fact]
        public void AFileEncryptedWithAKeyDecryptsToTheSameText()
        {
            string plain = Path.Combine(mDir, "plain.txt"), secret = Path.Combine(mDir, "secret.bin"), back = Path.Combine(mDir, "back.txt");
            File.WriteAllText(plain, "server list\r\n10.1.2.3 port 5000\r\n");
            // The constructor reads machine ids through WMI, which Mono lacks (see the licence test);
            // the file methods use only the caller's key, so they run on an instance without them.
            var license = (MidevelLicense)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(MidevelLicense));

            license.EncryptFile(plain, secret, "k3y-abcdIV-12345");
            license.DecryptFile(secret, back, "k3y-abcdIV-12345");

            Assert.NotEqual(File.ReadAllBytes(plain), File.ReadAllBytes(secret));
            Assert.Equal(File.ReadAllText(plain), File.ReadAllText(back));
        }

        [Fact]
        public void TheLicenceCheckDoesNotPassOnThisMachine()
        {
            // No WMI and no remote registry under Mono: neither the machine id nor the stored id can
            // be read, so the check refuses, whether the ids were gathered or not.
            Assert.Throws<NotImplementedException>(() => new MidevelLicense().CheckId());
            var license = (MidevelLicense)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(MidevelLicense));
            Assert.Throws<NotImplementedException>(() => license.CheckId());
        }
    }
}

// STAND-IN: small replacement for the SharpSnmpLib library (Lextm.SharpSnmpLib), which no registry
// serves. It holds only the members that the project calls: VersionCode and an SNMP v1/v2c GET over
// UDP (Messenger.Get), with the BER encoding of the request and the decoding of the response.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace Lextm.SharpSnmpLib
{
    /// <summary>
    /// Only V1 and V2 exist in this stub, unlike the library, whose VersionCode also has V3.
    /// </summary>
    public enum VersionCode
    {
        V1 = 0,
        V2 = 1,
    }

    /// <summary>A value of a variable binding.</summary>
    public interface ISnmpData
    {
    }

    public sealed class OctetString : ISnmpData
    {
        internal readonly byte[] Raw;

        public OctetString(string text) : this(Encoding.UTF8.GetBytes(text)) { }

        internal OctetString(byte[] raw) { Raw = raw; }

        public override string ToString() => Encoding.UTF8.GetString(Raw);
    }

    public sealed class ObjectIdentifier
    {
        internal readonly uint[] Arcs;

        public ObjectIdentifier(string dotted)
        {
            Arcs = dotted.Split('.').Select(uint.Parse).ToArray();
        }

        public override string ToString() => string.Join(".", Arcs);
    }

    public sealed class Variable
    {
        public Variable(ObjectIdentifier id) : this(id, null) { }

        internal Variable(ObjectIdentifier id, ISnmpData data)
        {
            Id = id;
            Data = data;
        }

        public ObjectIdentifier Id { get; }

        public ISnmpData Data { get; }
    }

    /// <summary>Any value other than an OCTET STRING, kept as its BER tag and contents.</summary>
    internal sealed class OtherData : ISnmpData
    {
        private readonly byte _tag;
        private readonly byte[] _contents;

        internal OtherData(byte tag, byte[] contents)
        {
            _tag = tag;
            _contents = contents;
        }

        /// <summary>
        /// The library gives each value type its own class, such as Integer32, Counter32 or
        /// NoSuchObject. Here every value other than an OCTET STRING shares this class, and its
        /// text is only a name or a number.
        /// </summary>
        public override string ToString()
        {
            switch (_tag)
            {
                case 0x80: return "NoSuchObject";
                case 0x81: return "NoSuchInstance";
                case 0x82: return "EndOfMibView";
                case 0x05: return "Null";
            }
            // INTEGER, Counter32, Gauge32, TimeTicks: a big-endian number
            return _contents.Aggregate(0L, (value, b) => (value << 8) | b).ToString();
        }
    }
}

namespace Lextm.SharpSnmpLib.Messaging
{
    /// <summary>No response came within the timeout.</summary>
    public class TimeoutException : Exception
    {
        /// <summary>
        /// Only a message is kept in this stub, while the library's TimeoutException also carries
        /// the agent and the timeout.
        /// </summary>
        public TimeoutException(string message) : base(message) { }
    }

    public static class Messenger
    {
        private static int _requestId = Environment.TickCount & 0x7FFFFFFF;

        /// <summary>Sends a GetRequest and returns the variables of the response.</summary>
        public static IList<Variable> Get(VersionCode version, IPEndPoint endpoint, OctetString community, IList<Variable> variables, int timeout)
        {
            int requestId = System.Threading.Interlocked.Increment(ref _requestId) & 0x7FFFFFFF;
            var binds = variables.Select(v => Tlv(0x30, Tlv(0x06, EncodeOid(v.Id)), Tlv(0x05))).ToArray();
            byte[] pdu = Tlv(0xA0, Tlv(0x02, EncodeInt(requestId)), Tlv(0x02, EncodeInt(0)), Tlv(0x02, EncodeInt(0)), Tlv(0x30, binds));
            byte[] message = Tlv(0x30, Tlv(0x02, EncodeInt((int)version)), Tlv(0x04, community.Raw), pdu);

            using (var udp = new System.Net.Sockets.UdpClient(endpoint.AddressFamily))
            {
                udp.Client.ReceiveTimeout = timeout;
                udp.Send(message, message.Length, endpoint);
                while (true)
                {
                    byte[] reply;
                    try
                    {
                        IPEndPoint from = null;
                        reply = udp.Receive(ref from);
                    }
                    catch (System.Net.Sockets.SocketException)
                    {
                        throw new TimeoutException($"No response from {endpoint} within {timeout} ms");
                    }
                    IList<Variable> result = DecodeResponse(reply, requestId);
                    if (result != null)
                        return result;
                }
            }
        }

        // The variables of a GetResponse to requestId, or null when the datagram is another one.
        private static IList<Variable> DecodeResponse(byte[] data, int requestId)
        {
            try
            {
                var reader = new Reader(data, 0, data.Length);
                var message = reader.Next(0x30);
                message.Next(0x02);
                message.Next(0x04);
                var pdu = message.Next(0xA2);
                if (DecodeInt(pdu.Next(0x02).Contents) != requestId)
                    return null;
                long status = DecodeInt(pdu.Next(0x02).Contents);
                long index = DecodeInt(pdu.Next(0x02).Contents);
                // A nonzero error status throws InvalidOperationException in this stub, where the
                // library throws its ErrorException.
                if (status != 0)
                    throw new InvalidOperationException($"SNMP error status {status} at index {index}");
                var list = pdu.Next(0x30);
                var result = new List<Variable>();
                while (!list.AtEnd)
                {
                    var bind = list.Next(0x30);
                    var oid = new ObjectIdentifier(DecodeOid(bind.Next(0x06).Contents));
                    var value = bind.Next(null);
                    result.Add(new Variable(oid, value.Tag == 0x04 ? new OctetString(value.Contents) : (ISnmpData)new OtherData(value.Tag, value.Contents)));
                }
                return result;
            }
            catch (InvalidDataException)
            {
                return null;
            }
        }

        private static byte[] Tlv(byte tag, params byte[][] parts)
        {
            byte[] contents = parts.SelectMany(p => p).ToArray();
            var header = new List<byte> { tag };
            if (contents.Length < 0x80)
                header.Add((byte)contents.Length);
            else
            {
                byte[] length = BitConverter.GetBytes(contents.Length).Reverse().SkipWhile(b => b == 0).ToArray();
                header.Add((byte)(0x80 | length.Length));
                header.AddRange(length);
            }
            return header.Concat(contents).ToArray();
        }

        private static byte[] EncodeInt(int value)
        {
            var bytes = new List<byte>(BitConverter.GetBytes(value).Reverse());
            while (bytes.Count > 1 && ((bytes[0] == 0 && bytes[1] < 0x80) || (bytes[0] == 0xFF && bytes[1] >= 0x80)))
                bytes.RemoveAt(0);
            return bytes.ToArray();
        }

        private static long DecodeInt(byte[] contents)
        {
            long value = contents.Length > 0 && contents[0] >= 0x80 ? -1 : 0;
            foreach (byte b in contents)
                value = (value << 8) | b;
            return value;
        }

        private static byte[] EncodeOid(ObjectIdentifier id)
        {
            var bytes = new List<byte>();
            var arcs = new[] { id.Arcs[0] * 40 + id.Arcs[1] }.Concat(id.Arcs.Skip(2));
            foreach (uint arc in arcs)
            {
                var base128 = new List<byte> { (byte)(arc & 0x7F) };
                for (uint rest = arc >> 7; rest != 0; rest >>= 7)
                    base128.Insert(0, (byte)(0x80 | (rest & 0x7F)));
                bytes.AddRange(base128);
            }
            return bytes.ToArray();
        }

        private static string DecodeOid(byte[] contents)
        {
            var arcs = new List<uint>();
            uint arc = 0;
            foreach (byte b in contents)
            {
                arc = (arc << 7) | (uint)(b & 0x7F);
                if (b >= 0x80)
                    continue;
                if (arcs.Count == 0)
                {
                    arcs.Add(Math.Min(arc / 40, 2));
                    arcs.Add(arc - arcs[0] * 40);
                }
                else
                    arcs.Add(arc);
                arc = 0;
            }
            return string.Join(".", arcs);
        }

        /// <summary>Walks the elements inside one BER element.</summary>
        private sealed class Reader
        {
            private readonly byte[] _data;
            private int _pos;
            private readonly int _end;

            internal Reader(byte[] data, int start, int end)
            {
                _data = data;
                _pos = start;
                _end = end;
            }

            internal bool AtEnd => _pos >= _end;

            internal byte Tag { get; private set; }

            internal byte[] Contents { get; private set; }

            // The next element, which must carry the tag given (any tag when null).
            internal Reader Next(byte? tag)
            {
                if (_pos + 2 > _end || (tag != null && _data[_pos] != tag))
                    throw new InvalidDataException("unexpected BER element");
                byte read = _data[_pos++];
                int length = _data[_pos++];
                if (length >= 0x80)
                {
                    int count = length & 0x7F;
                    if (count == 0 || count > 3 || _pos + count > _end)
                        throw new InvalidDataException("bad BER length");
                    length = 0;
                    for (int i = 0; i < count; i++)
                        length = (length << 8) | _data[_pos++];
                }
                if (_pos + length > _end)
                    throw new InvalidDataException("BER element past the end");
                var inner = new Reader(_data, _pos, _pos + length) { Tag = read, Contents = new byte[length] };
                Array.Copy(_data, _pos, inner.Contents, 0, length);
                _pos += length;
                return inner;
            }
        }
    }
}

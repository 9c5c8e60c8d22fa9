// STAND-IN: small replacement for the SnmpSharpNet library, which no registry serves. It holds only
// the members that TrapListener and EventTrapReceiveV1 call and that a trap's subscriber reads: the
// protocol version of a datagram and the BER decoding of SNMP v1 trap and v2c messages into the
// trap's fields and variable bindings. decode returns the bytes decoded, or 0 when the datagram is
// not a well-formed message of that kind; the Pdu then stays empty (no Type, no bindings).
using System;
using System.Collections.Generic;
using System.Text;

namespace SnmpSharpNet
{
    public enum SnmpVersion
    {
        Ver1 = 0,
        Ver2 = 1,
    }

    public enum PduType
    {
        V2Trap = 0xA7,
    }

    /// <summary>SNMP v1 Trap-PDU.</summary>
    public class TrapPdu
    {
        public Oid Enterprise { get; internal set; }
        public IpAddress AgentAddress { get; internal set; }
        public int Generic { get; internal set; }
        public int Specific { get; internal set; }
        public uint TimeStamp { get; internal set; }
        public VbCollection VbList { get; internal set; } = new VbCollection();
    }

    /// <summary>SNMP v2c PDU.</summary>
    public class Pdu
    {
        public PduType Type { get; internal set; }
        public VbCollection VbList { get; internal set; } = new VbCollection();
        /// <summary>The trap's snmpTrapOID.0 value (a V2Trap only).</summary>
        public Oid TrapObjectID { get; internal set; }
    }

    /// <summary>A value of a variable binding: ToString gives its text or number.</summary>
    public class AsnType
    {
        internal readonly object Data;
        internal AsnType(object data) { Data = data; }
        public override string ToString() => Data.ToString();
    }

    /// <summary>An OBJECT IDENTIFIER in dotted form.</summary>
    public class Oid : AsnType
    {
        internal Oid(string dotted) : base(dotted) { }
    }

    /// <summary>An IpAddress in dotted form.</summary>
    public class IpAddress : AsnType
    {
        internal IpAddress(string dotted) : base(dotted) { }
    }

    /// <summary>A variable binding.</summary>
    public class Vb
    {
        internal Vb(Oid oid, AsnType value) { Oid = oid; Value = value; }
        public Oid Oid { get; }
        public AsnType Value { get; }
    }

    public class VbCollection : List<Vb>
    {
    }

    public abstract class SnmpPacket
    {
        /// <summary>The version field of an SNMP message, or -1 when the data is not an SNMP message.</summary>
        public static int GetProtocolVersion(byte[] buffer, int length)
        {
            int pos = 0;
            return Header(buffer, length, ref pos);
        }

        // Reads "SEQUENCE { INTEGER version, OCTET STRING community" and leaves pos at the PDU.
        internal static int Header(byte[] buffer, int length, ref int pos)
        {
            if (!Ber.Read(buffer, length, ref pos, out byte tag, out int start, out int len) || tag != 0x30)
                return -1;
            int end = start + len;
            pos = start;
            if (!Ber.Read(buffer, end, ref pos, out tag, out start, out len) || tag != 0x02 || len != 1)
                return -1;
            int version = buffer[start];
            if (!Ber.Read(buffer, end, ref pos, out tag, out start, out len) || tag != 0x04)
                return -1;
            return version;
        }

        // Reads "SEQUENCE OF SEQUENCE { OBJECT IDENTIFIER, value }".
        internal static bool VarBinds(byte[] buffer, int end, ref int pos, out VbCollection list)
        {
            list = new VbCollection();
            if (!Ber.Read(buffer, end, ref pos, out byte tag, out int start, out int len) || tag != 0x30)
                return false;
            int listEnd = start + len;
            for (int at = start; at < listEnd;)
            {
                if (!Ber.Read(buffer, listEnd, ref at, out tag, out start, out len) || tag != 0x30)
                    return false;
                int p = start;
                if (Value(buffer, start + len, ref p, out AsnType oid) != 0x06 || Value(buffer, start + len, ref p, out AsnType value) < 0)
                    return false;
                list.Add(new Vb((Oid)oid, value));
            }
            return true;
        }

        // Reads the element at pos as a value; gives its tag, or -1 when it is not well-formed.
        internal static int Value(byte[] buffer, int end, ref int pos, out AsnType value)
        {
            value = null;
            if (!Ber.Read(buffer, end, ref pos, out byte tag, out int start, out int len))
                return -1;
            switch (tag)
            {
                case 0x02: value = new AsnType(Ber.Number(buffer, start, len, true)); break; // INTEGER
                case 0x04: value = new AsnType(Encoding.UTF8.GetString(buffer, start, len)); break; // OCTET STRING
                case 0x06: value = new Oid(Ber.Oid(buffer, start, len)); break;
                case 0x40: value = new IpAddress(string.Join(".", new ArraySegment<byte>(buffer, start, len))); break;
                case 0x41: case 0x42: case 0x43: case 0x46: case 0x47: // Counter32, Gauge32, TimeTicks, Counter64, UInteger32
                    value = new AsnType(Ber.Number(buffer, start, len, false)); break;
                default: value = new AsnType(""); break; // NULL and the rest
            }
            return tag;
        }
    }

    public class SnmpV1TrapPacket : SnmpPacket
    {
        public TrapPdu Pdu { get; } = new TrapPdu();

        public int decode(byte[] buffer, int length)
        {
            int pos = 0;
            if (Header(buffer, length, ref pos) != (int)SnmpVersion.Ver1
                || !Ber.Read(buffer, length, ref pos, out byte tag, out int start, out int len) || tag != 0xA4)
                return 0;
            int end = start + len;
            pos = start;
            // enterprise, agent-addr, generic-trap, specific-trap, time-stamp, variable-bindings
            if (!(Value(buffer, end, ref pos, out AsnType enterprise) == 0x06 && Value(buffer, end, ref pos, out AsnType agent) == 0x40
                && Value(buffer, end, ref pos, out AsnType generic) == 0x02 && Value(buffer, end, ref pos, out AsnType specific) == 0x02
                && Value(buffer, end, ref pos, out AsnType time) == 0x43 && VarBinds(buffer, end, ref pos, out VbCollection list)))
                return 0;
            Pdu.Enterprise = (Oid)enterprise;
            Pdu.AgentAddress = (IpAddress)agent;
            Pdu.Generic = (int)(decimal)generic.Data;
            Pdu.Specific = (int)(decimal)specific.Data;
            Pdu.TimeStamp = (uint)(decimal)time.Data;
            Pdu.VbList = list;
            return end;
        }
    }

    public class SnmpV2Packet : SnmpPacket
    {
        public Pdu Pdu { get; } = new Pdu();

        public int decode(byte[] buffer, int length)
        {
            int pos = 0;
            if (Header(buffer, length, ref pos) != (int)SnmpVersion.Ver2
                || !Ber.Read(buffer, length, ref pos, out byte tag, out int start, out int len) || tag < 0xA0 || tag > 0xA8)
                return 0;
            int end = start + len;
            pos = start;
            // request-id, error-status, error-index, variable-bindings
            if (!(Value(buffer, end, ref pos, out _) == 0x02 && Value(buffer, end, ref pos, out _) == 0x02
                && Value(buffer, end, ref pos, out _) == 0x02 && VarBinds(buffer, end, ref pos, out VbCollection list)))
                return 0;
            Pdu.Type = (PduType)tag;
            // as in the library, a trap's leading sysUpTime.0 and snmpTrapOID.0 leave the list; the latter is TrapObjectID
            if (Pdu.Type == PduType.V2Trap && list.Count > 0 && list[0].Oid.ToString() == "1.3.6.1.2.1.1.3.0")
                list.RemoveAt(0);
            if (Pdu.Type == PduType.V2Trap && list.Count > 0 && list[0].Oid.ToString() == "1.3.6.1.6.3.1.1.4.1.0")
            {
                Pdu.TrapObjectID = list[0].Value as Oid;
                list.RemoveAt(0);
            }
            Pdu.VbList = list;
            return end;
        }
    }

    internal static class Ber
    {
        /// <summary>
        /// Reads the tag and length of the element at pos (which must end by end); gives where its
        /// contents start and their length, and moves pos past the element.
        /// </summary>
        internal static bool Read(byte[] buffer, int end, ref int pos, out byte tag, out int start, out int length)
        {
            tag = 0;
            start = length = 0;
            if (pos + 2 > end)
                return false;
            tag = buffer[pos];
            int at = pos + 1;
            int first = buffer[at++];
            if (first < 0x80)
                length = first;
            else
            {
                int count = first & 0x7F;
                if (count == 0 || count > 3 || at + count > end)
                    return false;
                for (int i = 0; i < count; i++)
                    length = (length << 8) | buffer[at++];
            }
            if (at + length > end)
                return false;
            start = at;
            pos = at + length;
            return true;
        }

        /// <summary>The big-endian integer of the contents (two's complement when signed).</summary>
        internal static decimal Number(byte[] buffer, int start, int length, bool signed)
        {
            decimal value = signed && length > 0 && buffer[start] >= 0x80 ? -1 : 0;
            for (int i = start; i < start + length; i++)
                value = value * 256 + buffer[i];
            return value;
        }

        /// <summary>The dotted form of the contents of an OBJECT IDENTIFIER.</summary>
        internal static string Oid(byte[] buffer, int start, int length)
        {
            var text = new StringBuilder();
            ulong sub = 0;
            for (int i = start; i < start + length; i++)
            {
                sub = (sub << 7) | (byte)(buffer[i] & 0x7F);
                if (buffer[i] >= 0x80)
                    continue;
                if (text.Length == 0)
                {
                    ulong first = Math.Min(sub / 40, 2); // the first two arcs share one subidentifier
                    text.Append(first).Append('.').Append(sub - first * 40);
                }
                else
                    text.Append('.').Append(sub);
                sub = 0;
            }
            return text.ToString();
        }
    }
}

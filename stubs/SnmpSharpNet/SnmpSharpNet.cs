// STAND-IN: small replacement for the SnmpSharpNet library, which no registry serves. It holds only
// the members that TrapListener and EventTrapReceiveV1 call: the protocol version of a datagram and
// the BER decoding of SNMP v1 trap and v2c messages. decode returns the bytes decoded, or 0 when the
// datagram is not a well-formed message of that kind; the Pdu then stays empty (no Type).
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
    }

    /// <summary>SNMP v2c PDU.</summary>
    public class Pdu
    {
        public PduType Type { get; internal set; }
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
        internal static bool VarBinds(byte[] buffer, int end, ref int pos)
        {
            if (!Ber.Read(buffer, end, ref pos, out byte tag, out int start, out int len) || tag != 0x30)
                return false;
            int listEnd = start + len;
            for (int at = start; at < listEnd;)
            {
                if (!Ber.Read(buffer, listEnd, ref at, out tag, out start, out len) || tag != 0x30)
                    return false;
                int p = start;
                if (!Ber.Read(buffer, start + len, ref p, out tag, out _, out _) || tag != 0x06
                    || !Ber.Read(buffer, start + len, ref p, out _, out _, out _))
                    return false;
            }
            return true;
        }

        internal static bool Expect(byte[] buffer, int end, ref int pos, byte tag)
        {
            return Ber.Read(buffer, end, ref pos, out byte read, out _, out _) && read == tag;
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
            bool ok = Expect(buffer, end, ref pos, 0x06) && Expect(buffer, end, ref pos, 0x40)
                && Expect(buffer, end, ref pos, 0x02) && Expect(buffer, end, ref pos, 0x02)
                && Expect(buffer, end, ref pos, 0x43) && VarBinds(buffer, end, ref pos);
            return ok ? end : 0;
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
            if (!(Expect(buffer, end, ref pos, 0x02) && Expect(buffer, end, ref pos, 0x02)
                && Expect(buffer, end, ref pos, 0x02) && VarBinds(buffer, end, ref pos)))
                return 0;
            Pdu.Type = (PduType)tag;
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
    }
}

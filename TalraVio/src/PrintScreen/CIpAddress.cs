/*
 * Holds a four-byte IPv4 address and converts it between dotted text, byte arrays and the
 * LinxCsApi LINX_IPADDRESS structure. Every constructor first calls Clear, so 0xFF in all four
 * bytes is the "unset" state that IsNull reports and that failed or partial input falls back to.
 * Equality, hashing and cloning all work on the byte values, not on object identity.
 */
using System;
using LinxCsApi; // Pour utiliser les structures comme LINX_IPADDRESS

namespace TalraVio.PrintScreen
{
    public class CIpAddress : ICloneable
    {
        /// <summary>
        /// Always four bytes after any constructor, in dotted order: index 0 is the first octet.
        /// </summary>
        private byte[] mpAddress_U8;

        public CIpAddress()
        {
            this.Clear();
        }

        public CIpAddress(string _Address_s)
        {
            this.Clear();
            try
            {
                // Text that does not split into exactly four parts skips the loop and stays at
                // 255.255.255.255.
                string[] lpStringIp = _Address_s.Split('.');
                for (int lIndex_S32 = 0; lIndex_S32 < 4 && lpStringIp.Length == 4; ++lIndex_S32)
                {
                    this.mpAddress_U8[lIndex_S32] = byte.Parse(lpStringIp[lIndex_S32]);
                }
            }
            catch (Exception)
            {
                for (int lIndex_S32 = 0; lIndex_S32 < 4; ++lIndex_S32)
                {
                    this.mpAddress_U8[lIndex_S32] = 0xFF;
                }
            }
        }

        public CIpAddress(byte _B0_U8, byte _B1_U8, byte _B2_U8, byte _B3_U8)
        {
            this.Clear();
            this.mpAddress_U8[0] = _B0_U8;
            this.mpAddress_U8[1] = _B1_U8;
            this.mpAddress_U8[2] = _B2_U8;
            this.mpAddress_U8[3] = _B3_U8;
        }

        public object Clone()
        {
            // Builds a new array, so changing the clone never changes this instance.
            return new CIpAddress(mpAddress_U8[0], mpAddress_U8[1], mpAddress_U8[2], mpAddress_U8[3]);
        }

        public void Clear()
        {
            mpAddress_U8 = new byte[]{0xFF, 0xFF, 0xFF, 0xFF};  
        }

        /// <summary>
        /// Compares byte contents; two null references are equal, one null reference is not.
        /// </summary>
        public static bool operator==(CIpAddress _LeftIp_X, CIpAddress _RightIp_X)
        {
            bool lEquality_B = false;
            if (ReferenceEquals(_LeftIp_X, null) && ReferenceEquals(_RightIp_X, null))
            {
                lEquality_B = true;
            }
            else if (ReferenceEquals(_LeftIp_X, null) || ReferenceEquals(_RightIp_X, null))
            {
                lEquality_B = false;
            }
            else
            {
                // Instances whose arrays are both null are equal; arrays of different lengths
                // leave the result false.
                if (_LeftIp_X.mpAddress_U8 == null && _RightIp_X.mpAddress_U8 == null)
                {
                    lEquality_B = true;
                }
                if (_LeftIp_X.mpAddress_U8 != null  &&
                    _RightIp_X.mpAddress_U8 != null &&
                    _LeftIp_X.mpAddress_U8.Length == _RightIp_X.mpAddress_U8.Length)
                {
                    lEquality_B = true;
                    for (int lIndex_S32 = 0;
                        lIndex_S32 < _LeftIp_X.mpAddress_U8.Length && lEquality_B;
                        ++lIndex_S32)
                    {
                        if (_LeftIp_X.mpAddress_U8[lIndex_S32] != _RightIp_X.mpAddress_U8[lIndex_S32])
                        {
                            lEquality_B = false;
                        }
                    }
                }
            }
            return lEquality_B;
        }

        public static bool operator!=(CIpAddress _LeftIp_X, CIpAddress _RightIp_X)
        {
            return !(_LeftIp_X == _RightIp_X);
        }

        public override int GetHashCode()
        {
            // Reads the four bytes as one Int32 in the platform's byte order, so equal addresses
            // give equal hashes.
            return BitConverter.ToInt32(mpAddress_U8, 0);
        }

        public override bool Equals(Object obj)
        {
            return this == obj as CIpAddress;
        }

        public bool IsNull()
        {
            return (mpAddress_U8 == null ||
                    mpAddress_U8.Length < 4 ||
                    (mpAddress_U8[0] == 0xFF && 
                    mpAddress_U8[1] == 0xFF && 
                    mpAddress_U8[2] == 0xFF && 
                    mpAddress_U8[3] == 0xFF));
        }

        public override string ToString()
        {
            return mpAddress_U8[0] + "." + mpAddress_U8[1] + "." + mpAddress_U8[2] + "." + mpAddress_U8[3];
        }

        public LinxCsApi.LinxCsApi.LINX_IPADDRESS ToLinX()
        {
            LinxCsApi.LinxCsApi.LINX_IPADDRESS lLinXAddress_X = new LinxCsApi.LinxCsApi.LINX_IPADDRESS();
            lLinXAddress_X.pIpAddress_U8 = new byte[4];
            for (int lIndex_S32 = 0; lIndex_S32 < 4; ++lIndex_S32)
            {
                lLinXAddress_X.pIpAddress_U8[lIndex_S32] = mpAddress_U8[lIndex_S32];
            }
            // The structure carries only the address here; its port is always 0.
            lLinXAddress_X.IpPort_U16 = 0;
            return lLinXAddress_X;
        }

        public byte[] ToBytes()
        {
            // Returns a copy, so callers cannot alter this instance through it.
            byte[] lIpAddress_U8 = new byte[4];
            for (int lIndex_S32 = 0; lIndex_S32 < 4; ++lIndex_S32)
            {
                lIpAddress_U8[lIndex_S32] = mpAddress_U8[lIndex_S32];
            }
            return lIpAddress_U8;
        }

        public CIpAddress(LinxCsApi.LinxCsApi.LINX_IPADDRESS _LinXAddress_X)
        {
            Clear();
            // A null or short array leaves the address unset. Only the first four bytes are used.
            if (_LinXAddress_X.pIpAddress_U8 != null && _LinXAddress_X.pIpAddress_U8.Length >= 4)
            {
                for (int lIndex_S32 = 0; lIndex_S32 < 4; ++lIndex_S32)
                {
                    mpAddress_U8[lIndex_S32] = _LinXAddress_X.pIpAddress_U8[lIndex_S32];
                }
            }
        }
    }
}

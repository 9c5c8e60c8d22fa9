/*
 * Saves an object to a file as the bytes produced by MidevelSerializator.Encode. It loads an
 * object back by reading exactly the marshalled size of a given type and passing those bytes to
 * MidevelSerializator.Decode. Both methods are static and report failure through a false or null
 * result instead of throwing. The instance members do nothing.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using CsMidevel.MidevelSerializator;

namespace CsMidevel
{
    namespace MidevelFile
    {
        public class MidevelBinaryFile
        {
            // constructor
            public MidevelBinaryFile() 
            {
            }

            // destructor.
            ~MidevelBinaryFile() {Delete();}

            public void Delete() 
            {	
            }

            static public bool WriteBinaryStructure(string _pFn_c, object AnyThing_O)
            {
                bool tRES_B = false;
                FileStream tFile_O = null;
                BinaryWriter tBinaryWriter_O = null;

                try 
                {                    
	                // File.OpenWrite creates the file if needed and writes from offset 0 without
	                // truncating, so bytes beyond the new data are left over from any earlier,
	                // longer content.
	                tFile_O         = File.OpenWrite(_pFn_c);
		
		            tBinaryWriter_O = new BinaryWriter(tFile_O);
		            
		            byte[] tByteArray = MidevelSerializator.MidevelSerializator.Encode(AnyThing_O);

		            tBinaryWriter_O.Write(tByteArray);
		
		            // Closing the writer flushes it and also closes the stream beneath it.
		            tBinaryWriter_O.Close();
		            tFile_O.Close();
                    tRES_B = true;
                }
                catch
                {
                    // Any failure, including one in Encode, returns false after closing whatever
                    // was opened.
                    if (tBinaryWriter_O != null) tBinaryWriter_O.Close();
		            if (tFile_O != null)         tFile_O.Close();
                }
                return tRES_B;
            }

            static public object ReadBinaryStructure(string _pFn_c,Type _Type_O)
            {
                object tRES_O = null;
                FileStream tFile_O = null;
                BinaryReader tBinaryReader_O = null;

                try 
                {
	                tFile_O         = File.OpenRead(_pFn_c);
                    tBinaryReader_O = new BinaryReader(tFile_O);
                    byte[] tByteArray;

                        // The record length comes from the type alone, so only that many leading
                        // bytes are read. A shorter file yields fewer bytes, and a type without a
                        // marshalable layout makes SizeOf throw, which gives a null result.
                        int tStructSize_i = Marshal.SizeOf(_Type_O);
                        tByteArray        = tBinaryReader_O.ReadBytes(tStructSize_i);
                        tRES_O            = MidevelSerializator.MidevelSerializator.Decode(tByteArray, 0, tStructSize_i, _Type_O);
		
		            tBinaryReader_O.Close();
                    tFile_O.Close();

                }
                catch
                {
                    if (tBinaryReader_O != null) tBinaryReader_O.Close();
		            if (tFile_O != null)         tFile_O.Close();
                }
                // Null when the file is missing or any step throws.
                return tRES_O;
            }
        }       
    }
}

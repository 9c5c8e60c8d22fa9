/*
 * Wraps FtpWebRequest in static methods for single FTP operations: download, upload, make a
 * directory, list directory details, and delete a file or directory. Each method builds one
 * request from a full URL, runs it, and closes the streams or response it opened. No state is
 * shared between calls. Each method returns true only when its ref error string ends up empty;
 * otherwise that string holds the message of a caught URI or web exception, and in all but List an
 * IO exception too. Any other exception type reaches the caller.
 */
namespace TalraVio.Snmp.ServerDataTool
{
    using System;
    using System.IO;
    using System.Net;
    using System.Collections.Generic;


    public class CFTP
    {
        /// <summary>
        /// Fetches one FTP URL using the request's default download method, then either saves the
        /// body under _TargetDirectory_s or prints it. Exceptions other than URI, web and IO ones
        /// are not caught and leave _error_s untouched, such as the failed cast when the URL is not
        /// FTP.
        /// </summary>
        public static bool Download(string downloadUrl, string _TargetDirectory_s, ref string _error_s)
        {
            Stream l_Ftpstream_O = null;
            FileStream l_writeStream_O = null;
            StreamReader reader = null;

            try
            {
                var ftpRequest = (FtpWebRequest)WebRequest.Create(downloadUrl);
                // KeepAlive false closes the control connection once the response is done, so no
                // pooled connection outlives the call.
                ftpRequest.KeepAlive = false;
                l_Ftpstream_O = ((FtpWebResponse)ftpRequest.GetResponse()).GetResponseStream();
                // Takes the last path segment: an AbsolutePath of /dir/a.txt gives a.txt, while
                // /dir/ gives an empty name.
                string ftpFileName = Path.GetFileName(ftpRequest.RequestUri.AbsolutePath);

                // An empty name sends the whole response text to the console. Otherwise
                // File.Create joins the directory and name with a backslash and overwrites any
                // existing file; a missing directory raises a DirectoryNotFoundException, which is
                // an IOException and is caught below.
                if (ftpFileName.Length == 0)
                {
                    // Directory listing
                    reader = new StreamReader(l_Ftpstream_O);
                    Console.WriteLine(reader.ReadToEnd());
                }
                else
                {
                    // File
                    l_writeStream_O = File.Create(_TargetDirectory_s + "\\" + ftpFileName);

                    int Length = 1024;
                    byte[] buffer = new byte[Length];
                    // Copies in 1024-byte chunks and writes only bytesRead, because any read may
                    // return fewer bytes than asked; a read of 0 marks the end of the stream.
                    while (true)
                    {
                        int bytesRead = l_Ftpstream_O.Read(buffer, 0, Length);
                        if (bytesRead == 0) break;
                        l_writeStream_O.Write(buffer, 0, bytesRead);
                    }
                }
                // Reached only when every step succeeded; each catch below stores the exception
                // message instead, and the return value compares against this.
                _error_s = "";
            }
            catch (UriFormatException ex)
            {
                _error_s = ex.Message;
            }
            catch (WebException er)
            {
                _error_s = er.Message;
            }
            catch (IOException ioe)
            {
                _error_s = ioe.Message;
            }
            finally
            {
                // Closing the reader also closes the response stream it wraps, so the stream is
                // closed directly only when no reader was made. The file stream is closed
                // separately, so a partly written file is released even after an error.
                if (reader != null)
                    reader.Close();
                else if (l_Ftpstream_O != null)
                    l_Ftpstream_O.Close();

                if (l_writeStream_O != null)
                    l_writeStream_O.Close();
            }
            return (_error_s == "");
        }
        /// <summary>
        /// Sends a local file to the FTP URL with the upload method by copying it through the
        /// request stream, in the same 1024-byte chunks as Download.
        /// </summary>
        public static bool Upload(string fileName, string uploadUrl, ref string _error_s)
        {
            Stream l_Ftpstream_O = null;
            FileStream l_fileStream_O = null;
            FtpWebResponse Response = null;
            try
            {
                var ftpRequest = (FtpWebRequest)WebRequest.Create(uploadUrl);
                ftpRequest.Method = WebRequestMethods.Ftp.UploadFile;
                // A null proxy makes the request connect directly rather than through the system
                // default proxy.
                ftpRequest.Proxy = null;

                // The request stream is opened before the local file, so a missing file is found
                // only after the server is contacted; FileNotFoundException is an IOException and
                // ends up in _error_s.
                l_Ftpstream_O = ftpRequest.GetRequestStream();
                // Opens with read/write access and no sharing, so a file held open by another
                // process fails here with an IOException.
                l_fileStream_O = File.Open(fileName, FileMode.Open);
                int Length = 1024;
                byte[] buffer = new byte[Length];

                while (true)
                {
                    int bytesRead = l_fileStream_O.Read(buffer, 0, buffer.Length);
                    if (bytesRead == 0) break;
                    l_Ftpstream_O.Write(buffer, 0, bytesRead);
                }
                // The data stream must be closed before GetResponse, which then waits for the
                // server's final reply; an error reported at that point arrives as a WebException.
                l_Ftpstream_O.Close();
                Response = (FtpWebResponse)ftpRequest.GetResponse();
                _error_s = "";
            }
            catch (UriFormatException ex) { _error_s = ex.Message; }
            catch (IOException ioe) { _error_s = ioe.Message; }
            catch (WebException er) { _error_s = er.Message; }
            finally
            {
                // Each resource is closed only if it was created before a failure; Response stays
                // null when GetResponse was never reached.
                if (Response != null) Response.Close();
                if (l_fileStream_O != null) l_fileStream_O.Close();
                if (l_Ftpstream_O != null) l_Ftpstream_O.Close();
            }

            return (_error_s == "");
        }
        /// <summary>
        /// Creates one directory at the given URL with a single MKD request; a refusal from the
        /// server comes back as a WebException, whose message lands in _pError_c.
        /// </summary>
        public static bool MakeDir(string _pUrl_c, ref string _pError_c)
        {
            FtpWebResponse response = null;
            try
            {
                System.Net.FtpWebRequest request = (System.Net.FtpWebRequest)WebRequest.Create(_pUrl_c);
                request.Method = WebRequestMethods.Ftp.MakeDirectory;
                request.KeepAlive = false;
                request.Proxy = null;

                response = (FtpWebResponse)request.GetResponse();
                _pError_c = "";
            }
            catch (UriFormatException ex) { _pError_c = ex.Message; }
            catch (IOException ioe) { _pError_c = ioe.Message; }
            catch (WebException er) { _pError_c = er.Message; }
            finally { if (response != null) response.Close(); }
            return (_pError_c == "");
        }

        /// <summary>
        /// Reads the detailed directory listing line by line into a new list. Each entry is the
        /// server's raw text line, so its column layout depends on the server. The list is replaced
        /// only after a response arrives, so on failure the caller's list is left as it was. Only
        /// URI and web errors are caught; an IOException while reading propagates after the reader
        /// is closed.
        /// </summary>
        public static bool List(string listUrl, ref List<string> _DirectoryDetails_O, ref string _Error)
        {
            StreamReader l_Reader_O = null;
            try
            {
                var request = (FtpWebRequest)WebRequest.Create(listUrl);
                request.Method = WebRequestMethods.Ftp.ListDirectoryDetails;
                request.KeepAlive = false;
                l_Reader_O = new StreamReader(((FtpWebResponse)request.GetResponse()).GetResponseStream());
                _DirectoryDetails_O = new List<string>();
                while (true)
                {
                    string name = l_Reader_O.ReadLine();
                    if (name == null) break;

                    _DirectoryDetails_O.Add(name);
                }
                _Error = "";
            }
            catch (UriFormatException ex) { _Error = ex.Message; }
            catch (WebException er) { _Error = er.Message; }
            finally { if (l_Reader_O != null) l_Reader_O.Close(); }
            return (_Error == "");
        }

        /// <summary>
        /// Removes a file with DELE when _DeleteFile_B is true, otherwise a directory with RMD, in
        /// one request. The flag comes after the ref error argument.
        /// </summary>
        public static bool Delete(string _pUrl_c, ref string _pError_c, bool _DeleteFile_B)
        {
            System.Net.FtpWebResponse response = null;
            try
            {
                System.Net.FtpWebRequest request = (System.Net.FtpWebRequest)WebRequest.Create(_pUrl_c);
                request.Method = _DeleteFile_B ? WebRequestMethods.Ftp.DeleteFile : WebRequestMethods.Ftp.RemoveDirectory;
                request.KeepAlive = false; request.Proxy = null;
                response = (FtpWebResponse)request.GetResponse();
                _pError_c = "";
            }
            catch (UriFormatException ex) { _pError_c = ex.Message; }
            catch (IOException ioe) { _pError_c = ioe.Message; }
            catch (WebException er) { _pError_c = er.Message; }
            finally { if (response != null) response.Close(); }
            return (_pError_c == "");
        }
    }
}

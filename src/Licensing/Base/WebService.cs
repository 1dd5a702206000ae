/*
 * Talks to the licensing server through one static WebClient and returns raw bytes, text, server
 * time or downloaded license files. RequestData is the single path for every request. It refuses
 * to run once ServerAvailable has gone false, marks isWorking for the duration of the call, and
 * passes the reply through CheckForFile. CheckForFile spots an attachment reply, records its file
 * name and replaces the body with the result of Bytes.FromHexBinary. Download and activation
 * methods write those bytes to disk and hand the file to License.ParseLicense. Server time is
 * fetched once and afterwards extrapolated from the tick counter.
 */
using FennoRel.Generic;
using Licensing.Objects;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace Licensing.Base
{
    internal class WebService
    {
        internal enum RequestMethod { GET, POST }
        private readonly static String LicenseServer = "http://licensing.vendor.example/";
        readonly static WebClient web = new WebClient();
        /// <summary>
        /// ServerAvailable starts true and in this class is only ever set to false, by a failed
        /// request. After that, every RequestData call returns null without touching the network.
        /// </summary>
        internal static bool isWorking = false, ServerAvailable = true;
        internal string LastDownloadFileName;
        internal bool isFile { get { return LastDownloadFileName != String.Empty; } }
        internal static DateTime LastServerTime; internal static ulong ServerInitializationTicks;
        internal static bool ServerTimeAccessed, ServerTimeInitialized = false;

        public WebService()
        {
            web.Headers.Add("Content-type", "application/x-www-form-urlencoded");
        }
        private void CheckForFile(ref byte[] resp)
        {
            // detect header
            byte[] header = Encoding.ASCII.GetBytes("Content-Disposition: attachment; filename=\"");
            // The reply must begin with exactly these header bytes. Otherwise resp is left
            // untouched and LastDownloadFileName keeps the empty value RequestData set.
            if (resp.Take(header.Length).SequenceEqual(header))
            {
                // extract filename
                int init = header.Length;
                // The file name runs from the end of the header up to the next byte 34. If there
                // is none, the reply is left as it is.
                int index = Array.IndexOf<byte>(resp, 34, init);
                if (index == -1) return;
                byte[] fname = new byte[index - init];
                Buffer.BlockCopy(resp, init, fname, 0, index - init);
                LastDownloadFileName = Encoding.ASCII.GetString(fname);
                // Skips the terminating byte so the content starts right after it.
                index++;
                byte[] content = new byte[resp.Length - index];
                Buffer.BlockCopy(resp, index, content, 0, content.Length);
                resp = Bytes.FromHexBinary(Encoding.ASCII.GetString(content));
            }
        }
        internal byte[] RequestData(String WebCommand, HttpParams Params, RequestMethod Method)
        {
            // Any exception, including the one thrown on purpose for an unavailable server,
            // returns null and marks the server unavailable. isWorking is cleared in finally on
            // every path.
            try
            {
                if (!ServerAvailable)
                    throw new Exception("No internet connection");
                LastDownloadFileName = ""; isWorking = true;
                // With no parameters the request is a plain download and Method is ignored.
                // Otherwise the values are sent using Method's name as the HTTP verb.
                byte[] resp = Params == null ? web.DownloadData(LicenseServer + WebCommand) :
                    web.UploadValues(LicenseServer + WebCommand, Method.ToString(), Params);
                CheckForFile(ref resp);
                return resp;
            }
            catch { ServerAvailable = false; return null; }
            finally { isWorking = false; }
        }
        internal String RequestString(String WebCommand, HttpParams Params, RequestMethod Method)
        {
            byte[] resp = RequestData(WebCommand, Params, Method);
            if (resp != null)
                return Encoding.ASCII.GetString(resp);
            else return null;
        }

        internal DateTime GetServerTime()
        {
            if (ServerTimeInitialized)
                return DateTime.FromOADate(LastServerTime.ToOADate() + (ulong)(Environment.TickCount - (long)ServerInitializationTicks) / (1000.0 * 60 * 60 * 24));
            String result = RequestString("gettime.php", null, RequestMethod.POST);
            // On a failed or unparsable reply the local clock is used and ServerTimeAccessed stays
            // false. The time is still marked initialized, so the server is not asked again.
            if (result == null) LastServerTime = DateTime.Now;
            else
            {
                ulong timestamp;
                if (ulong.TryParse(result, out timestamp))
                {
                    LastServerTime = DateUtility.FromUnixTimestamp(timestamp);
                    ServerTimeAccessed = true;
                }
                else LastServerTime = DateTime.Now;
            }
            ServerInitializationTicks = unchecked((ulong)Environment.TickCount);
            ServerTimeInitialized = true;
            return LastServerTime;
        }
        internal void LoadServerNotifications()
        {
        }
        internal License DownloadLicenseByID(String LicenseID)
        {
            byte[] resp = RequestData("?license=" + LicenseID, null, RequestMethod.POST);
            LastDownloadFileName = (LastDownloadFileName ?? "").Trim();
            if (LastDownloadFileName.Length == 0) return null;
            // Path.GetFileName drops any directory part of the name the server supplied, so the
            // file is written directly into the licenses folder.
            String path = Path.Combine(FennoRel.Helpers.PathHelper.LicensesPath, Path.GetFileName(LastDownloadFileName));
            File.WriteAllBytes(path, resp);
            return License.ParseLicense(path);
        }
        internal bool DownloadActiveLicenses()
        {
            return false;
        }
        internal License DownloadLicenseByActivationID(String ActivationID)
        {
            return null;
        }
        internal License DownloadTrial()
        {
            return (null);
        }
        internal bool DownloadUpgrades()
        {
            return false;
        }
        internal bool TestConnection()
        {
            return false;
        }
        internal void SendBehaviour()
        {
        }
        internal License GetActivation(License lic)
        {
            // The first 1088 bytes of the license file go to the server along with the local
            // identification. A reply shorter than 1024 bytes is rejected; otherwise it overwrites
            // the file from offset 1088 and the file is parsed again. This needs a license that
            // came from a file, since LicenseFileName is opened directly.
            byte[] data = new byte[1088];
            using (FileStream fs = new FileStream(lic.LicenseFileName, FileMode.Open)) fs.Read(data, 0, data.Length);
            HttpParams Params = new HttpParams { { "localdata", LicensingSystem.BuildIdentification(lic) }, { "licensedata", data } };
            byte[] response = RequestData("?activation", Params, RequestMethod.POST);
            if (response == null) return null;
            if (response.Length < 1024) return null;
            using (FileStream fs = new FileStream(lic.LicenseFileName, FileMode.Open)) { fs.Seek(1088, SeekOrigin.Begin); fs.Write(response, 0, response.Length); }
            return License.ParseLicense(lic.LicenseFileName);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

using Product.Resources;

using Utility;

namespace Product
{
    /// <summary>
    /// The analyzer's client of the Meter Site Manager server, over HTTP. Every call returns
    /// without throwing: ResponseCode holds the status of the last answer (0 when none came) and
    /// MyException what went wrong, and HttpStatusCode.GetErrorString turns both into text.
    /// </summary>
    /// <remarks>
    /// A connected instance sends the analyzer's serial number, authorization token, company,
    /// model and version as headers of every request, to paths under the web host address that
    /// Configuration.GetWebHostString gives.
    /// </remarks>
    public class HttpProtocol
    {
        //============================================================================
        #region Constants
        //============================================================================

        /// <summary>
        /// What TestConnection returns when the host answered 200.
        /// </summary>
        public const string HTTP_SUCCESS = "Success";

        /// <summary>
        /// Path of the site data: downloaded with "/?siteId=..." behind it, uploaded to as is.
        /// </summary>
        public const string UPLOAD_DOWNLOAD_PATH = "/SiteData";

        /// <summary>
        /// Table and columns of the work queue list that GetSitesInWorkQueue returns.
        /// </summary>
        public const string WORK_QUEUE_SITES = "Sites";
        public const string WORK_QUEUE_SITE_ID = "SiteId";
        public const string WORK_QUEUE_SITE_NAME = "SiteName";

        private const string AUTHENTICATE_PATH = "/Authenticate";
        private const string HELLO_PATH = "/Hello";
        private const string USER_PREFERENCES_PATH = "/UserPreferences";
        private const string WORK_QUEUE_PATH = "/WorkQueue";

        private const string HEADER_SERIAL_NUMBER = "X-Analyzer-Serial";
        private const string HEADER_AUTH_TOKEN = "X-Analyzer-Token";
        private const string HEADER_COMPANY = "X-Analyzer-Company";
        private const string HEADER_MODEL = "X-Analyzer-Model";
        private const string HEADER_VERSION = "X-Analyzer-Version";

        private const int TIMEOUT_MS = 30000;

        #endregion

        //============================================================================
        #region Fields
        //============================================================================

        private string m_baseUrl;
        private Dictionary<string, string> m_headers = new Dictionary<string, string>();
        private bool m_authenticated;
        private int m_responseCode;
        private Exception m_exception;

        #endregion

        //============================================================================
        #region Construction
        //============================================================================

        private HttpProtocol(string baseUrl)
        {
            m_baseUrl = (baseUrl ?? string.Empty).TrimEnd('/');
        }

        /// <summary>
        /// A plain client of any address, for TestConnection(false).
        /// </summary>
        public static HttpProtocol CreateHttpProtocol(string url)
        {
            return new HttpProtocol(url);
        }

        /// <summary>
        /// A client of the Meter Site Manager at webHost, which has already asked the server to
        /// authenticate the analyzer: IsAuthenticated and ResponseCode tell the outcome.
        /// </summary>
        public static HttpProtocol CreateHttpProtocol(string serialNumber, byte[] authToken, int authTokenLength,
            string webHost, string companyName, string modelNumber, string version)
        {
            HttpProtocol protocol = new HttpProtocol(webHost);
            int length = Math.Max(0, Math.Min(authTokenLength, (authToken == null) ? 0 : authToken.Length));
            protocol.m_headers[HEADER_SERIAL_NUMBER] = serialNumber ?? string.Empty;
            protocol.m_headers[HEADER_AUTH_TOKEN] = (length == 0) ? string.Empty : Convert.ToBase64String(authToken, 0, length);
            protocol.m_headers[HEADER_COMPANY] = companyName ?? string.Empty;
            protocol.m_headers[HEADER_MODEL] = modelNumber ?? string.Empty;
            protocol.m_headers[HEADER_VERSION] = version ?? string.Empty;

            protocol.Request("GET", AUTHENTICATE_PATH, null);
            protocol.m_authenticated = (protocol.m_responseCode == 200);
            return protocol;
        }

        #endregion

        //============================================================================
        #region Public Properties
        //============================================================================

        /// <summary>
        /// HTTP status of the last answer; 0 when the host gave none.
        /// </summary>
        public int ResponseCode
        {
            get { return m_responseCode; }
        }

        /// <summary>
        /// What went wrong in the last call, or null.
        /// </summary>
        public Exception MyException
        {
            get { return m_exception; }
        }

        public bool IsAuthenticated
        {
            get { return m_authenticated; }
        }

        #endregion

        //============================================================================
        #region Public Methods
        //============================================================================

        /// <summary>
        /// Asks the host for an answer. Without meterSiteManager any HTTP answer of the address
        /// shows the connection works; with it, the server's greeting must answer 200. Returns
        /// HTTP_SUCCESS then, else null.
        /// </summary>
        public string TestConnection(bool meterSiteManager)
        {
            Request("GET", meterSiteManager ? HELLO_PATH : string.Empty, null);
            bool answered = meterSiteManager ? (m_responseCode == 200) : (m_responseCode != 0);
            return answered ? HTTP_SUCCESS : null;
        }

        /// <summary>
        /// Gets the user preferences the server keeps for this analyzer (a configuration file of
        /// key and value pairs) and writes them over the same keys of the configuration file;
        /// the caller reads the file again.
        /// </summary>
        public void DownloadUserPreferences()
        {
            string xml = Request("GET", USER_PREFERENCES_PATH, null);
            if (xml == null || m_responseCode != 200)
            {
                return;
            }

            string tempFile = Path.GetTempFileName();
            try
            {
                File.WriteAllText(tempFile, xml, Encoding.UTF8);
                Dictionary<string, string> settings = ConfigurationSettings.Read(Configuration.CONFIG_FILE);
                foreach (KeyValuePair<string, string> pair in ConfigurationSettings.Read(tempFile))
                {
                    settings[pair.Key] = pair.Value;
                }
                ConfigurationSettings.Write(Configuration.CONFIG_FILE, settings);
            }
            catch (Exception ex)
            {
                m_exception = ex;
            }
            finally
            {
                File.Delete(tempFile);
            }
        }

        /// <summary>
        /// The sites waiting in the work queue (table WORK_QUEUE_SITES), or null when the server
        /// fails or lists none.
        /// </summary>
        public DataSet GetSitesInWorkQueue()
        {
            string xml = Request("GET", WORK_QUEUE_PATH, null);
            if (xml == null || m_responseCode != 200)
            {
                return null;
            }

            try
            {
                DataSet ds = ReadDataSet(xml);
                DataTable sites = ds.Tables[WORK_QUEUE_SITES];
                if (sites == null || sites.Rows.Count == 0)
                {
                    return null;
                }
                return ds;
            }
            catch (Exception ex)
            {
                m_exception = ex;
                return null;
            }
        }

        /// <summary>
        /// The site and test data XML at pathAndQuery (UPLOAD_DOWNLOAD_PATH and the site ids), or
        /// null on failure.
        /// </summary>
        public string DownloadFullWorkQueue(string pathAndQuery)
        {
            string xml = Request("GET", pathAndQuery, null);
            return (m_responseCode == 200) ? xml : null;
        }

        /// <summary>
        /// Sends the whole content of dataStream (the XML dump of sites and tests) to the server.
        /// Returns the server's answer, or null when the upload failed.
        /// </summary>
        public string WriteOutTestData(MemoryStream dataStream)
        {
            string answer = Request("POST", UPLOAD_DOWNLOAD_PATH, dataStream.ToArray());
            return (m_responseCode == 200) ? answer : null;
        }

        #endregion

        //============================================================================
        #region Private Methods
        //============================================================================

        /// <summary>
        /// One request; returns the body of the answer (also of an error answer), or null when
        /// none came.
        /// </summary>
        private string Request(string method, string pathAndQuery, byte[] body)
        {
            m_responseCode = 0;
            m_exception = null;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(m_baseUrl + pathAndQuery);
                request.Method = method;
                request.Timeout = TIMEOUT_MS;
                request.KeepAlive = false;
                // The server is reached directly on the network, never through a proxy.
                request.Proxy = null;
                foreach (KeyValuePair<string, string> header in m_headers)
                {
                    request.Headers[header.Key] = header.Value;
                }
                if (body != null)
                {
                    request.ContentType = "text/xml; charset=utf-8";
                    request.ContentLength = body.Length;
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(body, 0, body.Length);
                    }
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    m_responseCode = (int)response.StatusCode;
                    return ReadBody(response);
                }
            }
            catch (WebException ex)
            {
                m_exception = ex;
                HttpWebResponse response = ex.Response as HttpWebResponse;
                if (response != null)
                {
                    using (response)
                    {
                        m_responseCode = (int)response.StatusCode;
                        return ReadBody(response);
                    }
                }
            }
            catch (Exception ex)
            {
                m_exception = ex;
            }
            return null;
        }

        private static string ReadBody(HttpWebResponse response)
        {
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        private static DataSet ReadDataSet(string xml)
        {
            DataSet ds = new DataSet();
            XmlDocument document = new XmlDocument();
            // No resolver: the answer's XML fetches no external entities.
            document.XmlResolver = null;
            document.LoadXml(xml);
            using (XmlNodeReader reader = new XmlNodeReader(document))
            {
                ds.ReadXml(reader, XmlReadMode.InferSchema);
            }
            return ds;
        }

        #endregion
    }

    /// <summary>
    /// Text for the outcome of an HttpProtocol call, to show to the user.
    /// </summary>
    public static class HttpStatusCode
    {
        /// <summary>
        /// The meaning of the server's status code; without one, the exception's message.
        /// </summary>
        public static string GetErrorString(int responseCode, Exception exception, string serialNumber)
        {
            switch (responseCode)
            {
                case 400:
                    return Strings.BadRequest;
                case 401:
                case 403:
                    // The server does not know this analyzer (or its token).
                    return Strings.NoUser + ": " + Strings.SerialNo + " " + serialNumber;
                case 404:
                    return Strings.NotFound;
                case 500:
                    return Strings.QueryFailed;
            }
            if (exception != null)
            {
                return exception.Message;
            }
            return Strings.BadMessage;
        }
    }
}

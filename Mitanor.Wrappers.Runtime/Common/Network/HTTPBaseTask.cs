using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Base of the HTTP tasks (form frmHTTPBase and its subclasses). It reads the request settings
    /// the form stores (HttpUrl, HttpTimeout in milliseconds with -1 for none, HttpUseAutoRedirecton,
    /// the proxy, HttpUseSSL None/SSL/Auto, the client certificate, basic authentication,
    /// User-Agent, Referer, the cookies to send as "name=value; ..." and the request parameters
    /// table), sends the request, and writes back the response: HttpStatusCode, ConnectionStatus,
    /// TimeToConnect (ms), the header values (LastModified, ContentType, Expires, Charset,
    /// ContentEncoding, ContentLength, HttpResponseHeaders), HttpRedirected, HttpLocation and
    /// CumulatedCookies (the cookies sent and received). A response with an error status (4xx, 5xx)
    /// is written back too, and then ends the run in Error.
    /// </summary>
    public abstract class HTTPBaseTask : FileBaseTask
    {
        protected const string COLUMN_NAME_PARAMETER_NAME = "ParameterName";
        protected const string COLUMN_NAME_PARAMETER_VALUE = "ParameterValue";
        protected const string COLUMN_NAME_PARAMETER_TYPE = "ParameterType";

        /// <summary>
        /// One request parameter of the parameters table, resolved.
        /// </summary>
        protected class RequestParameter
        {
            public string Name;
            public string Value;
            public HttpRequestParameterType Type;
        }

        protected string url;
        protected List<RequestParameter> parameters = new List<RequestParameter>();
        private int timeout;
        private bool autoRedirect;
        private string proxyHost;
        private int proxyPort;
        private bool proxySecured;
        private string proxyLogin;
        private string proxyPassword;
        private string useSSL;
        private bool useCertificate;
        private string certificatePath;
        private bool secured;
        private string login;
        private string password;
        private string userAgent;
        private string referer;
        private string cookies;
        private CookieContainer cookieContainer;

        // Response file settings of the tasks that save the response body.
        private string savePath;
        private bool renameResponseFile;
        private string responseFileName;
        private bool canOverwrite;

        protected override void ReadProperties()
        {
            this.url = this.Resolve("HttpUrl").Trim();
            if (this.url.Length == 0)
                this.AddError(string.Format("{0} '{1}' {2}", resMgr.GetRessource("Wrappers.Messages.Parameter"),
                    "HttpUrl", resMgr.GetRessource("Wrappers.Messages.IsMissing")));
            this.timeout = this.ReadNumber("HttpTimeout", -1);
            this.autoRedirect = this.ReadBoolean("HttpUseAutoRedirecton");

            this.proxyHost = this.Resolve("ProxyServerHost").Trim();
            this.proxyPort = this.ReadNumber("ProxyServerPort", 8080);
            this.proxySecured = this.ReadBoolean("ProxySecured");
            this.proxyLogin = this.Resolve("ProxyLogin");
            this.proxyPassword = this.ResolveSecret("ProxyPassword");

            // Stored as a quoted label, or empty until the form is first saved (taken as Auto).
            this.useSSL = FormulaConvertor.UnQuoteValue(this.Raw("HttpUseSSL").Trim());
            this.useCertificate = this.ReadBoolean("HttpUseCertificate");
            this.certificatePath = this.Resolve("HttpPathCertificate");
            this.secured = this.ReadBoolean("HttpSecured");
            this.login = this.Resolve("HttpLogin");
            this.password = this.ResolveSecret("HttpPassword");
            this.userAgent = this.Resolve("HttpUserAgent");
            this.referer = this.Resolve("HttpReferer");
            this.cookies = this.Resolve("HttpCookies");

            this.parameters.Clear();
            Table table = this.ReadTable("HttpRequestParametersTableId");
            if (table != null)
            {
                bool typed = table.Columns[COLUMN_NAME_PARAMETER_TYPE] != null;
                foreach (Row row in table.Rows)
                {
                    RequestParameter parameter = new RequestParameter();
                    parameter.Name = this.ResolveCell(row.GetCellValue(COLUMN_NAME_PARAMETER_NAME));
                    parameter.Value = this.ResolveCell(row.GetCellValue(COLUMN_NAME_PARAMETER_VALUE));
                    parameter.Type = HttpRequestParameterType.POST_FIELD;
                    if (typed && row.GetCellValue(COLUMN_NAME_PARAMETER_TYPE).Length > 0)
                        parameter.Type = (HttpRequestParameterType)Enum.Parse(typeof(HttpRequestParameterType), row.GetCellValue(COLUMN_NAME_PARAMETER_TYPE));
                    this.parameters.Add(parameter);
                }
            }
        }

        /// <summary>
        /// A password property resolved without writing its value to the debug log.
        /// </summary>
        private string ResolveSecret(string propertyName)
        {
            string value = this.ResolveProperty(propertyName, false);
            if (FormulaComputor.LastError != null && this.Properties[propertyName] != null)
                this.AddError(string.Format("{0}: {1}", propertyName, FormulaComputor.LastError.GetErrorMessage()));
            return value;
        }

        private string ResolveCell(string formula)
        {
            string value = FormulaComputor.Resolve(formula, this.scenario);
            if (formula.Length > 0 && FormulaComputor.LastError != null)
                this.AddError(string.Format("{0}: {1}", formula, FormulaComputor.LastError.GetErrorMessage()));
            return value;
        }

        private int ReadNumber(string propertyName, int defaultValue)
        {
            string value = this.Resolve(propertyName).Trim();
            int result = defaultValue;
            if (value.Length > 0 && !Int32.TryParse(value, out result))
                this.AddError(string.Format("{0}: '{1}' is not a number", propertyName, value));
            return result;
        }

        /// <summary>
        /// Reads the response file settings: SavePath, RenameResponseFile with ResponseFileName,
        /// CanOverwrite.
        /// </summary>
        protected void ReadResponseFileProperties()
        {
            this.savePath = this.Resolve("SavePath");
            this.renameResponseFile = this.ReadBoolean("RenameResponseFile");
            this.responseFileName = this.Resolve("ResponseFileName").Trim();
            this.canOverwrite = this.ReadBoolean("CanOverwrite");
        }

        /// <summary>
        /// The parameters as "name=value&amp;..." with both sides URL-encoded.
        /// </summary>
        protected string EncodeParameters()
        {
            StringBuilder text = new StringBuilder();
            foreach (RequestParameter parameter in this.parameters)
            {
                if (text.Length > 0)
                    text.Append('&');
                text.Append(Uri.EscapeDataString(parameter.Name)).Append('=').Append(Uri.EscapeDataString(parameter.Value));
            }
            return text.ToString();
        }

        /// <summary>
        /// The request for the URL (with the query appended when given), set up from the step's
        /// settings. SSL forces https, None forces http, Auto keeps the URL's scheme.
        /// </summary>
        protected HttpWebRequest CreateRequest(string method, string query)
        {
            UriBuilder address = new UriBuilder(this.url);
            if (this.useSSL == "SSL" || this.useSSL == "None")
            {
                bool defaultPort = address.Uri.IsDefaultPort;
                address.Scheme = this.useSSL == "SSL" ? Uri.UriSchemeHttps : Uri.UriSchemeHttp;
                if (defaultPort)
                    address.Port = -1;
            }
            if (!string.IsNullOrEmpty(query))
                address.Query = string.IsNullOrEmpty(address.Query) ? query : address.Query.Substring(1) + "&" + query;

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(address.Uri);
            request.Method = method;
            request.Timeout = this.timeout;
            request.ReadWriteTimeout = this.timeout;
            request.AllowAutoRedirect = this.autoRedirect;
            if (this.proxyHost.Length > 0)
            {
                WebProxy proxy = new WebProxy(this.proxyHost, this.proxyPort);
                if (this.proxySecured)
                    proxy.Credentials = new NetworkCredential(this.proxyLogin, this.proxyPassword);
                request.Proxy = proxy;
            }
            if (this.useCertificate)
                request.ClientCertificates.Add(X509Certificate.CreateFromCertFile(this.certificatePath));
            if (this.secured)
                request.Credentials = new NetworkCredential(this.login, this.password);
            if (this.userAgent.Length > 0)
                request.UserAgent = this.userAgent;
            if (this.referer.Length > 0)
                request.Referer = this.referer;

            this.cookieContainer = new CookieContainer();
            foreach (string cookie in this.cookies.Split(';'))
            {
                int equal = cookie.IndexOf('=');
                if (equal > 0)
                    this.cookieContainer.Add(address.Uri, new Cookie(cookie.Substring(0, equal).Trim(), cookie.Substring(equal + 1).Trim()));
            }
            request.CookieContainer = this.cookieContainer;
            return request;
        }

        /// <summary>
        /// Sends the request with the given body (none when null) and returns the response, after
        /// writing back its status, headers and the time it took. A failed request writes back what
        /// it got and throws.
        /// </summary>
        protected HttpWebResponse Send(HttpWebRequest request, string contentType, byte[] body)
        {
            Stopwatch watch = Stopwatch.StartNew();
            HttpWebResponse response = null;
            try
            {
                if (body != null)
                {
                    request.ContentType = contentType;
                    request.ContentLength = body.Length;
                    using (Stream stream = request.GetRequestStream())
                        stream.Write(body, 0, body.Length);
                }
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex)
            {
                this.SetOutput("TimeToConnect", watch.ElapsedMilliseconds.ToString());
                HttpWebResponse failed = ex.Response as HttpWebResponse;
                if (failed == null)
                {
                    this.SetOutput("ConnectionStatus", ex.Status.ToString());
                    throw;
                }
                this.WriteResponse(request, failed);
                failed.Close();
                throw new WebException(string.Format("{0} {1}", (int)failed.StatusCode, failed.StatusDescription), ex);
            }
            this.SetOutput("TimeToConnect", watch.ElapsedMilliseconds.ToString());
            this.WriteResponse(request, response);
            return response;
        }

        private void WriteResponse(HttpWebRequest request, HttpWebResponse response)
        {
            this.SetOutput("HttpStatusCode", ((int)response.StatusCode).ToString());
            this.SetOutput("ConnectionStatus", response.StatusDescription);
            this.SetOutput("LastModified", response.Headers[HttpResponseHeader.LastModified] ?? string.Empty);
            this.SetOutput("ContentType", response.ContentType ?? string.Empty);
            this.SetOutput("Expires", response.Headers[HttpResponseHeader.Expires] ?? string.Empty);
            this.SetOutput("Charset", response.CharacterSet ?? string.Empty);
            this.SetOutput("ContentEncoding", response.ContentEncoding ?? string.Empty);
            this.SetOutput("ContentLength", response.ContentLength.ToString());
            this.SetOutput("HttpResponseHeaders", response.Headers.ToString());
            bool redirected = response.ResponseUri != request.RequestUri;
            this.SetOutput("HttpRedirected", redirected.ToString().ToLower());
            string location = response.Headers[HttpResponseHeader.Location];
            this.SetOutput("HttpLocation", location ?? (redirected ? response.ResponseUri.AbsoluteUri : string.Empty));
            this.SetOutput("CumulatedCookies", this.cookieContainer.GetCookieHeader(response.ResponseUri));
        }

        /// <summary>
        /// Saves the response body in SavePath, under ResponseFileName when RenameResponseFile is
        /// set, otherwise under the last segment of the response's address (index.html for a
        /// folder). An existing file is replaced only with CanOverwrite. FileName and FilePath give
        /// the file written.
        /// </summary>
        protected void SaveResponse(HttpWebResponse response)
        {
            string name = this.renameResponseFile ? this.responseFileName : Path.GetFileName(Uri.UnescapeDataString(response.ResponseUri.AbsolutePath));
            if (name.Length == 0)
                name = "index.html";
            string path = Path.Combine(this.savePath, name);
            using (Stream body = response.GetResponseStream())
            using (FileStream file = new FileStream(path, this.canOverwrite ? FileMode.Create : FileMode.CreateNew, FileAccess.Write))
                body.CopyTo(file);
            this.SetOutput("FileName", name);
            this.SetOutput("FilePath", Path.GetFullPath(path));
        }
    }
}

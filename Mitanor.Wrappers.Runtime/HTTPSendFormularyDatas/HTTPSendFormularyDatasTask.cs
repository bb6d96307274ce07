using System;
using System.IO;
using System.Net;
using System.Text;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Sends the request parameters to HttpUrl as a form (form frmHTTPSendFormularyDatas). With the
    /// POST method (HttpMethod) the fields are sent urlencoded, or as multipart/form-data when a row
    /// is a FILE_TO_POST, whose file (the row's value) is uploaded; with GET they are sent as the
    /// query string, and a FILE_TO_POST row is a parameter error. With RecordResponse the response
    /// body is saved in SavePath (see HTTPBaseTask.SaveResponse).
    /// </summary>
    public class HTTPSendFormularyDatasTask : HTTPBaseTask
    {
        public const string WRAPPER_ID = "6d95496e-5f3b-492e-b616-7971e90b52f1";

        private string method;
        private bool recordResponse;

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override void ReadProperties()
        {
            base.ReadProperties();
            // Stored quoted by the form ("POST" unquoted until it is first saved).
            this.method = FormulaConvertor.UnQuoteValue(this.Raw("HttpMethod").Trim()).ToUpper();
            this.recordResponse = this.ReadBoolean("RecordResponse");
            this.ReadResponseFileProperties();
            if (this.method == WebRequestMethods.Http.Get && this.HasFiles())
                this.AddError(string.Format("{0} '{1}': {2} needs the POST method", resMgr.GetRessource("Wrappers.Messages.Parameter"),
                    "IncompatibleMethodType", HttpRequestParameterType.FILE_TO_POST));
        }

        private bool HasFiles()
        {
            return this.parameters.Exists(delegate(RequestParameter parameter) { return parameter.Type == HttpRequestParameterType.FILE_TO_POST; });
        }

        protected override void Run()
        {
            HttpWebResponse response;
            if (this.method == WebRequestMethods.Http.Get)
                response = this.Send(this.CreateRequest(WebRequestMethods.Http.Get, this.EncodeParameters()), null, null);
            else if (this.HasFiles())
            {
                string boundary = "----MitanorFormBoundary" + Guid.NewGuid().ToString("N");
                response = this.Send(this.CreateRequest(WebRequestMethods.Http.Post, null),
                    "multipart/form-data; boundary=" + boundary, this.MultipartBody(boundary));
            }
            else
                response = this.Send(this.CreateRequest(WebRequestMethods.Http.Post, null),
                    "application/x-www-form-urlencoded", Encoding.UTF8.GetBytes(this.EncodeParameters()));
            using (response)
            {
                if (this.recordResponse)
                    this.SaveResponse(response);
            }
        }

        private byte[] MultipartBody(string boundary)
        {
            using (MemoryStream body = new MemoryStream())
            {
                foreach (RequestParameter parameter in this.parameters)
                {
                    StringBuilder head = new StringBuilder();
                    head.AppendFormat("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"", boundary, parameter.Name);
                    if (parameter.Type == HttpRequestParameterType.FILE_TO_POST)
                        head.AppendFormat("; filename=\"{0}\"\r\nContent-Type: application/octet-stream", Path.GetFileName(parameter.Value));
                    head.Append("\r\n\r\n");
                    Write(body, head.ToString());
                    byte[] content = parameter.Type == HttpRequestParameterType.FILE_TO_POST
                        ? File.ReadAllBytes(parameter.Value) : Encoding.UTF8.GetBytes(parameter.Value);
                    body.Write(content, 0, content.Length);
                    Write(body, "\r\n");
                }
                Write(body, string.Format("--{0}--\r\n", boundary));
                return body.ToArray();
            }
        }

        private static void Write(Stream stream, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}

using System;
using System.Net;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Downloads HttpUrl (form frmHTTPGetFile): a GET with the request parameters as its query
    /// string, whose body is saved in SavePath (see HTTPBaseTask.SaveResponse).
    /// </summary>
    public class HTTPGetFileTask : HTTPBaseTask
    {
        public const string WRAPPER_ID = "3aa25418-4517-4207-84e6-0913b9cade63";

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override void ReadProperties()
        {
            base.ReadProperties();
            this.ReadResponseFileProperties();
        }

        protected override void Run()
        {
            HttpWebRequest request = this.CreateRequest(WebRequestMethods.Http.Get, this.EncodeParameters());
            using (HttpWebResponse response = this.Send(request, null, null))
                this.SaveResponse(response);
        }
    }
}

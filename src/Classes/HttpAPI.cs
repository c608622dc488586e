using System.IO;
using System.Net;
using System.Web;

namespace Dorledex.Handel.InstallCenter.Classes
{
    public class HttpAPI
    {
        public string Url { get; set; }
        System.Text.StringBuilder postData = new System.Text.StringBuilder();

        /// <summary>
        /// Field names are appended unencoded; only values are URL-encoded. The caller must set
        /// LastField on the final field, else a trailing "&amp;" is sent.
        /// </summary>
        public void AppendPostData(string FieldName, string FieldValue, bool LastField)
        {
            if (LastField == false)
                postData.Append(FieldName + "=" + HttpUtility.UrlEncode(FieldValue) + "&");
            else
                postData.Append(FieldName + "=" + HttpUtility.UrlEncode(FieldValue));
        }

        /// <summary>
        /// Data accumulates across calls and is never cleared, so a second send repeats earlier
        /// fields. Failures while opening or writing the request propagate; only response errors
        /// become "REQUEST_ERROR".
        /// </summary>
        public string SendData()
        {
            string returnValue = "";
            WebRequest request = WebRequest.Create(Url);
            request.Method = "POST";
            byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(postData.ToString());
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = byteArray.Length;
            Stream dataStream = request.GetRequestStream();
            dataStream.Write(byteArray, 0, byteArray.Length);
            dataStream.Close();

            try
            {
                using (dataStream = request.GetResponse().GetResponseStream())
                {
                    returnValue = new StreamReader(dataStream).ReadToEnd();
                }
            }
            catch
            {
                // Callers cannot tell this marker from a server body with the same text.
                returnValue = "REQUEST_ERROR";
            }

            return returnValue;
        }
    }
}

using System.IO;
using System.Net;
using System.Text;

namespace quaravel.PublicLib
{
    /// <summary>
    /// HTTP请求
    /// </summary>
    public class HttpWinform
    {
        /// <summary>
        /// POST提交数据，数据和返回内容都按CharSet编码
        /// </summary>
        public string Post(string Url, string CharSet, string PostData)
        {
            Encoding enc = Encoding.GetEncoding(CharSet);
            byte[] data = enc.GetBytes(PostData ?? "");
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = data.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), enc))
            {
                return reader.ReadToEnd();
            }
        }
    }
}

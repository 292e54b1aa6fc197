using System;
using System.Net;

namespace Crosstales.Common.Util
{
    /// <summary>WebClient with additional properties.</summary>
    public class CTWebClient : WebClient
    {
        #region Constructor

        /// <summary>Instantiate the class.</summary>
        public CTWebClient()
                : this(5000)
        {
        }

        /// <summary>Instantiate the class.</summary>
        /// <param name="timeout">Timeout for the web requests in milliseconds.</param>
        /// <param name="connectionLimit">Sets the default value of the ConnectionLimit property for ServicePoint instances (optional, default: 20).</param>
        public CTWebClient(int timeout, int connectionLimit = 20)
        {
            Timeout = timeout;
            ConnectionLimit = connectionLimit;
        }

        #endregion


        #region Properties

        /// <summary>Timeout for the web requests in milliseconds.</summary>
        public int Timeout { get; set; }

        /// <summary>Sets the default value of the ConnectionLimit property for ServicePoint instances (default: 20).</summary>
        public int ConnectionLimit { get; set; }
        #endregion


        #region Overridden methods

        public WebRequest CTGetWebRequest(string uri)
        {
            return GetWebRequest(new Uri(uri));
        }
#if !UNITY_WEBGL || UNITY_EDITOR
        protected override WebRequest GetWebRequest(Uri uri)
        {
            WebRequest request = base.GetWebRequest(uri);

            if (request.GetType() == typeof(HttpWebRequest))
            {
                HttpWebRequest httpRequest = (HttpWebRequest)base.GetWebRequest(uri);

                if (httpRequest != null)
                {
                    httpRequest.ServicePoint.ConnectionLimit = ConnectionLimit;
                    httpRequest.Timeout = Timeout;
                    return httpRequest;
                }
            }

            return request;
        }

#endif

        #endregion
    }
}

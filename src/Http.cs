/*
 * Downloads over HTTP either to a string or to a file, with one cookie store and an optional proxy
 * per instance. DownloadFile first raises OnFileSize with the response length, then raises
 * OnReceive after each chunk written, so subscribers can show progress. Both events use lock-free
 * add and remove so handlers may subscribe from any thread. Every request is built by GetRequest,
 * which sets browser-like headers, the shared cookie container and the proxy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace Common
{
    delegate void HttpReceiveDelegate(long current, long total);
    delegate void LongDelegate(long value);

    /// <summary>
    /// Thrown when the URL does not produce an HTTP request, such as a URL with a non-HTTP scheme.
    /// </summary>
    class HttpRequestFailException : ApplicationException
    {
        public HttpRequestFailException(string error)
            : base(error)
        {
        }
    }
    class Http
    {
        private HttpReceiveDelegate m_receive;
        public event HttpReceiveDelegate OnReceive
        {
            add
            {
                // Compare-and-swap loop: builds a combined delegate from the snapshot and retries
                // if another thread replaced the field meanwhile, so no concurrent subscription is
                // lost.
                HttpReceiveDelegate oldEvent;
                HttpReceiveDelegate currentEvent = this.m_receive;
                do
                {
                    oldEvent = currentEvent;
                    HttpReceiveDelegate newEvent = (HttpReceiveDelegate)Delegate.Combine(oldEvent, value);
                    currentEvent = System.Threading.Interlocked.CompareExchange<HttpReceiveDelegate>(ref this.m_receive, newEvent, oldEvent);
                }
                while (currentEvent != oldEvent);
            }
            remove
            {
                // Same retry loop as add, using Delegate.Remove; removing a handler that is not
                // subscribed leaves the list unchanged.
                HttpReceiveDelegate oldEvent;
                HttpReceiveDelegate currentEvent = this.m_receive;
                do
                {
                    oldEvent = currentEvent;
                    HttpReceiveDelegate newEvent = (HttpReceiveDelegate)Delegate.Remove(oldEvent, value);
                    currentEvent = System.Threading.Interlocked.CompareExchange<HttpReceiveDelegate>(ref this.m_receive, newEvent, oldEvent);
                }
                while (currentEvent != oldEvent);
            }
        }


        private LongDelegate m_fileSizeEvent;
        public event LongDelegate OnFileSize
        {
            add
            {
                // Identical lock-free pattern to OnReceive, applied to the file-size event.
                LongDelegate oldEvent;
                LongDelegate currentEvent = this.m_fileSizeEvent;
                do
                {
                    oldEvent = currentEvent;
                    LongDelegate newEvent = (LongDelegate)Delegate.Combine(oldEvent, value);
                    currentEvent = System.Threading.Interlocked.CompareExchange<LongDelegate>(ref this.m_fileSizeEvent, newEvent, oldEvent);
                }
                while (currentEvent != oldEvent);
            }
            remove
            {
                LongDelegate oldEvent;
                LongDelegate currentEvent = this.m_fileSizeEvent;
                do
                {
                    oldEvent = currentEvent;
                    LongDelegate newEvent = (LongDelegate)Delegate.Remove(oldEvent, value);
                    currentEvent = System.Threading.Interlocked.CompareExchange<LongDelegate>(ref this.m_fileSizeEvent, newEvent, oldEvent);
                }
                while (currentEvent != oldEvent);
            }
        }

        private WebProxy m_httpProxy ;
        public WebProxy HttpProxy
        {
            get { return m_httpProxy; }
            set
            {
                // Applies to requests created after this point; a null value is passed through,
                // which makes requests connect without any proxy, including the system default.
                m_httpProxy = value;
            }
        }

        public Http()
        {
        }

        /// <summary>
        /// Shared by every request from this instance, so cookies set by one response are sent on
        /// later requests.
        /// </summary>
        CookieContainer cookieContainer = new CookieContainer();
        public string DownloadString(string url)
        {
            string result = string.Empty;

            HttpWebRequest httpWebRequest = GetRequest(url);
            WebResponse response = httpWebRequest.GetResponse();
            Stream readStream = response.GetResponseStream();
            StreamReader readStreamReader = new StreamReader(readStream);
            // Reads the whole body, decoding as UTF-8 unless the body starts with a byte order
            // mark.
            result = readStreamReader.ReadToEnd();
            response.Close();

            return result;
        }

        public void DownloadFile(string url, string filename)
        {
            HttpWebRequest httpWebRequest = GetRequest(url);
            WebResponse httpWebResponse = httpWebRequest.GetResponse();
            Stream readStream = httpWebResponse.GetResponseStream();
            // ContentLength is -1 when the server sends no length, so handlers of both events must
            // allow a total of -1.
            long fileSize = httpWebResponse.ContentLength;

            FireOnFileSize(fileSize);

            try
            {
                // FileMode.Create overwrites any existing file at this path.
                using (FileStream writeFileStream = File.Open(filename, FileMode.Create)) 
                {
                    BinaryWriter writeBinaryWriter = new BinaryWriter(writeFileStream);
                    byte[] buffer = new byte[1024];
                    int size = 0;
                    long currentSize = 0;
                    while ((size = readStream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        writeBinaryWriter.Write(buffer, 0, size);

                        currentSize += size;
                        // current is the running total written, e.g. reads of 1024, 1024 and 952
                        // bytes report 1024, 2048 and 3000.
                        FireReceive(currentSize, fileSize);
                    }
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                // Only a thread abort removes the partial file before rethrowing; other exceptions
                // leave it on disk.
                if (File.Exists(filename))
                {
                    SilentFile.Delete(filename);
                }
                throw;
            }
            finally
            {
                // Runs on every exit path so the response is closed even when writing fails.
                httpWebResponse.Close();
            }
            
        }

        private HttpWebRequest GetRequest(string url)
        {

            HttpWebRequest httpWebRequest = WebRequest.Create(url) as HttpWebRequest;

            // The cast yields null for schemes such as file, where WebRequest.Create returns
            // another request type.
            if (httpWebRequest == null)
            {
                throw new HttpRequestFailException(string.Format("Not be able to create http request based on url: {0}",url));
            }

            httpWebRequest.UserAgent = "User-Agent: Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; .NET CLR 1.1.4322; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729)";
            httpWebRequest.Accept = "image/gif, image/x-xbitmap, image/jpeg, image/pjpeg, application/x-shockwave-flash, application/x-ms-application, application/x-ms-xbap, application/vnd.ms-xpsdocument, application/xaml+xml, */*";
            httpWebRequest.Headers.Add("Accept-Language", "en-us");
            httpWebRequest.Headers.Add("UA-CPU", "x86");

            httpWebRequest.CookieContainer = cookieContainer;

            LoadProxy(httpWebRequest);

            return httpWebRequest;
        }

        private void LoadProxy(HttpWebRequest httpWebRequest)
        {
            httpWebRequest.Proxy = m_httpProxy;
        }

        private void FireReceive(long current, long total)
        {
            if (m_receive != null)
            {
                m_receive(current, total);
            }
        }
        private void FireOnFileSize(long value)
        {
            if (m_fileSizeEvent != null)
            {
                m_fileSizeEvent(value);
            }
        }
    }
}

/*
 * Fetches XML from web addresses or local files and parses it into XmlDocument objects.
 * GetXMLFromURL gets a UTF-8 reader from GetXmlStream, reads it to the end and parses the text.
 * GetXMLFromFile does the same from disk. Both parse methods swallow every exception and return
 * null instead, so callers test for null rather than catching anything. The static strings hold
 * addresses that derived classes can pass in.
 */
using System;
using System.Net;
using System.IO;
using System.Text;
using System.Xml;


namespace gpautils1
{
    public class GPAXMLServerUtility
    {
        protected static string URL_INTERNAL_FRAME_ANALYZER =
                "http://updates.example/services/gpa_version/122";
        protected static string URL_INTERNAL_PLATFORM_ANALYZER =
                "http://updates.example/services/gpa_version/123";
        protected static string URL_INTERNAL_MONITOR =
                "http://updates.example/services/gpa_version/124";
        protected static string URL_INTERNAL_MEDIA_PERFORMANCE =
                "http://updates.example/services/gpa_version/125";
        protected static string URL_EXTERNAL_FRAME_ANALYZER =
                "http://updates.example/services/gpa_version/126";
        protected static string URL_EXTERNAL_PLATFORM_ANALYZER =
                "http://updates.example/services/gpa_version/127";
        protected static string URL_EXTERNAL_MONITOR =
                "http://updates.example/services/gpa_version/128";
        protected static string URL_EXTERNAL_MEDIA_PERFORMANCE =
                "http://updates.example/services/gpa_version/129";
        protected static string URL_DRIVER_FILTER_LIST =
                "http://updates.example/services/gpa_driver_filterlist/driver_filterlist.xml";

        
        /// <summary>
        /// Returns null when the request fails or the response is not well-formed XML; if
        /// GetXmlStream returns null, ReadToEnd throws, the catch runs and null is returned.
        /// </summary>
        protected System.Xml.XmlDocument GetXMLFromURL(string in_url)
        {
            XmlDocument xmlDoc = null;

            StreamReader sr = null;
            try
            {

                sr = GetXmlStream(in_url);

                xmlDoc = new XmlDocument();
                // Clearing the resolver stops LoadXml from fetching any external DTD or entity the
                // text refers to.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(sr.ReadToEnd());
            }
            catch (Exception e)
            {
                e.ToString();
                // LoadXml can throw after the document object exists; resetting it here keeps a
                // half-built document from being returned.
                if (xmlDoc != null)
                {
                    xmlDoc = null;
                }
            }
            finally
            {
                // Assure that the reader is always closed before a return
                if (sr != null)
                    sr.Close();
            }

            return xmlDoc;
        }

        /// <summary>
        /// Returns null on any request failure, including the 5000 millisecond timeout; on success
        /// the caller owns the reader, and closing it closes the response stream.
        /// </summary>
        public StreamReader GetXmlStream(string url)
        {
            WebRequest request = WebRequest.Create(url);
            request.Timeout = 5000;
            request.Proxy = WebRequest.DefaultWebProxy;

            WebResponse response = null;
            StreamReader sr = null;

            try
            {
                response = request.GetResponse();
                Stream rs = response.GetResponseStream();
                // The body is decoded as UTF-8 whatever charset the server reports.
                Encoding enc = System.Text.Encoding.GetEncoding("utf-8");
                sr = new StreamReader(rs, enc);
            }
            catch (Exception)
            {
                if (response != null)
                {
                    response.Close();
                }
            }
            
            return sr;
        }

        /// <summary>
        /// Returns null if the file cannot be opened or its text is not well-formed XML; the
        /// finally block closes the reader on both paths.
        /// </summary>
        protected System.Xml.XmlDocument GetXMLFromFile(string in_filename)
        {
            XmlDocument xmlDoc = null;

            StreamReader sr = null;
            try
            {

                sr = File.OpenText(in_filename);
                xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(sr.ReadToEnd());
            }
            catch (Exception e)
            {
                e.ToString();
                if (xmlDoc != null)
                {
                    xmlDoc = null;
                }
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
            }

            return xmlDoc;
        }
    }    
}

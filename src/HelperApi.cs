/*
 * Wraps WebClient and HttpWebRequest calls that send a bearer token. Two GET overloads return the
 * raw response bytes: one takes a NameValueCollection, and the other takes any object, whose
 * non-null public properties GetQueryString turns into a query string. POST returns the response
 * body as text, and DELETE discards it. Each method catches WebException and throws a plain
 * Exception instead; the GET and POST ones also add the server's response body, when there is one,
 * so that the server-side error text is not lost.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Reflection;
using System.Web;

namespace Veldazo
{
    public class HelperApi
    {
        /// <summary>
        /// Reads the object's public properties through reflection, skips null values and joins the
        /// rest as name=value pairs with "&amp;". Names are written as they are and only values are
        /// URL-encoded, so new { id = 5, q = "a b" } yields the pairs id=5 and q=a+b. If every
        /// property is null the result is empty.
        /// </summary>
        private string GetQueryString(object obj)
        {
            string result = "";
            var properties = obj.GetType().GetProperties();
            foreach (var p in properties)
            {
                object value = p.GetValue(obj, null);
                if (value != null)
                {
                    if (!string.IsNullOrEmpty(result))
                        result += "&";

                    // DateTime values get a fixed ISO 8601 form with milliseconds and a Z suffix.
                    // Only Local kinds are shifted to UTC first, so an Unspecified value is
                    // written as its stored clock time with Z appended.
                    if (value.GetType() == typeof (DateTime))
                    {
                        DateTime dtValue = (DateTime) value;
                        if (dtValue.Kind == DateTimeKind.Local)
                            dtValue = dtValue.ToUniversalTime();
                        result += p.Name + "=" +
                                  HttpUtility.UrlEncode(dtValue.ToString(@"yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fff'Z'"));
                    }
                    else
                    {
                        result += p.Name + "=" + HttpUtility.UrlEncode(value.ToString());
                    }
                }
            }
            return result;
        }

        public byte[] OAuth2Get(string token, string url, NameValueCollection queryStringParameters = null)
        {
            byte[] result = null;

            using (var client = new WebClient())
            {
                try
                {
                    client.Headers.Add("Authorization", "Bearer " + token);
                    // Each pair is added to WebClient.QueryString, which WebClient appends to the
                    // URL when DownloadData runs. A null or empty collection leaves the URL
                    // unchanged.
                    if (queryStringParameters != null && queryStringParameters.Count > 0)
                    {
                        foreach (string k in queryStringParameters.AllKeys)
                        {
                            client.QueryString.Add(k, queryStringParameters[k]);
                        }
                    }
                    // Returns the response body as bytes; a non-success status surfaces as a
                    // WebException, which is caught below.
                    result = client.DownloadData(url);
                }
                catch (WebException webex)
                {
                    var detailedMessage = webex.ToString();
                    // When the server sent a response, its body is read and appended to the
                    // exception text after a CRLF, and the original WebException is kept as
                    // InnerException. Exceptions other than WebException pass through untouched.
                    if (webex.Response != null)
                    {
                        //this is a really good idea, as it gives a more detailed exception - otherwise just get 'remote server error' style messages
                        using (var stream = webex.Response.GetResponseStream())
                        {
                            if (stream != null)
                                using (var reader = new StreamReader(stream))
                                {
                                    string text = reader.ReadToEnd();
                                    detailedMessage += "\r\n" + text;
                                }
                        }
                    }
                    throw new Exception(detailedMessage, webex);
                }
            }
            return result;
        }

        public byte[] OAuth2Get(string token, string url, object parameters = null)
        {
            byte[] result = null;

            using (var client = new WebClient())
            {
                try
                {
                    client.Headers.Add("Authorization", "Bearer " + token);
                    if (parameters != null)
                    {
                        var queryPart = GetQueryString(parameters);
                        // The built query follows a "?", so an object whose properties are all
                        // null leaves url ending in a bare "?".
                        url = url + "?" + queryPart;
                    }

                    result = client.DownloadData(url);
                }
                catch (WebException webex)
                {
                    // Same error handling as the other GET: the exception text plus the response
                    // body, with the original kept as the inner exception.
                    var detailedMessage = webex.ToString();
                    if (webex.Response != null)
                    {
                        //this is a really good idea, as it gives a more detailed exception - otherwise just get 'remote server error' style messages
                        using (var stream = webex.Response.GetResponseStream())
                        {
                            if (stream != null)
                                using (var reader = new StreamReader(stream))
                                {
                                    string text = reader.ReadToEnd();
                                    detailedMessage += "\r\n" + text;
                                }
                        }
                    }
                    throw new Exception(detailedMessage, webex);
                }
            }
            return result;
        }

        public string OAuth2Post(string token, string url, string jsonObject)
        {
            string result = "";
            try
            {
                var request = (HttpWebRequest) WebRequest.Create(url);
                request.ContentType = "text/json";
                request.Method = "POST";
                // The Authorization header is added only when a token is given, so this method can
                // also post without one; the body is sent with content type text/json.
                if (!string.IsNullOrEmpty(token))
                    request.Headers.Add("Authorization", "Bearer " + token);

                // The request stream is always opened and closed, so an empty or null jsonObject
                // still sends a POST with an empty body. GetResponse is called only after the
                // writer is closed, which ends the request body.
                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    //Write the JSON 
                    if (!string.IsNullOrEmpty(jsonObject))
                    {
                        streamWriter.Write(jsonObject);
                    }
                    streamWriter.Flush();
                    streamWriter.Close();

                    var httpResponse = request.GetResponse();
                    using (var responseStream = httpResponse.GetResponseStream())
                    {
                        if (responseStream != null)
                            using (var streamReader = new StreamReader(responseStream))
                            {
                                // The whole response body is returned as a string, or "" when
                                // there is no response stream.
                                result = streamReader.ReadToEnd();
                            }
                    }
                }
            }
            catch (WebException webex)
            {
                // With a server response, the new exception carries the WebException message plus
                // the response body but no inner exception. Without a response, throw rethrows the
                // original WebException with its stack trace.
                if (webex.Response != null)
                {
                    using (var stream = webex.Response.GetResponseStream())
                    {
                        if (stream != null)
                            using (var reader = new StreamReader(stream))
                            {
                                string text = reader.ReadToEnd();
                                var newEx = new Exception(webex.Message + "\r\n" + text);
                                throw newEx;
                            }
                    }
                }
                throw;
            }
            return result;
        }

        public void OAuth2Delete(string token, string url, string jsonObject)
        {
            try
            {
                var request = (HttpWebRequest) WebRequest.Create(url);
                request.ContentType = "text/json";
                request.Method = "DELETE";
                // Unlike OAuth2Post, the bearer header is added even when token is empty.
                request.Headers.Add("Authorization", "Bearer " + token);
                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    //Write the JSON 
                    streamWriter.Write(jsonObject);
                    streamWriter.Flush();
                    streamWriter.Close();

                    // The response is closed straight away, so its body and status are ignored
                    // unless they raise a WebException.
                    request.GetResponse().Close();
                }
            }
            catch (WebException webex)
            {
                // Errors are wrapped with the WebException message and the original as the inner
                // exception; the response body is not read here.
                Exception newEx = new Exception(webex.Message, webex);
                throw newEx;
            }
        }
    }
}

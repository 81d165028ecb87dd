using System;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace Veldazo
{
    public class HelperNetwork
    {
        /// <summary>
        /// Returns null when the name or password is empty, or when the default proxy resolves the
        /// URL to itself. sUrl must be absolute, otherwise the Uri constructor throws.
        /// </summary>
        public static IWebProxy CreateWebProxyWithCredentials(string sUrl, string ProxyUserName, string ProxyUserPassword, string sAuthType, string ProxyUserDomain)
        {
            if (string.IsNullOrEmpty(ProxyUserName) || string.IsNullOrEmpty(ProxyUserPassword))
            {
                return null;
            }

            //Get the Proxy Configured IE that will be used
            IWebProxy wp = WebRequest.DefaultWebProxy;

            //Get the Server to be used
            Uri uriWebProxy = wp.GetProxy(new Uri(sUrl));

            //Return the Url for that Server
            string sProxy = uriWebProxy.AbsoluteUri;
            //If the strings are identical there is no proxy used.
            if (sProxy == new Uri(sUrl).AbsoluteUri)
            {
                return null;
            }

            //Create a New WebProxy with the found Proxy and set to bypass local connections to the proxy
            IWebProxy objWP = new WebProxy(sProxy, true);

            // Other schemes go into a CredentialCache keyed by proxy URI and scheme, with the
            // domain. Basic or an empty scheme use a plain credential without a domain.
            if (!string.IsNullOrEmpty(sAuthType) && sAuthType.ToLower() != "basic")
            {
                CredentialCache Proxy_Credentials = new CredentialCache();
                //Create Network Credentials by injecting the User Name and Password
                Proxy_Credentials.Add(
                        new Uri(sProxy),
                        sAuthType,
                        new NetworkCredential(ProxyUserName, ProxyUserPassword, ProxyUserDomain)
                        );
                //Apply these Credentials to the Proxy
                objWP.Credentials = Proxy_Credentials;
            }
            else
            {
                objWP.Credentials = new NetworkCredential(ProxyUserName, ProxyUserPassword);
            }



            //Return the newly configured and credentialed Proxy
            return objWP;
        }

        /// <summary>
        /// Create and return storage path based on the storage path and month and year. Create any missing directories.
        /// </summary>
        /// <param name="pathPrefix"></param>
        /// <returns></returns>
        public static string CreateYearMonthStoragePath(string pathPrefix)
        {
            string path = pathPrefix;

            if (!path.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            {
                path += System.IO.Path.DirectorySeparatorChar;
            }

            // The result is prefix\year\month abbreviation\. "MMM" follows the current culture, so
            // folder names differ between cultures. CreateDirectory creates any missing levels and
            // leaves existing ones alone.
            path += DateTime.Today.ToString("yyyy") + System.IO.Path.DirectorySeparatorChar + DateTime.Today.ToString("MMM") + System.IO.Path.DirectorySeparatorChar;

            System.IO.Directory.CreateDirectory(path);

            return path;
        }
    }
}

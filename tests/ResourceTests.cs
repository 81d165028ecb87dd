/*
 * Checks embedded resources and infrastructure helpers: icon and logo sizes, endpoint lookup from
 * the XML mappings, an account summary built as XML and rendered to HTML, a dated storage folder,
 * and a web proxy with credentials. The summary test shows the order of calls. SetUpVeldazoSummary
 * returns a report node, the Add...Group calls hang groups off it, and rows go into the group node
 * each returns. Only then is the owner document rendered.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Xml;
using Xunit;

namespace Veldazo.Tests
{
    public class ResourceTests
    {
        [Fact]
        public void EveryIconAndTheLogoLoadAtTheirSize()
        {
            // Image here is the project's class of static image properties, so
            // System.Drawing.Image is spelled out for the array type to tell the two apart.
            System.Drawing.Image[] small = { Image.Clear, Image.Previous, Image.Next, Image.Audit, Image.GreenTrafficLight, Image.RedTrafficLight, Image.YellowTrafficLight, Image.Veldazo, Image.Edit, Image.Add, Image.Look, Image.Accept, Image.Abort, Image.User };
            foreach (System.Drawing.Image image in small)
            {
                Assert.Equal(new Size(16, 16), image.Size);
            }
            System.Drawing.Image[] large = { Image.Group32, Image.SalesOrders32, Image.RunningSalesOrders32, Image.PurchaseOrders32 };
            foreach (System.Drawing.Image image in large)
            {
                Assert.Equal(new Size(32, 32), image.Size);
            }
            // The icon is checked at 16 by 16, and the logo only for having a width.
            Assert.Equal(new Size(16, 16), Image.IconVeldazo.Size);
            Assert.True(Image.VeldazoLogo72Dpi.Width > 0);
        }

        [Fact]
        public void EndPointMappingIsFoundByDatabaseAndName()
        {
            // Lookup ignores case in both names, as the lowercase arguments here and the
            // capitalised database name below show. An unknown endpoint gives null, and an unknown
            // database gives an empty collection.
            HelperXmlMappings.EndPointMapping mapping = HelperXmlMappings.GetEndPointMapping("veldazo", "customers");

            Assert.Equal("Customers", mapping.Name);
            // The configured URL points at the loopback address.
            Assert.StartsWith("http://127.0.0.1:", mapping.Url);
            Assert.Null(HelperXmlMappings.GetEndPointMapping("Veldazo", "NoSuchEndPoint"));
            Assert.Empty(HelperXmlMappings.GetEndPointMappings("NoSuchDatabase"));
        }

        [Fact]
        public void SummaryRendersToHtml()
        {
            XmlNode report = HelperXml.SetUpVeldazoSummary("Account Summary");
            HelperXml.AddNameValueRow(report, "Customer", "Smith & Sons");
            XmlNode transactions = HelperXml.AddAccountTransactionGroup(report, "Transactions", "Since March");
            HelperXml.AddAccountTransactionRow(transactions, new DateTime(2024, 3, 5), "INV42", "Invoice", 115m, 230m);
            XmlNode communications = HelperXml.AddCommunicationGroup(report, "Communications", null);
            HelperXml.AddCommunicationRow(communications, new DateTime(2024, 3, 6), "Phone", "Payment promised", "Jane");
            XmlNode months = HelperXml.AddTableGroup(report, "Months", null, "AccountMonthTable");
            HelperXml.AddAccountMonthRow(months, new DateTime(2024, 3, 31), 100m, 10m, 0m, 0m, 5m, 1.5m, 20m, 10m, 1m, 1m, 1m, 1m);

            // The owner document is rendered, not the report node, so the whole summary built
            // above goes through.
            string html = HelperXml.GetHtmlFromVeldazoSummary(report.OwnerDocument);

            Assert.StartsWith("<html>", html);
            // The ampersand comes out escaped, transaction dates appear as dd-MMM-yy, month rows
            // as MMM-yy, and the month table carries an Overdue3Plus entry.
            foreach (string text in new[] { "Account Summary", "Smith &amp; Sons", "Since March", "INV42", "05-Mar-24", "Payment promised", "Mar-24", "Overdue3Plus", "82.50" })
            {
                Assert.Contains(text, html);
            }
        }

        [Fact]
        public void YearMonthStoragePathIsCreated()
        {
            // A fresh GUID under the temp folder keeps each run's tree separate.
            string prefix = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

            string path = HelperNetwork.CreateYearMonthStoragePath(prefix);

            // The path is the prefix, then the four-digit year, then the abbreviated month name,
            // ending in a directory separator. The folders exist once the call returns.
            Assert.Equal(Path.Combine(prefix, DateTime.Today.ToString("yyyy"), DateTime.Today.ToString("MMM")) + Path.DirectorySeparatorChar, path);
            Assert.True(Directory.Exists(path));
        }

        [Fact]
        public void ProxyGetsTheCredentialsForItsAuthType()
        {
            // The default proxy is process-wide, so it is saved here and restored in the finally
            // block whatever the asserts do.
            IWebProxy saved = WebRequest.DefaultWebProxy;
            // The bypass entry is a regular expression, hence the escaped dot.
            WebRequest.DefaultWebProxy = new WebProxy("http://localhost:3128/", false, new[] { @"intranet\.example" });
            try
            {
                WebProxy basic = (WebProxy)HelperNetwork.CreateWebProxyWithCredentials("http://api.example/x", "ann", "secret", "Basic", "NZ");
                WebProxy ntlm = (WebProxy)HelperNetwork.CreateWebProxyWithCredentials("http://api.example/x", "ann", "secret", "NTLM", "NZ");

                // Basic puts a single NetworkCredential on the default proxy's address. NTLM puts
                // a CredentialCache entry keyed by that address and scheme, carrying the given
                // domain.
                Assert.Equal(new Uri("http://localhost:3128/"), basic.Address);
                Assert.Equal("ann", ((NetworkCredential)basic.Credentials).UserName);
                NetworkCredential credential = ((CredentialCache)ntlm.Credentials).GetCredential(new Uri("http://localhost:3128/"), "NTLM");
                Assert.Equal("NZ\\ann", credential.Domain + "\\" + credential.UserName);
                // No proxy comes back for an empty user name, or for a target that the default
                // proxy bypasses.
                Assert.Null(HelperNetwork.CreateWebProxyWithCredentials("http://api.example/x", "", "secret", "Basic", "NZ"));
                Assert.Null(HelperNetwork.CreateWebProxyWithCredentials("http://intranet.example/x", "ann", "secret", "Basic", "NZ"));
            }
            finally
            {
                WebRequest.DefaultWebProxy = saved;
            }
        }
    }
}

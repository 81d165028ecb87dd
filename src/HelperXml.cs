/*
 * Builds the XML for a summary report and turns it into HTML with an XSL stylesheet.
 * SetUpVeldazoSummary creates the document and returns its root element. The Add...Group methods
 * each return a table element, and the matching Add...Row methods append rows to it.
 * GetHtmlFromVeldazoSummary takes the finished document. Every Add helper finds the document
 * through node.OwnerDocument, so the node passed in must belong to a document rather than be the
 * XmlDocument itself, whose OwnerDocument is null.
 */
using System;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.Xml.Xsl;
using System.IO;

namespace Veldazo
{
    public class HelperXml
    {
        public static XmlNode SetUpVeldazoSummary(string title)
        {
            XmlDocument document = new XmlDocument();
            // The processing instruction is appended before the root element, so it is the
            // document's first node.
            document.AppendChild(document.CreateProcessingInstruction("xml", "version='1.0'"));

            XmlElement reportElement = document.CreateElement("VeldazoSummary");
            document.AppendChild(reportElement);

            HelperXml.AddElementAndText(reportElement, "title", title);

            // Returns the root element, not the document; the document is reachable through the
            // element's OwnerDocument.
            return reportElement;
        }

        public static string GetHtmlFromVeldazoSummary(XmlDocument document)
        {
            try
            {
                XslCompiledTransform xslt = new XslCompiledTransform();
                Stream stream = new MemoryStream();
                string path = Application.StartupPath;
                path += Path.DirectorySeparatorChar;
                // The stylesheet is loaded from the application's startup folder. If it is missing
                // or invalid, the exception is caught below, its message is shown in a message box
                // and an empty string is returned.
                xslt.Load(path + "VeldazoSummary.xsl");
                UTF8Encoding uniencoding = new UTF8Encoding();

                xslt.Transform(document, null, stream);


                // The first three bytes, the size of a UTF-8 byte order mark, are skipped and the
                // rest is decoded as UTF-8. With output shorter than three bytes, userSize goes
                // negative, the array allocation throws and the method returns an empty string.
                int userSize = (int)stream.Length - 3;
                // The seek is required because the transform leaves the stream positioned at its
                // end; without it Read would return no bytes.
                stream.Seek(3, SeekOrigin.Begin);


                byte[] data = new byte[userSize];
                stream.Read(data, 0, userSize);
                char[] textChars = new char[uniencoding.GetCharCount(data, 0, userSize)];
                // GetCharCount sizes the buffer exactly, so the decoder fills textChars with the
                // whole decoded text.
                uniencoding.GetDecoder().GetChars(data, 0, userSize, textChars, 0);
                string text = new string(textChars);

                text = text.Replace('Â', ' ');

                return text;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }

            return "";
        }

        #region Various (Static) Utility Functions

        /// <summary>
        /// Creates an element, appends it as the last child of node and then sets its InnerText,
        /// which stores textValue as escaped text rather than parsing it as markup. The new element
        /// is returned so callers can nest under it.
        /// </summary>
        public static XmlNode AddElementAndText(XmlNode node, string elementName, string textValue)
        {
            XmlDocument document = node.OwnerDocument;

            XmlElement newElement = document.CreateElement(elementName);
            node.AppendChild(newElement);
            newElement.InnerText = textValue;

            return newElement;
        }

        public static XmlNode AddElement(XmlNode node, string elementName)
        {
            XmlDocument document = node.OwnerDocument;

            // Returns the new, empty element so callers can add further children under it.
            XmlElement newElement = document.CreateElement(elementName);
            node.AppendChild(newElement);

            return newElement;
        }

        /// <summary>
        /// Appends a bare text node, so repeated calls add adjacent text without any wrapping
        /// element.
        /// </summary>
        public static XmlNode AddText(XmlNode node, string textValue)
        {
            XmlDocument document = node.OwnerDocument;

            XmlText newText = document.CreateTextNode(textValue);
            node.AppendChild(newText);

            return newText;
        }

        /// <summary>
        /// node.Attributes is null for nodes that are not elements, so node must be an element.
        /// Appending an attribute whose name is already present replaces the existing one.
        /// </summary>
        public static XmlAttribute AddNameValueAttribute(XmlNode node, string name, string value)
        {
            XmlDocument document = node.OwnerDocument;

            XmlAttribute attribute = document.CreateAttribute(name);
            attribute.InnerText = value;
            node.Attributes.Append(attribute);

            return attribute;
        }

        /// <summary>
        /// The row and its Name and Value children are built first and then attached after any
        /// existing children of node.
        /// </summary>
        public static XmlNode AddNameValueRow(XmlNode node, string name, string value)
        {
            XmlDocument document = node.OwnerDocument;

            XmlElement newRow = document.CreateElement("NameValueRow");
            HelperXml.AddElementAndText(newRow, "Name", name);
            HelperXml.AddElementAndText(newRow, "Value", value);
            node.AppendChild(newRow);

            return newRow;
        }

        /// <summary>
        /// Add an account's transaction data to the passed document.
        /// </summary>
        public static XmlNode AddAccountTransactionGroup(XmlNode parentNode,
                                                    string heading,
                                                    string introduction)
        {

            // Produces a Group with a Heading, an optional Introduction and an empty
            // AccountTransactionTable. The table is returned so rows go under it rather than under
            // the group. Introduction is omitted entirely when null or empty.
            XmlNode group = HelperXml.AddElement(parentNode, "Group");
            HelperXml.AddElementAndText(group, "Heading", heading);

            if (!string.IsNullOrEmpty(introduction))
            {
                HelperXml.AddElementAndText(group, "Introduction", introduction);
            }

            XmlNode accountTransactionTable = HelperXml.AddElement(group, "AccountTransactionTable");

            return accountTransactionTable;
        }

        /// <summary>
        /// Add an account's arrears transaction data to the passed document.
        /// </summary>
        public static XmlNode AddAccountArrearsTransactionGroup(XmlNode parentNode,
                                                    string heading,
                                                    string introduction)
        {

            XmlNode group = HelperXml.AddElement(parentNode, "Group");
            HelperXml.AddElementAndText(group, "Heading", heading);

            if (!string.IsNullOrEmpty(introduction))
            {
                HelperXml.AddElementAndText(group, "Introduction", introduction);
            }

            // Same shape as the transaction group; only the table element name differs.
            XmlNode accountTransactionTable = HelperXml.AddElement(group, "AccountArrearsTransactionTable");

            return accountTransactionTable;
        }

        /// <summary>
        /// Add a group with a table of the given name to the passed document.
        /// </summary>
        public static XmlNode AddTableGroup(XmlNode parentNode,
                                            string heading,
                                            string introduction,
                                            string tableName)
        {

            XmlNode group = HelperXml.AddElement(parentNode, "Group");
            HelperXml.AddElementAndText(group, "Heading", heading);

            if (!string.IsNullOrEmpty(introduction))
            {
                HelperXml.AddElementAndText(group, "Introduction", introduction);
            }

            // The caller supplies the table element name, so it must be a valid XML name or
            // CreateElement throws.
            XmlNode table = HelperXml.AddElement(group, tableName);

            return table;
        }

        /// <summary>
        /// Add an account's debit and credit transaction data to the passed document.
        /// </summary>
        public static XmlNode AddAccountDebitCreditTransactionGroup(XmlNode parentNode,
                                                    string heading,
                                                    string introduction)
        {

            XmlNode group = HelperXml.AddElement(parentNode, "Group");
            HelperXml.AddElementAndText(group, "Heading", heading);

            if (!string.IsNullOrEmpty(introduction))
            {
                HelperXml.AddElementAndText(group, "Introduction", introduction);
            }

            XmlNode accountDebitCreditTransactionTable = HelperXml.AddElement(group, "AccountDebitCreditTransactionTable");

            return accountDebitCreditTransactionTable;
        }

        public static void AddAccountTransactionRow(XmlNode parentNode,
                                                    DateTime date,
                                                    string reference,
                                                    string description,
                                                    decimal amount,
                                                    decimal balance)
        {

            XmlNode rowNode = HelperXml.AddElement(parentNode, "AccountTransactionRow");

            // DateTime.MinValue marks a missing date and produces an empty Date element. Other
            // dates use the day, the culture's abbreviated month name and a two-digit year.
            HelperXml.AddElementAndText(rowNode, "Date", date != DateTime.MinValue ? date.ToString("dd-MMM-yy") : "");
            HelperXml.AddElementAndText(rowNode, "Reference", reference);
            HelperXml.AddElementAndText(rowNode, "Description", description);
            // "N" uses the current culture's group separator and default decimal digits, so in
            // English cultures 1234.5 gives "1,234.50".
            HelperXml.AddElementAndText(rowNode, "Amount", amount.ToString("N"));
            HelperXml.AddElementAndText(rowNode, "Balance", balance.ToString("N"));
        }

        public static void AddAccountMonthFirstRow(XmlNode parentNode,
                                                    DateTime date,
                                                    decimal openingBalance,
                                                    decimal changeAnalysis1,
                                                    decimal changeAnalysis2,
                                                    decimal changeAnalysis3,
                                                    decimal changeAnalysis4,
                                                    decimal changeTaxAmount)
        {

            // This first-row variant has no Current or overdue columns, only the opening balance
            // and the change breakdown.
            XmlNode rowNode = HelperXml.AddElement(parentNode, "AccountMonthRow");

            HelperXml.AddElementAndText(rowNode, "Date", date != DateTime.MinValue ? date.ToString("MMM-yy") : "");
            HelperXml.AddElementAndText(rowNode, "OpeningBalance", openingBalance.ToString("n2"));

            // Analysis amounts 1 to 3 and the tax amount are combined into one column, and Change
            // adds analysis 4. Example: 100 + 50 + 25 + 26.25 = 201.25 in ChangeAnalysis1to3; with
            // analysis 4 of -30, Change is 171.25.
            decimal changeAnalysis1to3 = changeAnalysis1 + changeAnalysis2 + changeAnalysis3 + changeTaxAmount;
            HelperXml.AddElementAndText(rowNode, "ChangeAnalysis1to3", changeAnalysis1to3.ToString("n2"));
            HelperXml.AddElementAndText(rowNode, "ChangeAnalysis4", changeAnalysis4.ToString("n2"));

            decimal change = changeAnalysis1to3 + changeAnalysis4;
            HelperXml.AddElementAndText(rowNode, "Change", change.ToString("n2"));
        }

        public static void AddAccountMonthRow(XmlNode parentNode,
                                                    DateTime date,
                                                    decimal openingBalance,
                                                    decimal changeAnalysis1,
                                                    decimal changeAnalysis2,
                                                    decimal changeAnalysis3,
                                                    decimal changeAnalysis4,
                                                    decimal changeTaxAmount,
                                                    decimal overdue1,
                                                    decimal overdue2,
                                                    decimal overdue3,
                                                    decimal overdue4,
                                                    decimal overdue5,
                                                    decimal overdue6)
        {

            XmlNode rowNode = HelperXml.AddElement(parentNode, "AccountMonthRow");

            HelperXml.AddElementAndText(rowNode, "Date", date != DateTime.MinValue ? date.ToString("MMM-yy") : "");
            HelperXml.AddElementAndText(rowNode, "OpeningBalance", openingBalance.ToString("n2"));

            decimal changeAnalysis1to3 = changeAnalysis1 + changeAnalysis2 + changeAnalysis3 + changeTaxAmount;
            HelperXml.AddElementAndText(rowNode, "ChangeAnalysis1to3", changeAnalysis1to3.ToString("n2"));
            HelperXml.AddElementAndText(rowNode, "ChangeAnalysis4", changeAnalysis4.ToString("n2"));

            decimal change = changeAnalysis1to3 + changeAnalysis4;
            HelperXml.AddElementAndText(rowNode, "Change", change.ToString("n2"));

            // Overdue buckets 3 to 6 are reported together as Overdue3Plus.
            decimal overdue3Plus = overdue3 + overdue4 + overdue5 + overdue6;


            // Current is the closing balance less all overdue buckets. Example: opening 1000 and
            // change 200, with overdue1 300, overdue2 100 and overdue3 to 6 at 50 each (200),
            // gives 1000 + 200 - 200 - 300 - 100 = 600.
            decimal current = openingBalance + change - overdue3Plus - overdue1 - overdue2;
            HelperXml.AddElementAndText(rowNode, "Current", current.ToString("n2"));
            HelperXml.AddElementAndText(rowNode, "Overdue1", overdue1.ToString("n2"));
            HelperXml.AddElementAndText(rowNode, "Overdue2", overdue2.ToString("n2"));
            HelperXml.AddElementAndText(rowNode, "Overdue3Plus", overdue3Plus.ToString("n2"));
        }

        public static void AddAccountMonthTotalRow(XmlNode parentNode,
                                            decimal changeAnalysis1,
                                            decimal changeAnalysis2,
                                            decimal changeAnalysis3,
                                            decimal changeAnalysis4,
                                            decimal changeTaxAmount)
        {
            // The total row reuses the AccountMonthRow element with Date set to "Total" and an
            // empty opening balance, and it computes the change columns the same way as the
            // monthly rows. Its trailing empty elements are named Month1, Month2 and Month3Plus.
            XmlNode rowNode = HelperXml.AddElement(parentNode, "AccountMonthRow");

            HelperXml.AddElementAndText(rowNode, "Date", "Total");
            HelperXml.AddElementAndText(rowNode, "OpeningBalance", "");
            decimal changeAnalysis1to3 = changeAnalysis1 + changeAnalysis2 + changeAnalysis3 + changeTaxAmount;
            HelperXml.AddElementAndText(rowNode, "ChangeAnalysis1to3", changeAnalysis1to3.ToString("n2"));
            HelperXml.AddElementAndText(rowNode, "ChangeAnalysis4", changeAnalysis4.ToString("n2"));

            decimal change = changeAnalysis1to3 + changeAnalysis4;
            HelperXml.AddElementAndText(rowNode, "Change", change.ToString("n2"));
            HelperXml.AddElementAndText(rowNode, "Current", "");
            HelperXml.AddElementAndText(rowNode, "Month1", "");
            HelperXml.AddElementAndText(rowNode, "Month2", "");
            HelperXml.AddElementAndText(rowNode, "Month3Plus", "");
        }

        public static void AddAccountDebitCreditTransactionRow(XmlNode parentNode,
                                                    DateTime date,
                                                    string reference,
                                                    string description,
                                                    decimal amount,
                                                    decimal balance)
        {

            XmlNode rowNode = HelperXml.AddElement(parentNode, "AccountDebitCreditTransactionRow");

            HelperXml.AddElementAndText(rowNode, "Date", date != DateTime.MinValue ? date.ToString("dd-MMM-yy") : "");
            HelperXml.AddElementAndText(rowNode, "Reference", reference);
            HelperXml.AddElementAndText(rowNode, "Description", description);
            // A positive amount goes in Debit, and a negative one goes in Credit with its minus
            // sign kept in the text; zero leaves both empty.
            HelperXml.AddElementAndText(rowNode, "Debit", amount > 0 ? amount.ToString("N") : "");
            HelperXml.AddElementAndText(rowNode, "Credit", amount < 0 ? amount.ToString("N") : "");
            HelperXml.AddElementAndText(rowNode, "Balance", balance.ToString("N"));
        }

        /// <summary>
        /// Add an account's communication data to the passed document.
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="heading"></param>
        /// <param name="introduction"></param>
        /// <returns></returns>
        public static XmlNode AddCommunicationGroup(XmlNode parentNode,
                                            string heading,
                                            string introduction)
        {
            // Same Group, Heading and optional Introduction layout as the account groups, here
            // returning a CommunicationTable element.
            XmlNode group = HelperXml.AddElement(parentNode, "Group");
            HelperXml.AddElementAndText(group, "Heading", heading);

            if (!string.IsNullOrEmpty(introduction))
            {
                HelperXml.AddElementAndText(group, "Introduction", introduction);
            }

            XmlNode communicationTable = HelperXml.AddElement(group, "CommunicationTable");

            return communicationTable;
        }

        public static void AddCommunicationRow(XmlNode parentNode,
                                                    DateTime date,
                                                    string communicationType,
                                                    string description,
                                                    string staff)
        {

            XmlNode rowNode = HelperXml.AddElement(parentNode, "CommunicationRow");

            // Uses the same rule as the transaction rows: MinValue gives a blank date.
            HelperXml.AddElementAndText(rowNode, "Date", date != DateTime.MinValue ? date.ToString("dd-MMM-yy") : "");
            HelperXml.AddElementAndText(rowNode, "CommunicationType", communicationType);
            HelperXml.AddElementAndText(rowNode, "Description", description);
            HelperXml.AddElementAndText(rowNode, "Staff", staff);
        }
        #endregion
    }
}

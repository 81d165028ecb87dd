/*
 * Checks the XML helpers: XMLWriter writing to a string or a file, XMLReader flattening a document
 * back into TagAndValue pairs, XMLTextWriter capping value lengths, XSL transforms to HTML, and
 * the defaults of ExecutionContext. Each writer's output is checked only after Close or Flush.
 * NewFolder gives the file-based tests their own empty temp folder.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using Xunit;

namespace Veldazo.Tests
{
    public class XmlTests
    {
        static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void XmlWrittenToAStringReadsBackAsTagsAndValues()
        {
            XMLWriter writer = new XMLWriter();
            writer.WriteTagAndValue("Name", "Ann & Bob");
            writer.WriteTagAndValue("City", "Wellington");
            // Without a path the writer builds in memory, and Close returns the text. The
            // ampersand is escaped on write and unescaped on read.
            string xml = writer.Close();

            Assert.Contains("<Name>Ann &amp; Bob</Name>", xml);
            // Reading back gives one pair per written tag, in order.
            ArrayList tags = new XMLReader(xml).GetTagsAndValuesArray();
            Assert.Equal(2, tags.Count);
            Assert.Equal("Name", ((TagAndValue)tags[0]).Tag);
            Assert.Equal("Ann & Bob", ((TagAndValue)tags[0]).Value);
            Assert.Equal("Wellington", ((TagAndValue)tags[1]).Value);
            // A null source gives an empty list, and an empty one gives an empty string.
            Assert.Empty(new XMLReader(null).GetTagsAndValuesArray());
            Assert.Equal("", new XMLReader("").GetTagsAndValues());

            // In mixed content the nested element still yields its own pair, with value z.
            ArrayList mixed = new XMLReader("<r><a>x<b>z</b>y</a></r>").GetTagsAndValuesArray();
            Assert.Equal(2, mixed.Count);
            Assert.Equal("z", ((TagAndValue)mixed[1]).Value);
        }

        [Fact]
        public void XmlWrittenToAFileHasItsDocumentType()
        {
            string file = Path.Combine(NewFolder(), "report.xml");
            // Given a path and a document type name, the writer puts a DOCTYPE of that name into
            // the file.
            XMLWriter writer = new XMLWriter(file, "report");
            writer.WriteTagAndValue("Total", "12");
            writer.Close(true);

            XmlDocument document = new XmlDocument();
            document.Load(file);
            Assert.Equal("report", document.DocumentType.Name);
            Assert.Equal("12", document.SelectSingleNode("report/Total").InnerText);
            // The flat string form lists the document type, then each tag in angle brackets.
            Assert.Equal("DocumentType<report><report><Total>", new XMLReader(File.ReadAllText(file)).GetTagsAndValues());
        }

        [Fact]
        public void TextWriterCutsLongValuesAndNodesTakeTagsAndValues()
        {
            StringWriter text = new StringWriter();
            XMLTextWriter writer = new XMLTextWriter(text);
            writer.WriteStartElement("r");
            writer.WriteAttributeString("n", "1");
            // The third argument caps the value length: abcdef is cut to three characters, xy is
            // kept, and null writes an empty element.
            writer.WriteElementString("a", "abcdef", 3);
            writer.WriteElementString("b", "xy", 3);
            writer.WriteElementString("c", null, 3);
            writer.WriteEndElement();
            writer.Flush();
            Assert.Equal("<r n=\"1\"><a>abc</a><b>xy</b><c /></r>", text.ToString());

            XmlDocument document = new XmlDocument();
            XmlNode root = document.AppendChild(document.CreateElement("root"));
            // AddTagAndValueToNode appends a child element named by Tag and holding Value.
            new TagAndValue { Tag = "Code", Value = "A1" }.AddTagAndValueToNode(root);
            Assert.Equal("<root><Code>A1</Code></root>", document.OuterXml);
        }

        [Fact]
        public void XslTransformsToHtmlWithAGivenOrNamedStylesheet()
        {
            string folder = NewFolder();
            string xsl = Path.Combine(folder, "view.xsl");
            File.WriteAllText(xsl, "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\"><xsl:output method=\"html\"/>"
                + "<xsl:template match=\"/\"><html><body><p><xsl:value-of select=\"order/customer\"/></p></body></html></xsl:template></xsl:stylesheet>");
            string xml = Path.Combine(folder, "order.xml");
            // The stylesheet processing instruction points at the stylesheet beside the XML file.
            File.WriteAllText(xml, "<?xml version=\"1.0\"?><?xml-stylesheet href=\"view.xsl\" type=\"text/xsl\"?><order><customer>Ann Lee</customer></order>");

            // TransformXML takes the stylesheet path, then the XML path, and returns the output as
            // text.
            Assert.Contains("<p>Ann Lee</p>", XMLWriter.TransformXML(xsl, xml));
            string given = XMLWriter.CreateHTMLFileFromXMLXSL("given", xsl, xml, folder);
            // With no stylesheet given, the one named in the processing instruction is used. The
            // file lands in the given folder, starts with the given name and ends in .html.
            string named = XMLWriter.CreateHTMLFileFromXMLXSL("named", null, xml, folder);
            Assert.StartsWith(Path.Combine(folder, "named"), named);
            Assert.EndsWith(".html", named);
            Assert.Contains("<p>Ann Lee</p>", File.ReadAllText(given));
            Assert.Contains("<p>Ann Lee</p>", File.ReadAllText(named));
        }

        [Fact]
        public void ExecutionContextHoldsTheSignedInUser()
        {
            // Before a user is set, the context holds day-first date formats and user 0.
            IExecutionContext context = new ExecutionContext();
            Assert.Equal("dd/MM/yy", context.GetDateEditFormat());
            Assert.Equal("dd-MMM-yyyy", context.GetDateDisplayFormat());
            Assert.Equal(0, context.GetUserOid());

            // InitialiseUser replaces the user id and both date formats.
            context.InitialiseUser(7, "ann", "yyyy-MM-dd", "d MMM yyyy");

            Assert.Equal(7, context.GetUserOid());
            Assert.Equal("yyyy-MM-dd", context.GetDateEditFormat());
            Assert.Equal("d MMM yyyy", context.GetDateDisplayFormat());
        }
    }
}

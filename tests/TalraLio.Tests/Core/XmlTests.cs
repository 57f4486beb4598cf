/*
 * Tests three XML helpers. These are XmlUtilities escaping and serialisation round trips, an
 * XmlParserBase subclass that checks input against its schema before parsing, and
 * XslCompiledTransformWrapper running a stylesheet with a parameter.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Xsl;
using TalraLio.Core;
using TalraLio.Core.Wrappers;
using Xunit;

namespace TalraLio.Tests.Core;

public class XmlTests
{
    /// <summary>
    /// Public, because XmlSerializer only handles public types.
    /// </summary>
    public class Item
    {
        public string Name { get; set; }
        public int Count { get; set; }
    }

    /// <summary>
    /// Parses by counting item elements. Its schema allows an items root holding any number of
    /// int-valued item elements.
    /// </summary>
    private class CountParser : XmlParserBase<int>
    {
        protected override int ParseXmlDocument(XmlDocument xmlDocument)
        {
            return xmlDocument.SelectNodes("/items/item").Count;
        }

        protected override Stream GetXmlSchemaReader()
        {
            return new MemoryStream(Encoding.UTF8.GetBytes(
                "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'><xs:element name='items'><xs:complexType><xs:sequence>" +
                "<xs:element name='item' type='xs:int' maxOccurs='unbounded'/></xs:sequence></xs:complexType></xs:element></xs:schema>"));
        }
    }

    [Fact]
    public void UtilitiesEscapeAndRoundTripObjects()
    {
        // All five XML special characters are replaced, including quotes and apostrophes.
        Assert.Equal("a&lt;b&gt; &amp; &quot;c&apos;", XmlUtilities.Escape("a<b> & \"c'"));

        // Passing true leaves out the declaration and namespace attributes, giving a bare element.
        // Without it, the xsi namespace is declared.
        var xml = XmlUtilities.Serialise(new Item { Name = "x", Count = 2 }, true);
        Assert.Equal("<Item><Name>x</Name><Count>2</Count></Item>", xml);
        Assert.Contains("xmlns:xsi", XmlUtilities.Serialise(new Item()));
        Assert.True(XmlUtilities.CanDeserialise<Item>(xml));
        // A different root element cannot be deserialised into Item, and CanDeserialise reports
        // false rather than throwing.
        Assert.False(XmlUtilities.CanDeserialise<Item>("<Other/>"));
        Assert.Equal(2, XmlUtilities.Deserialise<Item>(xml).Count);
    }

    [Fact]
    public void ParserValidatesAgainstItsSchemaBeforeParsing()
    {
        var parser = new CountParser();
        Assert.Equal(2, parser.Parse("<items><item>1</item><item>2</item></items>"));
        // "one" is not an int, yet counting alone would accept it, so the exception shows that
        // validation runs before ParseXmlDocument.
        Assert.Throws<XmlSchemaValidationException>(() => parser.Parse("<items><item>one</item></items>"));
        // An element that the schema does not declare.
        Assert.Throws<XmlSchemaValidationException>(() => parser.Parse("<items><other/></items>"));
    }

    [Fact]
    public void TransformWrapperRunsTheStylesheetAndExposesItsOutputSettings()
    {
        var wrapper = new XslCompiledTransformWrapper();
        wrapper.Load(XmlReader.Create(new StringReader(
            "<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'><xsl:output method='text'/>" +
            "<xsl:param name='greeting'/><xsl:template match='/'><xsl:value-of select='$greeting'/>, <xsl:value-of select='/name'/></xsl:template></xsl:stylesheet>")));
        var arguments = new XsltArgumentList();
        // The empty namespace URI matches the unqualified xsl:param.
        arguments.AddParam("greeting", "", "Hello");
        var output = new StringWriter();

        wrapper.Transform(XmlReader.Create(new StringReader("<name>Ann</name>")), arguments, output);

        Assert.Equal("Hello, Ann", output.ToString());
        // OutputSettings reflects the stylesheet's xsl:output element, which here is text.
        Assert.Equal(XmlOutputMethod.Text, wrapper.OutputSettings.OutputMethod);
        Assert.NotNull(wrapper.TemporaryFiles);
    }
}

<?xml version="1.0" encoding="utf-8"?>
<!-- The HTML view of the summary that HelperXml builds: its title, name/value rows and groups, each a table of its rows. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" />

  <xsl:template match="/VeldazoSummary">
    <html>
      <head><title><xsl:value-of select="title" /></title></head>
      <body>
        <h1><xsl:value-of select="title" /></h1>
        <xsl:if test="NameValueRow">
          <table>
            <xsl:for-each select="NameValueRow">
              <tr><th><xsl:value-of select="Name" /></th><td><xsl:value-of select="Value" /></td></tr>
            </xsl:for-each>
          </table>
        </xsl:if>
        <xsl:apply-templates select="Group" />
      </body>
    </html>
  </xsl:template>

  <xsl:template match="Group">
    <h2><xsl:value-of select="Heading" /></h2>
    <xsl:if test="Introduction"><p><xsl:value-of select="Introduction" /></p></xsl:if>
    <xsl:for-each select="*[not(self::Heading or self::Introduction)]">
      <table>
        <tr><xsl:for-each select="*[1]/*"><th><xsl:value-of select="name()" /></th></xsl:for-each></tr>
        <xsl:for-each select="*">
          <tr><xsl:for-each select="*"><td><xsl:value-of select="." /></td></xsl:for-each></tr>
        </xsl:for-each>
      </table>
    </xsl:for-each>
  </xsl:template>
</xsl:stylesheet>

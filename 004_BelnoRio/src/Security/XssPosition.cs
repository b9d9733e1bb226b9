using System;

namespace BelnoRio.Security
{
    /// <summary>
    /// Pick the member by where the text will be written. In the sketches below, the attribute
    /// variants also replace double and single quotes, which Html and Xml leave alone, so text
    /// bound for a quoted attribute needs the attribute member. Javascript rewrites every character
    /// from 0 to 255 that is neither a letter, a digit nor listed as safe into \x plus two
    /// uppercase hex digits, e.g. code 10 to \x0A.
    /// </summary>
    public enum XssPosition
    {
        /// <summary>
        /// the data will be rendered as part of an Html document
        /// Replace(&quot;&gt;&quot;, &quot;&amp;gt;&quot;, StringComparison.Ordinal);
        /// </summary>
        Html,

        /// <summary>
        /// the data will be rendered as part of an Html document, 
        /// containing html line break tags
        /// Replace(&quot;&gt;&quot;, &quot;&amp;gt;&quot;, StringComparison.Ordinal);
        /// </summary>
        HtmlWithLineBreak,

        /// <summary>
        /// the data will be rendered as part of a Url
        /// return UrlEncode(untrusted);
        /// </summary>
        Url,

        /// <summary>
        /// the data will be rendered as part of an Html attribute value defined using quotes
        ///  var retVal = untrusted;
        ///  retVal = retVal.Replace(&quot;&gt;&quot;, &quot;&amp;gt;&quot;);
        ///  retVal = retVal.Replace(&quot;&quot;&quot;&quot;, &quot;&amp;quot;&quot;);
        ///  retVal = retVal.Replace(&quot;&#39;&quot;, &quot;&amp;#39;&quot;);
        ///  return retVal;
        /// </summary>
        HtmlAttribute,

        /// <summary>
        /// the data will be rendered as part of an Xml document
        /// var retVal = untrusted;
        ///  retVal = retVal.Replace(&quot;&lt;&quot;, &quot;&amp;lt;&quot;);
        ///  retVal = retVal.Replace(&quot;&gt;&quot;, &quot;&amp;gt;&quot;);
        /// </summary>
        Xml,

        /// <summary>
        /// the data will be rendered as part of an Xml attribute value defined using quotes
        /// var retVal = untrusted;
        /// retVal = retVal.Replace(&quot;&lt;&quot;, &quot;&amp;lt;&quot;);
        /// retVal = retVal.Replace(&quot;&gt;&quot;, &quot;&amp;gt;&quot;);
        /// retVal = retVal.Replace(&quot;&quot;&quot;, &quot;&amp;quot;&quot;);
        /// retVal = retVal.Replace(&quot;&#39;&quot;, &quot;&amp;#39;&quot;);
        /// return retVal;
        /// </summary>
        XmlAttribute,

        /// <summary>
        /// the data will be rendered as part of a JavaScript expression
        /// for (int ctr = 0; ctr &lt;= 255; ctr++)
        /// {
        ///     char c = (char)ctr;
        ///     if (!((char.IsLetterOrDigit(c)) || (Contains(s_jsSafeChars, c.ToString(CultureInfo.InvariantCulture)))))
        ///     {
        ///         retVal.Replace(c.ToString(CultureInfo.InvariantCulture), @&quot;\x&quot; + ((int)c).ToString(&quot;X2&quot;));
        ///     }
        /// }
        /// </summary>
        Javascript,
    }
}

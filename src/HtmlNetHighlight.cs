namespace KvHtmlWrapper
{
    /// <summary>
    /// Options for marking search-term matches with start and end tags in the output.
    /// </summary>
    public class HtmlNetHighlight
    {
	    /// <summary>
	    /// Each term is a signed byte array rather than a string, so its text is read according to
	    /// m_ScharSet and not as .NET text.
	    /// </summary>
	    public sbyte[][] m_ppHLTerms;	// Highlight terms to be inserted around matches
	    public string m_ScharSet;		// Highlight terms are in this format (ignored by FAST/Koolit/)
	    public string m_SHLStart;		// Start/end tags to insert around matches.
	    public string m_SHLEnd;		// (normally "[H]" and "[/H]" for Search module to
					    // process further).
	    public bool m_BmatchCase;		// Case sensitive matching of terms?

        public HtmlNetHighlight()
        {
		    m_ppHLTerms = null;
		    // Starts as a named unknown-charset marker rather than null, so the charset field
		    // always holds some value even when no charset was chosen.
		    m_ScharSet = "KVCS_UNKNOWN";
		    m_SHLStart = null;
		    m_SHLEnd = null;
		    m_BmatchCase = false;
        }
    }
}

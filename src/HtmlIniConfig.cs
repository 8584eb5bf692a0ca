namespace KvHtmlWrapper
{
    /// <summary>
    /// Settings for turning documents into web pages, kept as loosely typed arrays; only
    /// pTemplateInfo is marked as required.
    /// </summary>
    public class HtmlIniConfig
    {
	    public object[] pTemplateInfo;	// template information (required)
	    public object[] pOpInfo;		// Export options (optional)
	    public int[] pTocInfo;		// Toc related options (optional)
	    public object[] pStyleMapInfo;	// Style mapping information (optional)
	    public int[] plvTempPass;		// control whether template is 
				    // passed to every file (optional) 
	    public int[] lvOptionPass;		// Export options (optional)
	    public string[] tocHeadingType;	// Toc related options (optional)
	    public int[] mapFlagArray;

        /// <summary>
        /// Every array starts null, including the required template information, so a caller has to
        /// fill pTemplateInfo before the settings are used.
        /// </summary>
        public HtmlIniConfig()
        {
		    pTemplateInfo = null;
		    pOpInfo = null;
		    pTocInfo = null;
		    pStyleMapInfo = null;
		    plvTempPass = null;
		    lvOptionPass = null;
		    tocHeadingType = null;
		    mapFlagArray= null;
        }
    }
}

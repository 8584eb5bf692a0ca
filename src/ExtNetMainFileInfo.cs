namespace KvHtmlWrapper
{
    public class ExtNetMainFileInfo
    {
	    public int m_numSubFiles;	// Number of attached subfiles in document.
					            // (0 if not an extract container).
	    public string m_charset;		// Does file have specific charset information?
						            // NULL if no knowledge (eg File Extract container).
	    public bool m_isLittleEndian;		// Is file little endian or big endian?
						            // Only used for native doc in DBase/Excel.
	    public bool m_hasContent;		// Some containers may have a main
						            // file which is split into two by extractor:
						            // 1) eContainerLinkFile - container
						            // 2) eContainerLinkFile_Body - content.
						            // This flag indicates if eContainerLinkFile_Body
						            // was found to exist for this FVUF.
	    public string m_eSAdCharSet;
	    /// <summary>
	    /// These three strings and the two integers after them carry the same document type details
	    /// as AdNetStringDocInfo, inline on the main file record.
	    /// </summary>
	    public string m_eSAdClass;
	    public string m_eSAdFormat;

	    public int m_lAdVersion;
	    public int m_lAdAttributes;

        /// <summary>
        /// A fresh instance describes a file with no attached subfiles, no known charset,
        /// big-endian order and no split body part.
        /// </summary>
        public ExtNetMainFileInfo()
        {
		    m_numSubFiles = 0;
		    m_charset = null;
		    m_isLittleEndian = false;
		    m_hasContent = false;
		    m_eSAdCharSet = null;
		    m_eSAdClass = null;
		    m_eSAdFormat = null;
		    m_lAdVersion = 0;
		    m_lAdAttributes = 0;
        }

    }
}

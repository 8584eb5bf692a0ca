using System;

namespace KvHtmlWrapper
{
    /// <summary>
    /// Result of extracting one subfile: where it was written, whether it was newly created, and
    /// its document type details.
    /// </summary>
    public class ExtNetSubFileExtractInfo
    {
	    public string m_filePath;		// Path to extracted subfile.
						//(NULL if not extracted yet).
	    public string m_fileName;		// Name of extracted subfile. (NULL if not extracted yet).
					    // Note: 	the directory of m_filePath may
					    // 	differ from user-specified directory to
					    // 	contain multiple files - extractor
					    //	will directly specify the name of this
					    //	file to avoid extractfilename() re-generating
					    //	potentially-conflicting name.
	    public bool m_needsExtraction;	// For laid-out formats, may be false if region
						// extract has been disabled.
	    public bool m_isFileCreated;	// Extracted subfile created (else already existed
						// or extract failed)
	    public bool m_isCharsetConverted;	// Extracted subfile contains content which has been
						// converted from source charset to target charset.
	    public bool m_isExternal;		// Boolean - for embedded OOXML documents this flag is
						// invalid.Please use the m_isExternal flag in
						// ExtNetSubFileInfo instead.
						// Indicates if this subfile is referenced by one
						// or more infolinks.
						// For container formats m_isExternal is meaningless
						//(use ExtNetSubFileInfo::m_isMailItem instead).
	    public string m_eAdSClass;
	    public string m_eAdSFormat;
	    public int m_lAdVersion;
	    public int m_lAdAttributes;

        /// <summary>
        /// m_isExternal is not set here and keeps the bool default of false.
        /// </summary>
        public ExtNetSubFileExtractInfo()
        {
		    m_filePath = null;
		    m_fileName = null;
		    m_needsExtraction = false;
		    m_isFileCreated = false;
		    m_isCharsetConverted = false;
		    m_eAdSClass = null;
		    m_eAdSFormat = null;
		    m_lAdVersion = 0;
		    m_lAdAttributes = 0;
        }
    }
}

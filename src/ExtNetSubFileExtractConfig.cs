namespace KvHtmlWrapper
{
    /// <summary>
    /// Settings for one extraction run; the comments on the fields set out which nulls mean
    /// "unknown" or "no conversion".
    /// </summary>
    public class ExtNetSubFileExtractConfig
    {
	    public string m_sourceCharset;		// Character set charset of source document.
						// NULL means unknown - extractor must
						// use existing information in format (if present)
						// or try to auto-detect/guess the correct charset.
	    public string m_targetCharset;		// Character set charset required for extracted data.
						// NULL means no charset conversion required -
						// extractor will copy as-is and not attempt any conversion.
	    public bool m_isLittleEndian;		// Endianness of source document (little endian file if true).
						// Ignore this for non-wide-character source charsets.
	    public bool m_createDirectory;		// Try to create output directory if it doesn't exist already?
	    /// <summary>
	    /// With this false, a file that already exists is left alone, and the result reports it
	    /// through m_isFileCreated as not newly created.
	    /// </summary>
	    public bool m_overwrite;			// Overwrite existing files in output directory if they exist already?
	    public bool m_excludeMailHeader;	// Should mail header (RFC-822-style) be excluded when extracting mail documents?
	    public string m_filePath;			// Fully-qualified path to native document to extract from
						// (eg C:/test/document.doc or /home/dir/file.doc).
	    public string m_extractDir;			// Directory of native document on local filesystem to extract from.
	    /// <summary>
	    /// When this stays false, the default, m_filePath or m_extractDir has to be set, because a
	    /// new instance leaves both null.
	    /// </summary>
	    public bool m_outIsStream;			// Documents extracted from m_filePath/m_extractDir are sent
						// into registered auto-resolve streams (defined in KvAttributes/documents.ini).
						// if true, the output for any native documents is directed
						// to one or more auto-resolve stream: the documents
						// are put into the document store for further processing by Autonomy ETL.
						// Use KvADKRegisterAutoResolveStreams to set up all registered streams,
						// or KvADKRegisterOneAutoResolveStream to set up one registered stream.
						// Note: if m_outIsStream is false, m_filePath/m_extractDir MUST be specified.
						// Note: the content type and auto-resolve stream are established by the IniConfig
						// function calls - the timing of these function calls is to
						// be determined based on feeding constraints.

        public ExtNetSubFileExtractConfig()
        {
            m_sourceCharset = null;
            m_targetCharset = null;
            m_isLittleEndian = false;
            m_createDirectory = false;
            m_overwrite = false;
            m_excludeMailHeader = false;
            m_filePath = null;
            m_extractDir = null;
            m_outIsStream = false;
        }
    }
}

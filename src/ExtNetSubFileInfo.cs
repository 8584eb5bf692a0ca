using System;

namespace KvHtmlWrapper
{
    /// <summary>
    /// Describes one document in the extracted tree; documents refer to each other by index through
    /// m_parentIndex and m_childArray.
    /// </summary>
    public class ExtNetSubFileInfo
    {
	    public string m_subFileName;
	    public bool m_isMain;		// Is this the main document we started with?
	    public bool m_isAttachment;	// Is this an attachment document?
	    public bool m_isOLE; 		// Is this an embedded or linked document?
	    public bool m_isFolder;		// Is this an embedded folder format?
	    public int m_subFileSize;	// Container Attachment Size in bytes if no TMap
	    public bool m_needsExtraction;// For laid-out formats, may be false if region
						// extract has been disabled.
	    public bool m_isSecure;		// May be true if document was part of a ZIP/OOXML
	    public bool m_isExternal;		// OOXML containers only:
						// True if this document is referenced by an
						// infolink from another document in the tree.
						// False if there are no infolinks to it.
	    public bool m_isMailItem;		// True if this document is within an attached mail
						//(used only for E-mails with MS Office container).
	    public string m_charset;			// Does file have specific charset information?
						// NULL if no knowledge (eg Laid-out format).
	    public bool m_isLittleEndian;		// Is file little endian or big endian?
						// Only used for native doc in DBase/Excel.
	    public sbyte[] m_fileTime;			// time of last file modification
						// (if known - zero initialised if not)

	    public int m_parentIndex;		// Index of parent document (or -1 if top level)
	    /// <summary>
	    /// Readers must stop at the first -1 rather than at the array length, so any array stored
	    /// here has to end with -1.
	    /// </summary>
	    public int[] m_childArray;			// Array of child document indexes
						// (terminated by -1).

        public ExtNetSubFileInfo()
        {
		    m_subFileName = null;
		    m_isMain = false;
		    m_isAttachment = false;
		    m_isOLE = false;
		    m_isFolder = false;
		    m_subFileSize = 0;
		    m_needsExtraction = false;
		    m_isSecure = false;
		    m_isExternal = false;
		    m_isMailItem = false;
		    m_charset = null;
		    m_isLittleEndian = false;
		    m_fileTime = null;
		    // Starts at -1, the top-level value, so a record that is never linked to a parent
		    // reads as a root document.
		    m_parentIndex = -1;
		    m_childArray = null;
        }
    }
}

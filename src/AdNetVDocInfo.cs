using System;

namespace KvHtmlWrapper
{
    /// <summary>
    /// Holds the document type details as raw integer codes; AdNetStringDocInfo carries the same
    /// details with the character set, class and format as strings.
    /// </summary>
    public class AdNetVDocInfo
    {
        public int m_eCharSet;		// Character Type when opening a native file
        public int m_eClass;		// Document Class when opening a native file
		public int m_eFormat;		// Document Format when opening a native file
		public int m_lVersion;		// Version Number of the file (when one exists)
		public int m_lAttributes;	// Attributes which control document opening behaviour
    }
}

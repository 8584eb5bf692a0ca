using System;

namespace KvHtmlWrapper
{
    /// <summary>
    /// String form of the document type details, with getters and setters in get/set method style;
    /// every field is also public, so callers may set them directly.
    /// </summary>
    public class AdNetStringDocInfo
    {
	    public string m_eSCharSet;		// Character Type when opening a native file
	    public string m_eSClass;			// Document Class when opening a native file
	    public string m_eSFormat;			// Document Format when opening a native file
	    public int m_lVersion;			// Version Number of the file (when one exists)
	    public int m_lAttributes;			// Attributes which control document opening behaviour

        /// <summary>
        /// Strings start null and numbers start at zero, so an unset class or format reads as null
        /// rather than as an empty string.
        /// </summary>
        public AdNetStringDocInfo()
        {
	        m_eSCharSet = null; 
            m_eSClass = null;			
	        m_eSFormat = null;			
	        m_lVersion = 0; 		
	        m_lAttributes = 0;			
        }

        /// <summary>
        /// Each getter and setter passes the field through unchanged, with no validation, so null
        /// and any integer are accepted.
        /// </summary>
        public string geteScharSet()
        {
            return m_eSCharSet;
        }

        public string geteSClass()
        {
            return m_eSClass;

        }

        public string geteSFormat()
        {
            return m_eSFormat;
        }

        public int getlVersion()
        {
            return m_lVersion;

        }

        public int getlAttributes()
        {
            return m_lAttributes;
        }

        public void seteScharSet(string eSCharSet)
        {
            m_eSCharSet = eSCharSet;
        }

        public void seteSClass(string eSClass)
        {
            m_eSClass = eSClass;
        }


        public void seteSFormat(string eSFormat)
        {
            m_eSFormat = eSFormat;
        }


        public void setlVersion(int lVersion)
        {
            m_lVersion = lVersion;
        }


        public void setlAttributes(int lAttributes)
        {
            m_lAttributes = lAttributes;
        }


    }
}

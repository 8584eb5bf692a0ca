namespace KvHtmlWrapper
{
    /// <summary>
    /// Metadata of one subfile: each entry is a pair, the name at [0] and its value at [1].
    /// </summary>
    public class ExtNetSubFileMetadata
    {
        public string[][] m_metadata;

        public ExtNetSubFileMetadata()
        {
            m_metadata = null;
        }
    }
}

using System.Runtime.InteropServices;

namespace KvHtmlWrapper
{
    /// <summary>
    /// Binding to the native HTML export engine, the library "KvHtmlCWrapper"
    /// (libKvHtmlCWrapper.so). The struct holds the engine's state pointer, which starts null and
    /// which only the engine sets and frees.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct KvHtmlCWrapper
    {
        public void* m_pState;

        [DllImport("KvHtmlCWrapper")]
        public static extern int kvHtmlExptOpenDocument(KvHtmlCWrapper* pWrapper, string filePath);

        [DllImport("KvHtmlCWrapper")]
        public static extern int kvHtmlExptGetDocInfo(KvHtmlCWrapper* pWrapper, int docContextID, KVNetMainFileInfoRec* pMainFileInfo);

        [DllImport("KvHtmlCWrapper")]
        public static extern void kvHtmlExptCloseDocument(KvHtmlCWrapper* pWrapper, int docContextID);

        [DllImport("KvHtmlCWrapper")]
        public static extern void kvHtmlExptShutDown(KvHtmlCWrapper* pWrapper);
    }

    /// <summary>
    /// Main-file details as the engine fills them in kvHtmlExptGetDocInfo.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct KVNetMainFileInfoRec
    {
        public int charset;         // tagKVCharSet code of the file
        public int eSAdCharSet;     // tagKVCharSet code of the document type details
        public int eSAdClass;       // tagKVDocClass code
        public int eSAdFormat;      // tagKVDocFormat code
        public int lAdVersion;
        public int lAdAttributes;   // tagKVAdAttributes bits
        public int NumSubFiles;
        public int bLittleEndian;
    }

    /// <summary>
    /// Metadata of a subfile as the engine hands it over: nCount names and values, each a C string.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct tag_KVSubFileMetaData
    {
        public int nCount;
        public sbyte** ppName;
        public sbyte** ppValue;
    }
}

using System.Runtime.InteropServices;

namespace KvHtmlWrapper
{
    public partial class HtmlDotNet
    {
        // tagKVCharSet name of a charset code, the reverse of evaluateCharset.
        private string getCharSetString(int nCharSet)
        {
            return ((tagKVCharSet)nCharSet).ToString();
        }

        // tagKVDocClass name of a document class code.
        private string getDocClassString(int nDocClass)
        {
            return ((tagKVDocClass)nDocClass).ToString();
        }

        // tagKVDocFormat name of a document format code.
        private string getDocFormatString(int nDocFormat)
        {
            return ((tagKVDocFormat)nDocFormat).ToString();
        }

        // Copies each name and value out of the unmanaged metadata record.
        private unsafe string[][] constructMetaInfo(tag_KVSubFileMetaData *pSubFileMetaData)
        {
            string[][] metadata = new string[pSubFileMetaData->nCount][];
            for (int i = 0; i < pSubFileMetaData->nCount; i++)
            {
                metadata[i] = new string[] {
                    Marshal.PtrToStringAnsi((System.IntPtr)pSubFileMetaData->ppName[i]),
                    Marshal.PtrToStringAnsi((System.IntPtr)pSubFileMetaData->ppValue[i]) };
            }
            return metadata;
        }
    }
}

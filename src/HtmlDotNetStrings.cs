using System.Runtime.InteropServices;

namespace KvHtmlWrapper
{
    public partial class HtmlDotNet
    {
        // tagKVCharSet name of a charset code, the reverse of evaluateCharset.
        private char[] getCharSetString(int nCharSet)
        {
            return ((tagKVCharSet)nCharSet).ToString().ToCharArray();
        }

        // tagKVDocClass name of a document class code.
        private char[] getDocClassString(int nDocClass)
        {
            return ((tagKVDocClass)nDocClass).ToString().ToCharArray();
        }

        // tagKVDocFormat name of a document format code.
        private char[] getDocFormatString(int nDocFormat)
        {
            return ((tagKVDocFormat)nDocFormat).ToString().ToCharArray();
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

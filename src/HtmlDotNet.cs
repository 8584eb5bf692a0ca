/*
 * Wraps a native HTML export engine in a managed class that can be disposed. The constructor puts
 * a KvHtmlCWrapper struct in unmanaged memory, and each engine call passes a pointer to it. The
 * expected order is: construct, call extNetOpenDocument to get a document context id, pass that id
 * to extGetMainFileInfo and extNetCloseDocument, then Dispose. Dispose shuts the engine down and
 * frees the struct. Private helpers copy between native byte buffers and managed strings or
 * arrays, turn FILETIME ticks into Unix seconds, and map enum member names to values.
 */
using System;
using System.Runtime.InteropServices;

namespace KvHtmlWrapper
{
    // for callback 
    [return: MarshalAs(UnmanagedType.U1)]
    public delegate bool TestCallback(Object pCallingContext, int num);


    public partial class HtmlDotNet : IDisposable
    {
        /// <summary>
        /// Unmanaged memory that holds the engine's KvHtmlCWrapper struct. Its address never moves,
        /// so the engine can hold on to it between calls. The constructor allocates it, every
        /// engine call receives it, and Dispose(true) frees it and sets it to null so that a second
        /// Dispose does nothing.
        /// </summary>
        private unsafe KvHtmlCWrapper *m_pMyCObject;

        /* convert char * to .NET string */
        private unsafe void kvCharA2String(sbyte* s, out string ms)
        {
            // PtrToStringAnsi reads bytes up to the first zero and decodes them with the system
            // ANSI code page. A null pointer gives a null string, not an empty one.
            ms = Marshal.PtrToStringAnsi((IntPtr)s);
        }

        /*convert  sbyte* to  array */
        private unsafe sbyte[] kvCharA2SByteArray(sbyte* buf, int bufLen)
        {
            // Copies exactly bufLen bytes from buf into a new managed array. The copy does not
            // stop at a zero byte, so the caller must supply a bufLen that matches the readable
            // length at buf.
            int i;
            // Two extra slots follow the data. Both are set to zero below, so a reader that
            // expects a one-byte or a two-byte terminator finds one. For example, bufLen 3 gives
            // an array of length 5, with data in indexes 0 to 2 and zeros in 3 and 4.
            sbyte[] ret = new sbyte[bufLen+2];
        
                // Copies one byte at a time, because buf is a raw pointer and no managed array
                // overload applies to it.
                for (i = 0; i < bufLen; i++)
                {
                    // Any embedded zero bytes are copied as they are, so the data keeps its full
                    // length.
                    ret[i] = buf[i];
                }
                // This terminator sits right after the last data byte.
                ret[bufLen] = 0;
                // A second zero completes a two-byte terminator for wide-character readers.
                ret[bufLen + 1] = 0;
                // A bufLen of 0 returns a two-element array that holds only the terminators.
                return ret;
        }


        /// <summary>
        /// Copies a managed byte array into new unmanaged memory and returns the pointer. The byte
        /// count goes out through bufLen, and that count does not include the terminator. The
        /// caller owns the returned buffer and must release it with Marshal.FreeHGlobal. A null
        /// array throws when Length is read, before anything is allocated.
        /// </summary>
        private unsafe sbyte* kvSByteArray2CharA(sbyte[] sByteArray, int * bufLen)
        {
            int i;
            sbyte* buf;

            // The array's full length is used, so embedded zeros are copied and included in the
            // reported count.
            int nLen = sByteArray.Length;
            *bufLen = nLen;
            // The block is two bytes longer than the data. AllocHGlobal throws
            // OutOfMemoryException when it cannot allocate, and it does not zero the memory it
            // returns.
            buf = (sbyte*)Marshal.AllocHGlobal(nLen + 2);

            // Loops over the count just written through bufLen, which equals nLen.
            for (i = 0; i < *bufLen; i++)
            {
                buf[i] = sByteArray[i];
            }

            // One zero goes at index nLen. For a 4-byte array, indexes 0 to 3 hold the data and
            // index 4 is zero. Index 5 is not written, so it holds whatever AllocHGlobal returned.
            buf[*bufLen] = 0;
            // The pointer comes from AllocHGlobal, so it is freed with FreeHGlobal and not with
            // any native free routine.
            return buf;

        }

        /// <summary>
        /// Turns a Windows FILETIME value, which counts 100-nanosecond ticks from the FILETIME
        /// epoch, into Unix seconds written through t. It subtracts the tick offset between the
        /// FILETIME epoch and the Unix epoch, then divides by 10,000,000 ticks per second.
        /// </summary>
        private unsafe void FileTimeToUnixTime(Int64 pft, long *t)
        {
            long ltime;

            // Times before the Unix epoch become 0. For example, an input of 116444736000000000 +
            // 600000000 gives ltime 600000000, and 600000000 / 10000000 gives 60 seconds. The
            // integer division drops any fraction of a second.
            if (pft >= 116444736000000000L) 
	            ltime = pft - 116444736000000000L;
            else
	            ltime = 0;

            *t = (uint)(ltime/10000000);
        }

        //
        /*fill the managed struct from the unmanaged ones
        */
        private unsafe ExtNetSubFileMetadata constructSubFileMetadata(int *pError, tag_KVSubFileMetaData *pSubFileMetaData)
        {
            // Builds the managed wrapper for one subfile's metadata. Its only filled field is
            // m_metadata, which comes from constructMetaInfo reading the native record. The native
            // record stays owned by the caller.
            ExtNetSubFileMetadata metadata = new ExtNetSubFileMetadata();
            // pSubFileMetaData must point to a valid native record for the whole of this call.
            metadata.m_metadata = constructMetaInfo(pSubFileMetaData);

            // Each call returns a new object, so callers do not share metadata instances.
            return metadata;
        }

        //
        //Evaluate charset input e.g. KVCS_UTF8
        private tagKVCharSet evaluateCharset(string szInputString)
        {

            //different comparison types
            if(0==szInputString.CompareTo("KVCS_UNKNOWN"))
                return tagKVCharSet.KVCS_UNKNOWN;
            // String.CompareTo(string) uses a case-sensitive comparison under the current culture,
            // so "kvcs_sjis" does not match. A null szInputString throws NullReferenceException on
            // the first comparison. Each test compares the whole string, so "KVCS_2022_JP" does
            // not match "KVCS_2022_JP_8". That means the order of the tests changes only how many
            // comparisons run, never which member is returned.
            if(0==szInputString.CompareTo("KVCS_SJIS"))
                return tagKVCharSet.KVCS_SJIS;
            if(0==szInputString.CompareTo("KVCS_GB"))
                return tagKVCharSet.KVCS_GB;
            if(0==szInputString.CompareTo("KVCS_BIG5"))
                return tagKVCharSet.KVCS_BIG5;
            if(0==szInputString.CompareTo("KVCS_KSC"))
                return tagKVCharSet.KVCS_KSC;
            if(0==szInputString.CompareTo("KVCS_1250"))
                return tagKVCharSet.KVCS_1250;
            if(0==szInputString.CompareTo("KVCS_1251"))
                return tagKVCharSet.KVCS_1251;
            if(0==szInputString.CompareTo("KVCS_1252"))
                return tagKVCharSet.KVCS_1252;
            if(0==szInputString.CompareTo("KVCS_1253"))
                return tagKVCharSet.KVCS_1253;
            if(0==szInputString.CompareTo("KVCS_1254"))
                return tagKVCharSet.KVCS_1254;
            if(0==szInputString.CompareTo("KVCS_1255"))
                return tagKVCharSet.KVCS_1255;
            if(0==szInputString.CompareTo("KVCS_1256"))
                return tagKVCharSet.KVCS_1256;
            if(0==szInputString.CompareTo("KVCS_1257"))
                return tagKVCharSet.KVCS_1257;
            if(0==szInputString.CompareTo("KVCS_1258"))
                return tagKVCharSet.KVCS_1258;
            if(0==szInputString.CompareTo("KVCS_8859_1"))
                return tagKVCharSet.KVCS_8859_1;
            if(0==szInputString.CompareTo("KVCS_8859_2"))
                return tagKVCharSet.KVCS_8859_2;
            if(0==szInputString.CompareTo("KVCS_8859_3")) 
                return tagKVCharSet.KVCS_8859_3;
            if(0==szInputString.CompareTo("KVCS_8859_4")) 
                return tagKVCharSet.KVCS_8859_4;
            if(0==szInputString.CompareTo("KVCS_8859_5")) 
                return tagKVCharSet.KVCS_8859_5;
            if(0==szInputString.CompareTo("KVCS_8859_6"))
                return tagKVCharSet.KVCS_8859_6;
            if(0==szInputString.CompareTo("KVCS_8859_7"))
               return tagKVCharSet.KVCS_8859_7;
            if(0==szInputString.CompareTo("KVCS_8859_8"))
                return tagKVCharSet.KVCS_8859_8;
            if(0==szInputString.CompareTo("KVCS_8859_9"))
                return tagKVCharSet.KVCS_8859_9;
            if(0==szInputString.CompareTo("KVCS_8859_14"))
                return tagKVCharSet.KVCS_8859_14;
            if(0==szInputString.CompareTo("KVCS_8859_15"))
                return tagKVCharSet.KVCS_8859_15;
            if(0==szInputString.CompareTo("KVCS_437"))
                return tagKVCharSet.KVCS_437;
            if(0==szInputString.CompareTo("KVCS_737"))
                return tagKVCharSet.KVCS_737;
            if(0==szInputString.CompareTo("KVCS_775"))
                return tagKVCharSet.KVCS_775;
            if(0==szInputString.CompareTo("KVCS_850"))
                return tagKVCharSet.KVCS_850;
            if(0==szInputString.CompareTo("KVCS_851"))
                return tagKVCharSet.KVCS_851;
            if(0==szInputString.CompareTo("KVCS_852"))
                return tagKVCharSet.KVCS_852;
            if(0==szInputString.CompareTo("KVCS_855"))
                return tagKVCharSet.KVCS_855;
            if(0==szInputString.CompareTo("KVCS_857"))
                return tagKVCharSet.KVCS_857;
            if(0==szInputString.CompareTo("KVCS_860"))
                return tagKVCharSet.KVCS_860;
            if(0==szInputString.CompareTo("KVCS_861"))
                return tagKVCharSet.KVCS_861;
            if(0==szInputString.CompareTo("KVCS_862"))
                return tagKVCharSet.KVCS_862;
            if(0==szInputString.CompareTo("KVCS_863"))
                return tagKVCharSet.KVCS_863;
            if(0==szInputString.CompareTo("KVCS_864"))
                return tagKVCharSet.KVCS_864;
            if(0==szInputString.CompareTo("KVCS_865"))
                return tagKVCharSet.KVCS_865;
            if(0==szInputString.CompareTo("KVCS_866"))
                return tagKVCharSet.KVCS_866;
            if(0==szInputString.CompareTo("KVCS_869"))
                return tagKVCharSet.KVCS_869;
            if(0==szInputString.CompareTo("KVCS_874"))
                return tagKVCharSet.KVCS_874;
            if(0==szInputString.CompareTo("KVCS_PDFMACDOC"))
                return tagKVCharSet.KVCS_PDFMACDOC;
            if(0==szInputString.CompareTo("KVCS_PDFWINDOC"))
                return tagKVCharSet.KVCS_PDFWINDOC;
            if(0==szInputString.CompareTo("KVCS_STDENC"))
                return tagKVCharSet.KVCS_STDENC;
            if(0==szInputString.CompareTo("KVCS_PDFDOC"))
                return tagKVCharSet.KVCS_PDFDOC;
            if(0==szInputString.CompareTo("KVCS_037"))
                return tagKVCharSet.KVCS_037;
            if(0==szInputString.CompareTo("KVCS_1026"))
                return tagKVCharSet.KVCS_1026;
            if(0==szInputString.CompareTo("KVCS_500"))
                return tagKVCharSet.KVCS_500; 
            if(0==szInputString.CompareTo("KVCS_875"))
                return tagKVCharSet.KVCS_875;
            if(0==szInputString.CompareTo("KVCS_LMBCS"))
                return tagKVCharSet.KVCS_LMBCS;
            if(0==szInputString.CompareTo("KVCS_UNICODE"))
                return tagKVCharSet.KVCS_UNICODE;
            if(0==szInputString.CompareTo("KVCS_UTF16"))
                return tagKVCharSet.KVCS_UTF16;
            if(0==szInputString.CompareTo("KVCS_UTF8"))
                return tagKVCharSet.KVCS_UTF8;
            if(0==szInputString.CompareTo("KVCS_UTF7"))
                return tagKVCharSet.KVCS_UTF7;
            if(0==szInputString.CompareTo("KVCS_2022_JP"))
                return tagKVCharSet.KVCS_2022_JP;
            if(0==szInputString.CompareTo("KVCS_2022_CN"))
                return tagKVCharSet.KVCS_2022_CN;
            if(0==szInputString.CompareTo("KVCS_2022_KR"))
                return tagKVCharSet.KVCS_2022_KR;
            if(0==szInputString.CompareTo("KVCS_WP6X"))
                return tagKVCharSet.KVCS_WP6X;
            if(0==szInputString.CompareTo("KVCS_10000"))
                return tagKVCharSet.KVCS_10000;
            if(0==szInputString.CompareTo("KVCS_KSC5601"))
                return tagKVCharSet.KVCS_KSC5601;
            if(0==szInputString.CompareTo("KVCS_GB2312"))
                return tagKVCharSet.KVCS_GB2312;
            if(0==szInputString.CompareTo("KVCS_GB12345"))
                return tagKVCharSet.KVCS_GB12345;
            if(0==szInputString.CompareTo("KVCS_CNS11643"))
                return tagKVCharSet.KVCS_CNS11643;
            if(0==szInputString.CompareTo("KVCS_JIS0201"))
                return tagKVCharSet.KVCS_JIS0201;
            if(0==szInputString.CompareTo("KVCS_JIS0212"))
                return tagKVCharSet.KVCS_JIS0212;
            if(0==szInputString.CompareTo("KVCS_EUC_JP"))
                return tagKVCharSet.KVCS_EUC_JP;
            if(0==szInputString.CompareTo("KVCS_EUC_GB"))
                return tagKVCharSet.KVCS_EUC_GB;
            if(0==szInputString.CompareTo("KVCS_EUC_BIG5"))
                return tagKVCharSet.KVCS_EUC_BIG5;
            if(0==szInputString.CompareTo("KVCS_EUC_KSC"))
                return tagKVCharSet.KVCS_EUC_KSC;
            if(0==szInputString.CompareTo("KVCS_424"))
                return tagKVCharSet.KVCS_424;
            if(0==szInputString.CompareTo("KVCS_856"))
                return tagKVCharSet.KVCS_856;
            if(0==szInputString.CompareTo("KVCS_1006"))
                return tagKVCharSet.KVCS_1006;
            if(0==szInputString.CompareTo("KVCS_KOI8R"))
                return tagKVCharSet.KVCS_KOI8R;
            if(0==szInputString.CompareTo("KVCS_PDF_JAPAN1"))
                return tagKVCharSet.KVCS_PDF_JAPAN1;
            if(0==szInputString.CompareTo("KVCS_PDF_KOREA1"))
                return tagKVCharSet.KVCS_PDF_KOREA1;
            if(0==szInputString.CompareTo("KVCS_PDF_GB1"))
                return tagKVCharSet.KVCS_PDF_GB1;
            if(0==szInputString.CompareTo("KVCS_PDF_CNS1"))
                return tagKVCharSet.KVCS_PDF_CNS1;
            if(0==szInputString.CompareTo("KVCS_2022_JP_8"))
                return tagKVCharSet.KVCS_2022_JP_8;
            
        

            // A name that matches nothing falls through to KVCS_UNKNOWN, the same result as the
            // explicit "KVCS_UNKNOWN" name. A caller cannot tell an unrecognised name from a
            // request for unknown.
            return tagKVCharSet.KVCS_UNKNOWN;
        
        }

        //routine to evaluate the input string and return no pertaining to string type
        private int htmlEvaluateEnums(string szInputString, int nType)
        {

            // nType selects the table: 0 for charset names, 1 for tagKVSAConvert, 2 for
            // tagKVConvertFormat, 3 for tagKVLanguage, 4 for tagKVStyleSheetLinkType and 5 for
            // KVHeaderConvert. The matching member comes back as an int. If the name is
            // unrecognised or nType falls outside 0 to 5, the method returns 0, so a result of 0
            // alone does not prove that the name matched.
            switch(nType)
            {
                // These are the same names as in evaluateCharset, returned as int. When a charset
                // name is added or removed, both lists must change together.
                case 0:
                    {
                        //different comparison types
                        if(0==szInputString.CompareTo("KVCS_UNKNOWN"))
                            return ((int)tagKVCharSet.KVCS_UNKNOWN);
                        if(0==szInputString.CompareTo("KVCS_SJIS"))
                            return ((int)tagKVCharSet.KVCS_SJIS);
                        if(0==szInputString.CompareTo("KVCS_GB"))
                            return ((int)tagKVCharSet.KVCS_GB);
                        if(0==szInputString.CompareTo("KVCS_BIG5"))
                            return( (int)tagKVCharSet.KVCS_BIG5);
                        if(0==szInputString.CompareTo("KVCS_KSC"))
                            return ((int)tagKVCharSet.KVCS_KSC);
                        if(0==szInputString.CompareTo("KVCS_1250"))
                            return ((int)tagKVCharSet.KVCS_1250);
                        if(0==szInputString.CompareTo("KVCS_1251"))
                            return ((int)tagKVCharSet.KVCS_1251);
                        if(0==szInputString.CompareTo("KVCS_1252"))
                            return ((int)tagKVCharSet.KVCS_1252);
                        if(0==szInputString.CompareTo("KVCS_1253"))
                            return ((int)tagKVCharSet.KVCS_1253);
                        if(0==szInputString.CompareTo("KVCS_1254"))
                            return ((int)tagKVCharSet.KVCS_1254);
                        if(0==szInputString.CompareTo("KVCS_1255"))
                            return ((int)tagKVCharSet.KVCS_1255);
                        if(0==szInputString.CompareTo("KVCS_1256"))
                            return ((int)tagKVCharSet.KVCS_1256);
                        if(0==szInputString.CompareTo("KVCS_1257"))
                            return ((int)tagKVCharSet.KVCS_1257);
                        if(0==szInputString.CompareTo("KVCS_1258"))
                            return ((int)tagKVCharSet.KVCS_1258);
                        if(0==szInputString.CompareTo("KVCS_8859_1"))
                            return ((int)tagKVCharSet.KVCS_8859_1);
                        if(0==szInputString.CompareTo("KVCS_8859_2"))
                            return ((int)tagKVCharSet.KVCS_8859_2);
                        if(0==szInputString.CompareTo("KVCS_8859_3")) 
                            return ((int)tagKVCharSet.KVCS_8859_3);
                        if(0==szInputString.CompareTo("KVCS_8859_4")) 
                            return ((int)tagKVCharSet.KVCS_8859_4);
                        if(0==szInputString.CompareTo("KVCS_8859_5")) 
                            return ((int)tagKVCharSet.KVCS_8859_5);
                        if(0==szInputString.CompareTo("KVCS_8859_6"))
                            return ((int)tagKVCharSet.KVCS_8859_6);
                        if(0==szInputString.CompareTo("KVCS_8859_7"))
                           return ((int)tagKVCharSet.KVCS_8859_7);
                        if(0==szInputString.CompareTo("KVCS_8859_8"))
                            return ((int)tagKVCharSet.KVCS_8859_8);
                        if(0==szInputString.CompareTo("KVCS_8859_9"))
                            return ((int)tagKVCharSet.KVCS_8859_9);
                        if(0==szInputString.CompareTo("KVCS_8859_14"))
                            return ((int)tagKVCharSet.KVCS_8859_14);
                        if(0==szInputString.CompareTo("KVCS_8859_15"))
                            return ((int)tagKVCharSet.KVCS_8859_15);
                        if(0==szInputString.CompareTo("KVCS_437"))
                            return ((int)tagKVCharSet.KVCS_437);
                        if(0==szInputString.CompareTo("KVCS_737"))
                            return ((int)tagKVCharSet.KVCS_737);
                        if(0==szInputString.CompareTo("KVCS_775"))
                            return ((int)tagKVCharSet.KVCS_775);
                        if(0==szInputString.CompareTo("KVCS_850"))
                            return ((int)tagKVCharSet.KVCS_850);
                        if(0==szInputString.CompareTo("KVCS_851"))
                            return ((int)tagKVCharSet.KVCS_851);
                        if(0==szInputString.CompareTo("KVCS_852"))
                            return ((int)tagKVCharSet.KVCS_852);
                        if(0==szInputString.CompareTo("KVCS_855"))
                            return ((int)tagKVCharSet.KVCS_855);
                        if(0==szInputString.CompareTo("KVCS_857"))
                            return ((int)tagKVCharSet.KVCS_857);
                        if(0==szInputString.CompareTo("KVCS_860"))
                            return ((int)tagKVCharSet.KVCS_860);
                        if(0==szInputString.CompareTo("KVCS_861"))
                            return ((int)tagKVCharSet.KVCS_861);
                        if(0==szInputString.CompareTo("KVCS_862"))
                            return ((int)tagKVCharSet.KVCS_862);
                        if(0==szInputString.CompareTo("KVCS_863"))
                            return ((int)tagKVCharSet.KVCS_863);
                        if(0==szInputString.CompareTo("KVCS_864"))
                            return ((int)tagKVCharSet.KVCS_864);
                        if(0==szInputString.CompareTo("KVCS_865"))
                            return ((int)tagKVCharSet.KVCS_865);
                        if(0==szInputString.CompareTo("KVCS_866"))
                            return ((int)tagKVCharSet.KVCS_866);
                        if(0==szInputString.CompareTo("KVCS_869"))
                            return ((int)tagKVCharSet.KVCS_869);
                        if(0==szInputString.CompareTo("KVCS_874"))
                            return ((int)tagKVCharSet.KVCS_874);
                        if(0==szInputString.CompareTo("KVCS_PDFMACDOC"))
                            return ((int)tagKVCharSet.KVCS_PDFMACDOC);
                        if(0==szInputString.CompareTo("KVCS_PDFWINDOC"))
                            return ((int)tagKVCharSet.KVCS_PDFWINDOC);
                        if(0==szInputString.CompareTo("KVCS_STDENC"))
                            return ((int)tagKVCharSet.KVCS_STDENC);
                        if(0==szInputString.CompareTo("KVCS_PDFDOC"))
                            return ((int)tagKVCharSet.KVCS_PDFDOC);
                        if(0==szInputString.CompareTo("KVCS_037"))
                            return ((int)tagKVCharSet.KVCS_037);
                        if(0==szInputString.CompareTo("KVCS_1026"))
                            return ((int)tagKVCharSet.KVCS_1026);
                        if(0==szInputString.CompareTo("KVCS_500"))
                            return ((int)tagKVCharSet.KVCS_500); 
                        if(0==szInputString.CompareTo("KVCS_875"))
                            return ((int)tagKVCharSet.KVCS_875);
                        if(0==szInputString.CompareTo("KVCS_LMBCS"))
                            return ((int)tagKVCharSet.KVCS_LMBCS);
                        if(0==szInputString.CompareTo("KVCS_UNICODE"))
                            return ((int)tagKVCharSet.KVCS_UNICODE);
                        if(0==szInputString.CompareTo("KVCS_UTF16"))
                            return ((int)tagKVCharSet.KVCS_UTF16);
                        if(0==szInputString.CompareTo("KVCS_UTF8"))
                            return ((int)tagKVCharSet.KVCS_UTF8);
                        if(0==szInputString.CompareTo("KVCS_UTF7"))
                            return ((int)tagKVCharSet.KVCS_UTF7);
                        if(0==szInputString.CompareTo("KVCS_2022_JP"))
                            return ((int)tagKVCharSet.KVCS_2022_JP);
                        if(0==szInputString.CompareTo("KVCS_2022_CN"))
                            return ((int)tagKVCharSet.KVCS_2022_CN);
                        if(0==szInputString.CompareTo("KVCS_2022_KR"))
                            return ((int)tagKVCharSet.KVCS_2022_KR);
                        if(0==szInputString.CompareTo("KVCS_WP6X"))
                            return ((int)tagKVCharSet.KVCS_WP6X);
                        if(0==szInputString.CompareTo("KVCS_10000"))
                            return ((int)tagKVCharSet.KVCS_10000);
                        if(0==szInputString.CompareTo("KVCS_KSC5601"))
                            return ((int)tagKVCharSet.KVCS_KSC5601);
                        if(0==szInputString.CompareTo("KVCS_GB2312"))
                            return ((int)tagKVCharSet.KVCS_GB2312);
                        if(0==szInputString.CompareTo("KVCS_GB12345"))
                            return ((int)tagKVCharSet.KVCS_GB12345);
                        if(0==szInputString.CompareTo("KVCS_CNS11643"))
                            return ((int)tagKVCharSet.KVCS_CNS11643);
                        if(0==szInputString.CompareTo("KVCS_JIS0201"))
                            return ((int)tagKVCharSet.KVCS_JIS0201);
                        if(0==szInputString.CompareTo("KVCS_JIS0212"))
                            return ((int)tagKVCharSet.KVCS_JIS0212);
                        if(0==szInputString.CompareTo("KVCS_EUC_JP"))
                            return ((int)tagKVCharSet.KVCS_EUC_JP);
                        if(0==szInputString.CompareTo("KVCS_EUC_GB"))
                            return ((int)tagKVCharSet.KVCS_EUC_GB);
                        if(0==szInputString.CompareTo("KVCS_EUC_BIG5"))
                            return ((int)tagKVCharSet.KVCS_EUC_BIG5);
                        if(0==szInputString.CompareTo("KVCS_EUC_KSC"))
                            return ((int)tagKVCharSet.KVCS_EUC_KSC);
                        if(0==szInputString.CompareTo("KVCS_424"))
                            return ((int)tagKVCharSet.KVCS_424);
                        if(0==szInputString.CompareTo("KVCS_856"))
                            return ((int)tagKVCharSet.KVCS_856);
                        if(0==szInputString.CompareTo("KVCS_1006"))
                            return ((int)tagKVCharSet.KVCS_1006);
                        if(0==szInputString.CompareTo("KVCS_KOI8R"))
                            return ((int)tagKVCharSet.KVCS_KOI8R);
                        if(0==szInputString.CompareTo("KVCS_PDF_JAPAN1"))
                            return ((int)tagKVCharSet.KVCS_PDF_JAPAN1);
                        if(0==szInputString.CompareTo("KVCS_PDF_KOREA1"))
                            return ((int)tagKVCharSet.KVCS_PDF_KOREA1);
                        if(0==szInputString.CompareTo("KVCS_PDF_GB1"))
                            return ((int)tagKVCharSet.KVCS_PDF_GB1);
                        if(0==szInputString.CompareTo("KVCS_PDF_CNS1"))
                            return ((int)tagKVCharSet.KVCS_PDF_CNS1);
                        if(0==szInputString.CompareTo("KVCS_2022_JP_8"))
                            return ((int)tagKVCharSet.KVCS_2022_JP_8);
                        // C# cases cannot fall through, so each break jumps to the shared return 0
                        // after the switch.
                        break;

                    }

                // These are names of tagKVSAConvert members. The same CompareTo rules apply,
                // including case sensitivity.
                case 1:
                    {
                        if(0==szInputString.CompareTo("SA_BaseOnDocument"))
                            return ((int)tagKVSAConvert.SA_BaseOnDocument);
                        if(0==szInputString.CompareTo("SA_NoBorder"))
                            return ((int)tagKVSAConvert.SA_NoBorder);
                        if(0==szInputString.CompareTo("SA_Border"))
                            return ((int)tagKVSAConvert.SA_Border);
                        break;
                    }

                // These are names of tagKVConvertFormat members, and each is returned as its int
                // value.
                case 2:
                    {
                        if(0==szInputString.CompareTo("KVGFX_GIF"))
                            return ((int)tagKVConvertFormat.KVGFX_GIF);
                        if(0==szInputString.CompareTo("KVGFX_JPEG"))
                            return ((int)tagKVConvertFormat.KVGFX_JPEG);
                        if(0==szInputString.CompareTo("KVGFX_PNG"))
                            return ((int)tagKVConvertFormat.KVGFX_PNG);
                        if(0==szInputString.CompareTo("KVGFX_CGM"))
                            return ((int)tagKVConvertFormat.KVGFX_CGM);
                        if(0==szInputString.CompareTo("KVGFX_WMF"))
                            return ((int)tagKVConvertFormat.KVGFX_WMF);
                        if(0==szInputString.CompareTo("KVGFX_JAVA"))
                            return ((int)tagKVConvertFormat.KVGFX_JAVA);
                        if(0==szInputString.CompareTo("KVGFX_HTML"))
                            return ((int)tagKVConvertFormat.KVGFX_HTML);
                        break;

                    }

                // These are names of tagKVLanguage members.
                case 3:
                    {
                        if(0==szInputString.CompareTo("Language_UNKNOWN"))
                            return ((int)tagKVLanguage.Language_UNKNOWN);
                        if(0==szInputString.CompareTo("Language_TRADITIONAL_CHINESE"))
                            return ((int)tagKVLanguage.Language_TRADITIONAL_CHINESE);
                        if(0==szInputString.CompareTo("Language_SIMPLIFIED_CHINESE"))
                            return ((int)tagKVLanguage.Language_SIMPLIFIED_CHINESE);
                        if(0==szInputString.CompareTo("Language_CZECH"))
                            return ((int)tagKVLanguage.Language_CZECH);
                        if(0==szInputString.CompareTo("Language_DANISH"))
                            return ((int)tagKVLanguage.Language_DANISH);
                        if(0==szInputString.CompareTo("Language_DUTCH"))
                            return ((int)tagKVLanguage.Language_DUTCH);
                        if(0==szInputString.CompareTo("Language_ENGLISH"))
                            return ((int)tagKVLanguage.Language_ENGLISH);
                        if(0==szInputString.CompareTo("Language_FINNISH"))
                            return ((int)tagKVLanguage.Language_FINNISH);
                        if(0==szInputString.CompareTo("Language_FRENCH"))
                            return ((int)tagKVLanguage.Language_FRENCH);
                        if(0==szInputString.CompareTo("Language_GERMAN"))
                            return ((int)tagKVLanguage.Language_GERMAN);
                        if(0==szInputString.CompareTo("Language_GREEK"))
                            return ((int)tagKVLanguage.Language_GREEK);
                        if(0==szInputString.CompareTo("Language_HUNGARIAN"))
                            return ((int)tagKVLanguage.Language_HUNGARIAN);
                        if(0==szInputString.CompareTo("Language_ICELANDIC"))
                            return ((int)tagKVLanguage.Language_ICELANDIC);
                        if(0==szInputString.CompareTo("Language_ITALIAN"))
                            return ((int)tagKVLanguage.Language_ITALIAN);
                        if(0==szInputString.CompareTo("Language_JAPANESE"))
                            return ((int)tagKVLanguage.Language_JAPANESE);
                        if(0==szInputString.CompareTo("Language_KOREAN"))
                            return ((int)tagKVLanguage.Language_KOREAN);
                        if(0==szInputString.CompareTo("Language_NORWEGIAN"))
                            return ((int)tagKVLanguage.Language_NORWEGIAN);
                        if(0==szInputString.CompareTo("Language_POLISH"))
                            return ((int)tagKVLanguage.Language_POLISH);
                        if(0==szInputString.CompareTo("Language_PORTUGUESE"))
                            return ((int)tagKVLanguage.Language_PORTUGUESE);
                        if(0==szInputString.CompareTo("Language_RUSSIAN"))
                            return ((int)tagKVLanguage.Language_RUSSIAN);
                        if(0==szInputString.CompareTo("Language_SLOVAK"))
                            return ((int)tagKVLanguage.Language_SLOVAK);
                        if(0==szInputString.CompareTo("Language_SPANISH"))
                            return ((int)tagKVLanguage.Language_SPANISH);
                        if(0==szInputString.CompareTo("Language_SWEDISH"))
                            return ((int)tagKVLanguage.Language_SWEDISH);
                        if(0==szInputString.CompareTo("Language_TURKISH"))
                            return ((int)tagKVLanguage.Language_TURKISH);
                        if(0==szInputString.CompareTo("Language_VIETNAMESE"))
                            return ((int)tagKVLanguage.Language_VIETNAMESE);
                        if(0==szInputString.CompareTo("Language_THAI"))
                            return ((int)tagKVLanguage.Language_THAI);
                        if(0==szInputString.CompareTo("Language_ARABIC"))
                            return ((int)tagKVLanguage.Language_ARABIC);
                        if(0==szInputString.CompareTo("Language_HEBREW"))
                            return ((int)tagKVLanguage.Language_HEBREW);
                        // Language_LAST_LANG is accepted as a name here as well, so its value can
                        // come back like any ordinary language.
                        if(0==szInputString.CompareTo("Language_LAST_LANG"))
                            return ((int)tagKVLanguage.Language_LAST_LANG);
                        break;

                    }

                // These are names of tagKVStyleSheetLinkType members.
                case 4:
                    {
                        if(0==szInputString.CompareTo("STYLESHEET_DISABLED"))
                            return ((int)tagKVStyleSheetLinkType.STYLESHEET_DISABLED);
                        if(0==szInputString.CompareTo("CSS_INLINE"))
                            return ((int)tagKVStyleSheetLinkType.CSS_INLINE);
                        if(0==szInputString.CompareTo("CSS_TOFILE"))
                            return ((int)tagKVStyleSheetLinkType.CSS_TOFILE);
                        break;

                    }
                // These are names of KVHeaderConvert members.
                case 5:
                    {
                        if(0==szInputString.CompareTo("KVHC_DocHeadingsOnly"))
                            return ((int)KVHeaderConvert.KVHC_DocHeadingsOnly);
                        if(0==szInputString.CompareTo("KVHC_CreateHeadingsAlways"))
                            return ((int)KVHeaderConvert.KVHC_CreateHeadingsAlways);
                        break;
                
                    }
                // An nType outside 0 to 5 gets the same 0 as an unrecognised name.
                default:
                    break;

            }
            // Every path that does not return from inside a case ends here.
            return 0;
        }

        /// <summary>
        /// Allocates unmanaged memory sized to KvHtmlCWrapper and writes a default-constructed
        /// struct into it. AllocHGlobal does not clear memory, so that assignment is what gives
        /// every field a known starting value. The instance owns the block until Dispose.
        /// </summary>
        public unsafe HtmlDotNet()
        {

            // sizeof on the struct needs an unsafe context. AllocHGlobal throws
            // OutOfMemoryException on failure, in which case no object is built.
            m_pMyCObject = (KvHtmlCWrapper*)Marshal.AllocHGlobal(sizeof(KvHtmlCWrapper));
            *m_pMyCObject = new KvHtmlCWrapper();
        }

      
        //destructor 
        private unsafe void destroyCObject()
        {
            // The engine is shut down through the pointer first, while the struct is still
            // allocated. The memory that holds it is freed only after that.
            KvHtmlCWrapper.kvHtmlExptShutDown(m_pMyCObject);
            if (m_pMyCObject != null)
                Marshal.FreeHGlobal((IntPtr)m_pMyCObject);
        }


        /// <summary>
        /// Opens the file in the engine and returns its document context, or -1 where the engine
        /// cannot open it.
        /// </summary>
        public unsafe int extNetOpenDocument(string filePath)
        {
            // Passes the engine's return value straight through with no check, so the caller must
            // test for -1 before using the id in any other call.
            return KvHtmlCWrapper.kvHtmlExptOpenDocument(m_pMyCObject, filePath);
        }


        /// <summary>
        /// Allocates a temporary native record and has the engine fill it for docContextID. It then
        /// copies each field into a new managed ExtNetMainFileInfo, turning enum codes into
        /// strings, and frees the record before returning. docContextID should be a value returned
        /// by extNetOpenDocument.
        /// </summary>
        public unsafe ExtNetMainFileInfo extGetMainFileInfo(int docContextID)
        {
            KVNetMainFileInfoRec *pMainFileInfo;
            // The record sits in unmanaged memory at a fixed address, so the engine can write
            // through the pointer.
            pMainFileInfo = (KVNetMainFileInfoRec*)Marshal.AllocHGlobal(sizeof(KVNetMainFileInfoRec));
            *pMainFileInfo = new KVNetMainFileInfoRec();
            // The return value of kvHtmlExptGetDocInfo is not read. The copies below take whatever
            // the record holds after the call, which is the defaults from the previous line for
            // any field the engine left unwritten.
            KvHtmlCWrapper.kvHtmlExptGetDocInfo(m_pMyCObject, docContextID, pMainFileInfo);

            // The managed result is built separately, so none of its fields point into the native
            // record that is freed below.
            ExtNetMainFileInfo mainFileInfo = new ExtNetMainFileInfo();
            

            //populate the return data here
            mainFileInfo.m_charset = getCharSetString(pMainFileInfo->charset);
            // eSAdCharSet goes through the same charset-to-string conversion as charset.
            mainFileInfo.m_eSAdCharSet = getCharSetString(pMainFileInfo->eSAdCharSet);
            // Class and format codes are turned into strings by their own converters.
            mainFileInfo.m_eSAdClass = getDocClassString(pMainFileInfo->eSAdClass);
            mainFileInfo.m_eSAdFormat = getDocFormatString(pMainFileInfo->eSAdFormat);
            // The version and attribute fields are plain numbers and are copied as they are.
            mainFileInfo.m_lAdVersion = pMainFileInfo->lAdVersion;
            mainFileInfo.m_lAdAttributes = pMainFileInfo->lAdAttributes;
            // NumSubFiles is copied as a count and is not checked here.
            mainFileInfo.m_numSubFiles = pMainFileInfo->NumSubFiles;

            // Read like a C boolean: zero means false, and any nonzero value means true.
            if (pMainFileInfo->bLittleEndian == 0)
            {
                mainFileInfo.m_isLittleEndian = false;
            }
            else
            {
                mainFileInfo.m_isLittleEndian = true;
            }

            // Tests one bit of lAdAttributes. If that KVCA_HAS_CONTENT bit is set, the AND result
            // is nonzero and m_hasContent becomes true, whatever the other bits hold. The full
            // value is still kept in m_lAdAttributes for callers that need the other flags.
            if ((pMainFileInfo->lAdAttributes & (int)tagKVAdAttributes.KVCA_HAS_CONTENT) != 0)
            {
                mainFileInfo.m_hasContent = true;
            }
            else
            {
                mainFileInfo.m_hasContent = false;
            }

            
           
            // Every read through pMainFileInfo must come before this line, because the memory is
            // released here.
            Marshal.FreeHGlobal((IntPtr)pMainFileInfo);

            // The returned object owns no unmanaged memory.
            return mainFileInfo;
        }


        /// <summary>
        /// Passes the context id to the engine's close call as it is and returns nothing, so the
        /// caller gets no result from the close.
        /// </summary>
        public unsafe void extNetCloseDocument(int lExtContext)
        {
            KvHtmlCWrapper.kvHtmlExptCloseDocument(m_pMyCObject, lExtContext);
        }

        /// <summary>
        /// Shuts the engine down but does not free m_pMyCObject. The memory stays allocated until
        /// Dispose, which calls the native shutdown again before freeing it.
        /// </summary>
        public unsafe void htmlExptShutDown()
        {
            KvHtmlCWrapper.kvHtmlExptShutDown(m_pMyCObject);
        }

        /// <summary>
        /// Does work only when disposing is true and the pointer is non-null. A call with false
        /// frees nothing, so the unmanaged block is released only through the public Dispose. An
        /// override should call this base method so the engine still shuts down and the memory is
        /// still freed.
        /// </summary>
        protected virtual unsafe void Dispose(bool disposing)
        {
            if (disposing && m_pMyCObject != null)
            {
                // The same order as in destroyCObject: shut the engine down through the pointer
                // first, then free the memory that holds it. Clearing the pointer makes a second
                // Dispose do nothing.
                KvHtmlCWrapper.kvHtmlExptShutDown(m_pMyCObject);
                Marshal.FreeHGlobal((IntPtr)m_pMyCObject);
                m_pMyCObject = null;
            }
        }

        /// <summary>
        /// The public entry point of IDisposable. Calling it more than once is harmless, because
        /// Dispose(true) nulls the pointer on the first call.
        /// </summary>
        public void Dispose()
        {
            // Call the protected Dispose method to free resources
            // held by the object. Passing true indicates that the method
            // is called by user code and not by the runtime.
            //
            Dispose(true);
            // Suppress finalization for this object, since we have already
            // freed its resources.
            System.GC.SuppressFinalize(this);
        }
    }
}

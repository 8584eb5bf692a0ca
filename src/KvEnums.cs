namespace KvHtmlWrapper
{
    /// <summary>
    /// Character sets, in the order that HtmlDotNet.evaluateCharset tests their names, so each
    /// member's value is its place in that list.
    /// </summary>
    public enum tagKVCharSet
    {
        KVCS_UNKNOWN, KVCS_SJIS, KVCS_GB, KVCS_BIG5, KVCS_KSC, KVCS_1250, KVCS_1251, KVCS_1252,
        KVCS_1253, KVCS_1254, KVCS_1255, KVCS_1256, KVCS_1257, KVCS_1258, KVCS_8859_1, KVCS_8859_2,
        KVCS_8859_3, KVCS_8859_4, KVCS_8859_5, KVCS_8859_6, KVCS_8859_7, KVCS_8859_8, KVCS_8859_9,
        KVCS_8859_14, KVCS_8859_15, KVCS_437, KVCS_737, KVCS_775, KVCS_850, KVCS_851, KVCS_852,
        KVCS_855, KVCS_857, KVCS_860, KVCS_861, KVCS_862, KVCS_863, KVCS_864, KVCS_865, KVCS_866,
        KVCS_869, KVCS_874, KVCS_PDFMACDOC, KVCS_PDFWINDOC, KVCS_STDENC, KVCS_PDFDOC, KVCS_037,
        KVCS_1026, KVCS_500, KVCS_875, KVCS_LMBCS, KVCS_UNICODE, KVCS_UTF16, KVCS_UTF8, KVCS_UTF7,
        KVCS_2022_JP, KVCS_2022_CN, KVCS_2022_KR, KVCS_WP6X, KVCS_10000, KVCS_KSC5601,
        KVCS_GB2312, KVCS_GB12345, KVCS_CNS11643, KVCS_JIS0201, KVCS_JIS0212, KVCS_EUC_JP,
        KVCS_EUC_GB, KVCS_EUC_BIG5, KVCS_EUC_KSC, KVCS_424, KVCS_856, KVCS_1006, KVCS_KOI8R,
        KVCS_PDF_JAPAN1, KVCS_PDF_KOREA1, KVCS_PDF_GB1, KVCS_PDF_CNS1, KVCS_2022_JP_8
    }

    // Conversion modes of structured-access documents (htmlEvaluateEnums, case 1).
    public enum tagKVSAConvert
    {
        SA_BaseOnDocument, SA_NoBorder, SA_Border
    }

    // Graphics output formats (htmlEvaluateEnums, case 2).
    public enum tagKVConvertFormat
    {
        KVGFX_GIF, KVGFX_JPEG, KVGFX_PNG, KVGFX_CGM, KVGFX_WMF, KVGFX_JAVA, KVGFX_HTML
    }

    // Languages (htmlEvaluateEnums, case 3).
    public enum tagKVLanguage
    {
        Language_UNKNOWN, Language_TRADITIONAL_CHINESE, Language_SIMPLIFIED_CHINESE,
        Language_CZECH, Language_DANISH, Language_DUTCH, Language_ENGLISH, Language_FINNISH,
        Language_FRENCH, Language_GERMAN, Language_GREEK, Language_HUNGARIAN,
        Language_ICELANDIC, Language_ITALIAN, Language_JAPANESE, Language_KOREAN,
        Language_NORWEGIAN, Language_POLISH, Language_PORTUGUESE, Language_RUSSIAN,
        Language_SLOVAK, Language_SPANISH, Language_SWEDISH, Language_TURKISH,
        Language_VIETNAMESE, Language_THAI, Language_ARABIC, Language_HEBREW, Language_LAST_LANG
    }

    // Style sheet link types (htmlEvaluateEnums, case 4).
    public enum tagKVStyleSheetLinkType
    {
        STYLESHEET_DISABLED, CSS_INLINE, CSS_TOFILE
    }

    // Heading modes (htmlEvaluateEnums, case 5).
    public enum KVHeaderConvert
    {
        KVHC_DocHeadingsOnly, KVHC_CreateHeadingsAlways
    }

    // Bits of a document's attribute word (lAdAttributes).
    public enum tagKVAdAttributes
    {
        KVCA_HAS_CONTENT = 0x1
    }

    // Document classes that the engine reports (eSAdClass).
    public enum tagKVDocClass
    {
        KVDC_UNKNOWN, KVDC_TEXT, KVDC_ARCHIVE
    }

    // Document formats that the engine reports (eSAdFormat).
    public enum tagKVDocFormat
    {
        KVDF_UNKNOWN, KVDF_TEXT, KVDF_ZIP
    }
}

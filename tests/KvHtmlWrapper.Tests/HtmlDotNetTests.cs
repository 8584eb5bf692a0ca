/*
 * Tests HtmlDotNet against files written into a temporary directory. xUnit builds a new class
 * instance for each test, so each test gets its own directory, and Dispose deletes it recursively.
 * Each test opens a file and compares its main-file details with expected values. After a close, a
 * shutdown or a failed open, extGetMainFileInfo must return the defaults that AssertDefaults
 * checks.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using KvHtmlWrapper;
using Xunit;

public class HtmlDotNetTests : IDisposable
{
    private readonly string m_dir = Directory.CreateTempSubdirectory().FullName;

    public void Dispose()
    {
        Directory.Delete(m_dir, true);
    }

    // What extGetMainFileInfo gives for a context that the engine does not hold.
    private static void AssertDefaults(ExtNetMainFileInfo info)
    {
        Assert.Equal("KVCS_UNKNOWN", info.m_charset);
        Assert.Equal("KVCS_UNKNOWN", info.m_eSAdCharSet);
        Assert.Equal("KVDC_UNKNOWN", info.m_eSAdClass);
        Assert.Equal("KVDF_UNKNOWN", info.m_eSAdFormat);
        Assert.Equal(0, info.m_lAdVersion);
        Assert.Equal(0, info.m_lAdAttributes);
        Assert.Equal(0, info.m_numSubFiles);
        Assert.False(info.m_isLittleEndian);
        Assert.False(info.m_hasContent);
    }

    [Fact]
    public void ZipIsReadThenClosed()
    {
        string path = Path.Combine(m_dir, "a.zip");
        // Three entries are written so that m_numSubFiles can be checked as 3. Disposing the
        // archive at the end of this block finishes the zip before the engine opens it.
        using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
        {
            foreach (string name in new[] { "one.txt", "two.txt", "three.txt" })
            {
                using (StreamWriter writer = new StreamWriter(zip.CreateEntry(name).Open()))
                    writer.Write("content of " + name);
            }
        }

        using HtmlDotNet html = new HtmlDotNet();
        int docContextID = html.extNetOpenDocument(path);
        // The first document opened on a new instance is expected to get context 1.
        Assert.Equal(1, docContextID);
        ExtNetMainFileInfo info = html.extGetMainFileInfo(docContextID);
        Assert.Equal(3, info.m_numSubFiles);
        Assert.Equal(2000, info.m_lAdVersion);
        Assert.False(info.m_hasContent);
        Assert.Equal("KVDC_ARCHIVE", info.m_eSAdClass);
        Assert.Equal("KVDF_ZIP", info.m_eSAdFormat);

        html.extNetCloseDocument(docContextID);
        // Once closed, the same ID reads as an unknown context and gives the defaults.
        AssertDefaults(html.extGetMainFileInfo(docContextID));
    }

    [Fact]
    public void Utf16LittleEndianText()
    {
        string path = Path.Combine(m_dir, "a.txt");
        // Encoding.Unicode writes UTF-16 little-endian with a byte order mark. The engine is
        // expected to report this as KVCS_UTF16, with m_isLittleEndian true.
        File.WriteAllText(path, "some text", Encoding.Unicode);

        using HtmlDotNet html = new HtmlDotNet();
        ExtNetMainFileInfo info = html.extGetMainFileInfo(html.extNetOpenDocument(path));
        Assert.Equal("KVCS_UTF16", info.m_charset);
        Assert.Equal("KVCS_UTF16", info.m_eSAdCharSet);
        Assert.Equal("KVDC_TEXT", info.m_eSAdClass);
        Assert.True(info.m_isLittleEndian);
        Assert.True(info.m_hasContent);
    }

    [Fact]
    public void MissingFileCannotBeOpened()
    {
        using HtmlDotNet html = new HtmlDotNet();
        int docContextID = html.extNetOpenDocument(Path.Combine(m_dir, "missing.txt"));
        // A failed open returns -1, and querying -1 still returns the defaults rather than
        // throwing.
        Assert.Equal(-1, docContextID);
        AssertDefaults(html.extGetMainFileInfo(docContextID));
    }

    [Fact]
    public void ShutDownClosesDocumentsAndDisposeFollows()
    {
        string path = Path.Combine(m_dir, "a.txt");
        File.WriteAllText(path, "plain text");

        HtmlDotNet html = new HtmlDotNet();
        int docContextID = html.extNetOpenDocument(path);
        Assert.True(html.extGetMainFileInfo(docContextID).m_hasContent);
        html.htmlExptShutDown();
        AssertDefaults(html.extGetMainFileInfo(docContextID));
        html.Dispose();
        // The second Dispose checks that disposing again, after a shutdown and a first Dispose,
        // does not throw.
        html.Dispose();
    }
}

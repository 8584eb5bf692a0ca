/*
 * Runs each command-line path through one HtmlDotNet instance. It opens the path to get a context
 * ID, prints that context's main-file details, and closes the context before the next path. The
 * instance is disposed once, after the loop.
 */
using System;

namespace KvHtmlWrapper.Example
{
    // Opens each file named on the command line, prints its main-file details and closes it.
    class Program
    {
        static void Main(string[] args)
        {
            HtmlDotNet html = new HtmlDotNet();
            foreach (string filePath in args)
            {
                // The tests expect -1 for a file that cannot be opened. The loop does not check
                // for it, so it queries and prints default details for that path.
                int docContextID = html.extNetOpenDocument(filePath);
                ExtNetMainFileInfo info = html.extGetMainFileInfo(docContextID);
                Console.WriteLine(filePath + ": context " + docContextID);
                Console.WriteLine("  m_charset        " + info.m_charset);
                Console.WriteLine("  m_eSAdCharSet    " + info.m_eSAdCharSet);
                Console.WriteLine("  m_eSAdClass      " + info.m_eSAdClass);
                Console.WriteLine("  m_eSAdFormat     " + info.m_eSAdFormat);
                Console.WriteLine("  m_lAdVersion     " + info.m_lAdVersion);
                Console.WriteLine("  m_lAdAttributes  " + info.m_lAdAttributes);
                Console.WriteLine("  m_numSubFiles    " + info.m_numSubFiles);
                Console.WriteLine("  m_isLittleEndian " + info.m_isLittleEndian);
                Console.WriteLine("  m_hasContent     " + info.m_hasContent);
                html.extNetCloseDocument(docContextID);
            }
            // Disposed only after every context opened in the loop has been closed.
            html.Dispose();
        }
    }
}

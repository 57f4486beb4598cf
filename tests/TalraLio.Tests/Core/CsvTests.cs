/*
 * Exercises the CSV parser, writer and reader from TalraLio.Core. Parser feeds a string to
 * CsvParser through a UTF-8 memory stream, and the round-trip test writes a temporary file with
 * CsvWriter and reads it back with CsvReader. Together the tests pin down quoting, escaping and
 * blank-line handling, and the BHException raised on misuse.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using TalraLio.Core;
using TalraLio.NetCommon;
using Xunit;

namespace TalraLio.Tests.Core;

public class CsvTests
{
    /// <summary>
    /// Initialise must run before ReadLine; the text is wrapped in a memory stream, so no file has
    /// to be cleaned up.
    /// </summary>
    private static CsvParser Parser(string text)
    {
        var parser = new CsvParser();
        parser.Initialise(new MemoryStream(Encoding.UTF8.GetBytes(text)));
        return parser;
    }

    [Fact]
    public void ParserReadsQuotedAndMultiLineFields()
    {
        // Line one mixes a plain field, a quoted comma with spaces outside the quotes, doubled
        // quotes and a newline inside quotes. Line two has an empty field and an apostrophe, and
        // both lines end in CRLF.
        var parser = Parser("a, \"b,c\" ,\"say \"\"hi\"\"\",\"line1\nline2\"\r\nd,,it's\r\n");
        var fields = new SortedList();
        Assert.True(parser.ReadLine(ref fields));
        Assert.Equal(new object[] { "a", "b,c", "say \"hi\"", "line1\nline2" }, fields.GetValueList());

        // The same list is cleared for the next line.
        Assert.True(parser.ReadLine(ref fields));
        // With escaping on, which is the default, the apostrophe comes back preceded by a
        // backslash.
        Assert.Equal(new object[] { "d", "", "it\\'s" }, fields.GetValueList());

        // Past the last line, ReadLine returns false and IsEndOfFile turns true.
        Assert.False(parser.ReadLine(ref fields));
        Assert.True(parser.IsEndOfFile);
    }

    [Fact]
    public void ParserWithoutEscapingKeepsTextAndRejectsBadQuotes()
    {
        var fields = new SortedList();
        // Passing false turns escaping off, so the apostrophe and the backslash pass through
        // untouched.
        Assert.True(Parser("it's,\"x\\y\"\n").ReadLine(ref fields, false));
        Assert.Equal(new object[] { "it's", "x\\y" }, fields.GetValueList());

        fields = new SortedList();
        // Text after a closing quote throws a plain Exception, and Assert.Throws needs that exact
        // type. An unclosed quote at the end of input throws BHException instead.
        Assert.Throws<Exception>(() => Parser("\"ab\"c,d\n").ReadLine(ref fields, false));
        fields = new SortedList();
        Assert.Throws<BHException>(() => Parser("a,\"open\n").ReadLine(ref fields));
    }

    [Fact]
    public void WriterAndReaderRoundTripAFile()
    {
        var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
        try
        {
            // false starts the file afresh; the second writer passes true and appends after the
            // header line.
            using (var writer = new CsvWriter(path, false))
                writer.WriteLine("name", "age");
            using (var writer = new CsvWriter(path, true))
            {
                // A call with no fields writes a blank line. IgnoreBlankLines skips it on reading,
                // while a default reader returns it as one empty field.
                writer.WriteLine();
                writer.WriteLine("ann", "7", "");
            }

            using (var reader = new CsvReader(path) { IgnoreBlankLines = true })
            {
                Assert.Equal(new[] { "name", "age" }, reader.ReadLine());
                Assert.Equal(new[] { "ann", "7", "" }, reader.ReadLine());
                Assert.Null(reader.ReadLine());
                // Opening a second file on a reader that already has one open is refused.
                Assert.Throws<BHException>(() => reader.OpenFile(path));
            }
            using (var reader = new CsvReader(path))
            {
                reader.ReadLine();
                Assert.Equal(new[] { "" }, reader.ReadLine());
            }

            // A .txt path is refused both while it is missing and, after the move, when the file
            // exists.
            Assert.Throws<BHException>(() => new CsvReader().OpenFile(Path.ChangeExtension(path, ".txt")));
            File.Move(path, path + ".txt");
            Assert.Throws<BHException>(() => new CsvReader().OpenFile(path + ".txt"));
            // Reading or writing before any file is opened throws.
            Assert.Throws<BHException>(() => new CsvReader().ReadLine());
            Assert.Throws<BHException>(() => new CsvWriter().WriteLine("a"));
        }
        finally
        {
            File.Delete(path);
            File.Delete(path + ".txt");
        }
    }
}

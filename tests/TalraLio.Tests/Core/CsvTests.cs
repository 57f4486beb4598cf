using System.Collections;
using System.IO;
using System.Text;
using TalraLio.Core;
using Xunit;

namespace TalraLio.Tests.Core
{
    public class CsvTests
    {
        [Fact]
        public void ParserReadsQuotedAndMultiLineFields()
        {
            var parser = new CsvParser();
            parser.Initialise(new MemoryStream(Encoding.UTF8.GetBytes("a,\"b,c\",\"line1\nline2\"\r\nd,e,f\r\n")));
            var fields = new SortedList();
            Assert.True(parser.ReadLine(ref fields));
            Assert.Equal(3, fields.Count);
        }
    }
}

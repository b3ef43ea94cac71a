// Part 007: how the imports read their files: the line terminator a file is sniffed for
// (XCheckTerminator), the reading of lines with a single-character terminator (XReadLine), and a
// comma separated line of such a file split into its fields.
using System;
using System.IO;
using XSharp;
using Xunit;
using Core = XSharp.Core.Functions;
using Commands = WindowCommands.Functions;

namespace Tests.Part007
{
    public class ImportLineTests : IDisposable
    {
        private readonly string _file = Path.Combine(Path.GetTempPath(), "P007" + Guid.NewGuid().ToString("N").ToUpperInvariant() + ".CSV");
        private IntPtr _handle = IntPtr.Zero;

        public void Dispose()
        {
            if (_handle != IntPtr.Zero)
            {
                Core.FClose(_handle);
            }
            File.Delete(_file);
        }

        private unsafe void* Open(string cContent)
        {
            File.WriteAllText(_file, cContent);
            _handle = Core.FOpen2(XSharp.Internal.PathMap.ToProgram(_file), 0);
            Assert.NotEqual(Core.F_ERROR, _handle);
            return (void*)_handle;
        }

        [Fact]
        public unsafe void TerminatorIsCrLfWhenThePairOccursElseTheFirstRunOfControlBytes()
        {
            void* h = Open("SMITH,JOHN\r\nDOE,JANE\r\n");
            Assert.Equal("\r\n", Commands.XCheckTerminator(h, 2048));
            // The handle is put back at the start, so the first line is read next.
            Assert.Equal("SMITH,JOHN", Core.FReadLine2(_handle, 2048));
            Core.FClose(_handle);

            h = Open("SMITH,JOHN\nDOE,JANE\n");
            Assert.Equal("\n", Commands.XCheckTerminator(h, 2048));
            Core.FClose(_handle);

            // Tabs are not taken for the terminator: a tab separated file still ends its lines in CR.
            h = Open("SMITH\tJOHN\rDOE\tJANE\r");
            Assert.Equal("\r", Commands.XCheckTerminator(h, 2048));
        }

        [Fact]
        public unsafe void ReadLineReturnsEachLineWithoutItsTerminatorAndTheLastOneAsItStands()
        {
            void* h = Open("first line\rsecond\rthird");
            string cTerm = Commands.XCheckTerminator(h, 2048);

            Assert.Equal("\r", cTerm);
            Assert.Equal("first line", Commands.XReadLine(h, 256, cTerm));
            Assert.Equal("second", Commands.XReadLine(h, 256, cTerm));
            // A line longer than the buffer comes in pieces of the buffer's length.
            Assert.Equal("thi", Commands.XReadLine(h, 3, cTerm));
            Assert.Equal("rd", Commands.XReadLine(h, 256, cTerm).TrimEnd());
            Assert.True(Core.FEof(_handle));
        }

        [Fact]
        public unsafe void AnEmptyLineIsReadEmptyAndTheLineAfterItFollows()
        {
            void* h = Open("first\r\rthird\rfourth");
            Assert.Equal("first", Commands.XReadLine(h, 256, "\r"));
            Assert.Equal("", Commands.XReadLine(h, 256, "\r"));
            Assert.Equal("third", Commands.XReadLine(h, 256, "\r"));
        }

        [Fact]
        public unsafe void TheLastLineComesWithoutTheTerminatorThatEndsTheFile()
        {
            void* h = Open("first\rlast\r");
            Assert.Equal("first", Commands.XReadLine(h, 256, "\r"));
            Assert.Equal("last", Commands.XReadLine(h, 256, "\r"));
        }

        [Fact]
        public unsafe void ACommaSeparatedLineSplitsIntoItsFieldsKeepingQuotedCommas()
        {
            void* h = Open("\"Smith, Jr.\",John,12 Oak St,62701\r\n");
            string cTerm = Commands.XCheckTerminator(h, 2048);
            string cLine = cTerm == "\r\n" ? Core.FReadLine2(_handle, 2048) : Commands.XReadLine(h, 2048, cTerm);

            __Array aFields = ZipCodes.Functions.XComma2Array(cLine, false, 0);

            Assert.Equal(4u, XSharp.RT.Functions.ALen(aFields));
            Assert.Equal("Smith, Jr.", ((string)aFields[0]).Trim());
            Assert.Equal("John", ((string)aFields[1]).Trim());
            Assert.Equal("62701", ((string)aFields[3]).Trim());
        }
    }
}

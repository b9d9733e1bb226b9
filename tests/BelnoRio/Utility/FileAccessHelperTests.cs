/*
 * Runs FileAccessHelper against a fresh directory under the temp path. xUnit builds a new class
 * instance per test, so each test gets its own directory from the constructor, and Dispose deletes
 * it with its contents. The tests round-trip a file through GZip, raw bytes and a serialized
 * object, and show that TextWrite only writes into an existing file.
 */
using System;
using System.IO;
using BelnoRio.Utility;
using Xunit;

namespace ProofsAndAlgorithms.Tests.BelnoRio.Utility
{
    public class FileAccessHelperTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public FileAccessHelperTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void GZipFileIsGotBackInTheGivenDirectory()
        {
            string source = Path.Combine(dir, "a.txt");
            string zip = source + ".gz";
            var content = new byte[3000];
            new Random(1).NextBytes(content);
            File.WriteAllBytes(source, content);

            FileAccessHelper.CompressForGZip(source, zip);
            // Decompressing into the "out" directory puts the file back under the source's name,
            // with ".gz" dropped.
            FileAccessHelper.DeCompressForGZip(zip, Path.Combine(dir, "out"));

            Assert.Equal(content, File.ReadAllBytes(Path.Combine(dir, "out", "a.txt")));
        }

        [Fact]
        public void BytesAndObjectsGoToFilesAndBack()
        {
            string file = Path.Combine(dir, "b.bin");
            FileAccessHelper.BytesToFile(file, new byte[] { 1, 2, 3 });
            Assert.Equal(new byte[] { 1, 2, 3 }, FileAccessHelper.FileToBytes(file));
            // Writing fewer bytes replaces the file rather than overwriting its start, so only the
            // single byte remains.
            FileAccessHelper.BytesToFile(file, new byte[] { 4 });
            Assert.Equal(new byte[] { 4 }, FileAccessHelper.FileToBytes(file));

            byte[] serialized = FileAccessHelper.BytesToImage(new[] { "x", "y" });
            Assert.Equal(new[] { "x", "y" }, FileAccessHelper.ImageToBytes(serialized));
        }

        [Fact]
        public void TextIsWrittenOnlyIntoAnExistingFile()
        {
            string file = Path.Combine(dir, "c.txt");
            Assert.Throws<FileNotFoundException>(() => FileAccessHelper.TextWrite(file, "x"));

            File.WriteAllText(file, "old text that is longer");
            // No trace of the longer old text remains, and TextWriteLine then replaces the whole
            // file with one line.
            FileAccessHelper.TextWrite(file, "new");
            Assert.Equal("new", File.ReadAllText(file));
            FileAccessHelper.TextWriteLine(file, "line");
            Assert.Equal("line" + Environment.NewLine, File.ReadAllText(file));
        }
    }
}

/*
 * Tests Generate.RenderImage by writing QR bitmaps into a temporary folder and reading them back
 * with ZXing's BarcodeReader. Render gives each image a fresh GUID file name and requires an empty
 * return string. xUnit builds a new instance for each test, so every test gets its own folder,
 * which Dispose deletes recursively.
 */
using System;
using System.Drawing;
using System.IO;
using Elledor.QRCodeGenerator;
using Xunit;
using ZXing;

namespace Elledor.Tests.ElledorQRCodeGenerator
{
    public class GenerateTests : IDisposable
    {
        private readonly string _Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public GenerateTests()
        {
            Directory.CreateDirectory(_Folder);
        }

        public void Dispose()
        {
            Directory.Delete(_Folder, true);
        }

        private string Render(string data, int size, string level)
        {
            string file = Path.Combine(_Folder, Guid.NewGuid().ToString("N") + ".bmp");
            // Any returned message fails the test here, before any decoding.
            Assert.Equal("", new Generate().RenderImage(data, file, size, size, level));
            return file;
        }

        private static string Decode(string file)
        {
            using (var bitmap = new Bitmap(file))
            {
                Result result = new BarcodeReader().Decode(bitmap);
                // A null result means ZXing found no code, and the caller's equality assertion
                // then fails.
                return result == null ? null : result.Text;
            }
        }

        [Theory]
        [InlineData("hello world", 200, "Q")]
        [InlineData("https://example.org/a?b=c", 120, "H")]
        public void RenderedBmpDecodesToItsText(string text, int size, string level)
        {
            string file = Render(text, size, level);
            using (var bitmap = new Bitmap(file))
            {
                Assert.Equal(size, bitmap.Width);
                Assert.Equal(size, bitmap.Height);
            }
            Assert.Equal(text, Decode(file));
        }

        [Fact]
        public void Base64ValueIsEncodedAsItsDecodedText()
        {
            // The input is "base64:" followed by the Base64 of the ASCII bytes, and the scanned
            // content must be the plain text.
            string file = Render("base64:" + Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes("decoded text")), 150, "M");
            Assert.Equal("decoded text", Decode(file));
        }

        [Fact]
        public void UnknownOrLowerCaseLevelGivesTheSameImageAsL()
        {
            // Files are compared byte for byte. "q" and "X" must match the "L" image exactly,
            // while "H" must differ from it.
            byte[] l = File.ReadAllBytes(Render("level", 100, "L"));
            Assert.NotEqual(l, File.ReadAllBytes(Render("level", 100, "H")));
            Assert.Equal(l, File.ReadAllBytes(Render("level", 100, "q")));
            Assert.Equal(l, File.ReadAllBytes(Render("level", 100, "X")));
        }

        [Fact]
        public void OutfileInAMissingFolderReturnsAMessageAndWritesNothing()
        {
            // The "missing" subfolder is never created.
            string file = Path.Combine(_Folder, "missing", "q.bmp");
            string message = new Generate().RenderImage("text", file, 100, 100, "L");
            Assert.False(string.IsNullOrEmpty(message));
            Assert.False(File.Exists(file));
        }
    }
}

using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace Veldazo.Tests
{
    public class FileTests
    {
        [Fact]
        public void ReadImageFromFileLoadsTheBitmap()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            using (Bitmap bitmap = new Bitmap(3, 2))
            {
                bitmap.SetPixel(1, 1, Color.Red);
                bitmap.Save(path, ImageFormat.Png);
            }

            System.Drawing.Image image = HelperIO.ReadImageFromFile(path);

            Assert.Equal(new Size(3, 2), image.Size);
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)image).GetPixel(1, 1).ToArgb());
            Assert.Null(HelperIO.ReadImageFromFile(""));
        }
    }
}

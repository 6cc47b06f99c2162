/*
 * Loads a bitmap from a file path and passes it by ref to GenericGraphicTools.Resize at its own
 * width and height. It keeps the resulting image together with the path.
 */
using TalbeVex.SelvoMex.Tools;
using System.Drawing;

namespace TalbeVex.SelvoMex.Model
{
    public class LocalBitmap
    {
        public Bitmap Bitmap { get; set; }
        public string Path { get; set; }

        public LocalBitmap()
        {
        }

        public LocalBitmap(string path)
        {
            this.Path = path;
            var bmp = new Bitmap(path);
            GenericGraphicTools.Resize(ref bmp,bmp.Width,bmp.Height);
            this.Bitmap = bmp;
        }
    }
}

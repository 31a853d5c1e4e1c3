// Stand-in for VectSharp.Raster: draws a page's stroked paths into a PNG, one pixel per page unit.
namespace VectSharp.Raster
{
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Linq;

    public static class RasterExport
    {
        public static void SaveAsPNG (this Page page, string fileName)
        {
            using Bitmap bitmap = new ((int) page.Width, (int) page.Height);
            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage (bitmap))
            {
                // Only stroked paths are drawn, with a one-pixel pen; VectSharp's rasteriser also
                // renders fills and text.
                foreach ((GraphicsPath path, Colour colour) in page.Graphics.StrokedPaths)
                {
                    using Pen pen = new (Color.FromArgb (colour.R, colour.G, colour.B));
                    foreach (var figure in path.Figures.Where (figure => figure.Count > 1))
                    {
                        graphics.DrawLines (pen, figure.Select (point => new PointF ((float) point.X, (float) point.Y)).ToArray ());
                    }
                }
            }
            using System.IO.FileStream stream = new (fileName, System.IO.FileMode.Create);
            bitmap.Save (stream, ImageFormat.Png);
        }
    }
}

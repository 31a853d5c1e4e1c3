// Stand-in for VectSharp.SVG: writes a page's stroked paths as an SVG document.
namespace VectSharp.SVG
{
    using System.Globalization;
    using System.IO;
    using System.Linq;

    public static class SVGExport
    {
        public static void SaveAsSVG (this Page page, string fileName)
        {
            string Num (double value) => value.ToString (CultureInfo.InvariantCulture);

            using StreamWriter writer = new (fileName);
            writer.WriteLine ($"<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"{Num (page.Width)}\" height=\"{Num (page.Height)}\" viewBox=\"0 0 {Num (page.Width)} {Num (page.Height)}\">");
            // Writes only stroked paths as path elements; VectSharp's SVG export also writes
            // filled paths and text.
            foreach ((GraphicsPath path, Colour colour) in page.Graphics.StrokedPaths)
            {
                string data = string.Join (" ", path.Figures.Select (figure =>
                    "M " + string.Join (" L ", figure.Select (point => Num (point.X) + " " + Num (point.Y)))));
                writer.WriteLine ($"<path d=\"{data}\" fill=\"none\" stroke=\"rgb({colour.R},{colour.G},{colour.B})\" />");
            }
            writer.WriteLine ("</svg>");
        }
    }
}

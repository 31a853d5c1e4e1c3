// Stand-in for VectSharp: a page of stroked paths, only the members that MainForm calls.
namespace VectSharp
{
    using System.Collections.Generic;

    public class Document
    {
        public List<Page> Pages { get; } = new ();
    }

    public class Page
    {
        public Page (double width, double height)
        {
            this.Width = width;
            this.Height = height;
        }

        public double Width { get; }

        public double Height { get; }

        public Graphics Graphics { get; } = new ();
    }

    public class Graphics
    {
        /// <summary>
        /// Keeps the path object itself, so points added to it after this call are drawn too.
        /// </summary>
        public List<(GraphicsPath Path, Colour Colour)> StrokedPaths { get; } = new ();

        public void StrokePath (GraphicsPath path, Colour colour)
        {
            this.StrokedPaths.Add ((path, colour));
        }
    }

    /// <summary>
    /// Each MoveTo starts a new figure; LineTo adds a point to the current one.
    /// </summary>
    public class GraphicsPath
    {
        public List<List<(double X, double Y)>> Figures { get; } = new ();

        public void MoveTo (double x, double y)
        {
            this.Figures.Add (new () { (x, y) });
        }

        public void LineTo (double x, double y)
        {
            this.Figures[this.Figures.Count - 1].Add ((x, y));
        }
    }

    public struct Colour
    {
        public byte R, G, B;
    }

    public static class Colours
    {
        public static Colour Black => new () { R = 0, G = 0, B = 0 };
    }
}

using System.Globalization;
using System.Xml.Linq;

namespace StorageBox.Tests
{
    /// <summary>
    /// A plate read back from the SVG that MainForm writes at 96 dpi, in millimetres: two polylines
    /// from the same start point, which meet again at the far corner when the outline is closed.
    /// </summary>
    internal class Plate
    {
        public List<(double X, double Y)> [] Lines;

        public double Left => this.Lines.SelectMany (line => line).Min (point => point.X);
        public double Top => this.Lines.SelectMany (line => line).Min (point => point.Y);
        public double Width => this.Lines.SelectMany (line => line).Max (point => point.X) - this.Left;
        public double Height => this.Lines.SelectMany (line => line).Max (point => point.Y) - this.Top;

        public bool Closed => Near (this.Lines [0] [0], this.Lines [1] [0]) && Near (this.Lines [0].Last (), this.Lines [1].Last ());

        /// <summary>
        /// Reads the page size in device units and the plates, in drawing order.
        /// </summary>
        public static (double Width, double Height, List<Plate> Plates) Read (string svgFile)
        {
            XElement svg = XDocument.Load (svgFile).Root;
            double Mm (string units) => double.Parse (units, CultureInfo.InvariantCulture) / 96.0 * 25.4;
            List<List<(double X, double Y)>> lines = new ();
            string [] words = svg.Elements ().Single ().Attribute ("d").Value.Split (' ');
            for (int i = 0; i < words.Length; i += 3)
            {
                if (words [i] == "M")
                {
                    lines.Add (new ());
                }
                lines.Last ().Add ((Mm (words [i + 1]), Mm (words [i + 2])));
            }
            lines.RemoveAll (line => line.Count < 2);
            List<Plate> plates = new ();
            for (int i = 0; i < lines.Count; i += 2)
            {
                plates.Add (new Plate { Lines = new [] { lines [i], lines [i + 1] } });
            }
            return ((double) svg.Attribute ("width"), (double) svg.Attribute ("height"), plates);
        }

        /// <summary>
        /// The notch steps of each edge, as their distance in millimetres from the plate's left
        /// (top and bottom edges) or top (the other edges): segments one thickness long, square to
        /// the segments on both sides. An edge with n notches has n + 1 steps, the last one back
        /// to the edge line. Steps across the slanted front of a side plate count as "slant".
        /// </summary>
        public Dictionary<string, List<double>> Steps (double thickness)
        {
            Dictionary<string, List<double>> steps = new () { ["left"] = new (), ["right"] = new (), ["top"] = new (), ["bottom"] = new (), ["slant"] = new () };
            foreach (List<(double X, double Y)> line in this.Lines)
            {
                for (int i = 1; i + 2 < line.Count; i++)
                {
                    (double x, double y) = (line [i + 1].X - line [i].X, line [i + 1].Y - line [i].Y);
                    (double px, double py) = (line [i].X - line [i - 1].X, line [i].Y - line [i - 1].Y);
                    (double nx, double ny) = (line [i + 2].X - line [i + 1].X, line [i + 2].Y - line [i + 1].Y);
                    if (Math.Abs (Math.Sqrt (x * x + y * y) - thickness) > 1e-6 || Math.Abs (x * px + y * py) > 1e-6 || Math.Abs (x * nx + y * ny) > 1e-6)
                    {
                        continue;
                    }
                    double midX = Math.Round (line [i].X + x / 2.0 - this.Left, 3), midY = Math.Round (line [i].Y + y / 2.0 - this.Top, 3);
                    if (Math.Abs (y) < 1e-6)
                    {
                        steps [midX < this.Width / 2.0 ? "left" : "right"].Add (midY);
                    }
                    else
                    {
                        steps [Math.Abs (x) > 1e-6 ? "slant" : midY < this.Height / 2.0 ? "top" : "bottom"].Add (midX);
                    }
                }
            }
            return steps;
        }

        private static bool Near ((double X, double Y) a, (double X, double Y) b)
        {
            return Math.Abs (a.X - b.X) < 1e-6 && Math.Abs (a.Y - b.Y) < 1e-6;
        }
    }
}

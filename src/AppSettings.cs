/*
 * Holds every saved setting as a plain get/set property: box sizes, notch layout, dpi values and
 * file names. Their exact names appear as the JSON keys, as the save test shows.
 */
namespace StorageBox
{
    /// <summary>
    /// The project settings that MainForm saves and loads as JSON.
    /// </summary>
    public class AppSettings
    {
        public double boxWidth { get; set; }
        public double boxDepth { get; set; }
        public double boxHeight { get; set; }
        public double boxFrontAngle { get; set; }
        public int notchSize { get; set; }
        public double notchOffset { get; set; }
        public double materialThickness { get; set; }
        public int dpiX { get; set; }
        public int dpiY { get; set; }
        public int dpiSVG { get; set; }
        public double cutMargin { get; set; }
        public double objectOffset { get; set; }
        public string drawingFilename { get; set; }
        /// <summary>
        /// 1 when SVG output is chosen and 0 for PNG, as the save and load tests show.
        /// </summary>
        public int saveFileType { get; set; }
        public string prjFilename { get; set; }
    }
}

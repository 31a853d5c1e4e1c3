/*
 * Checks the Load menu: a JSON project is written to a temp file and opened through the Load
 * dialog, and then the boxes, output type and status must show its values. Saving after a load
 * goes to the loaded prjFilename. A file that is not JSON leaves the boxes as they were and
 * reports the parser's message.
 */
using Xunit;

namespace StorageBox.Tests
{
    public class LoadTests
    {
        /// <summary>
        /// Follows the order of the JSON keys, leaving out saveFileType and prjFilename, which show
        /// as the radio buttons and the status.
        /// </summary>
        private static readonly string [] Boxes = { "widthText", "depthText", "heightText", "frontAngleText", "notchSizeText", "notchOffsetText", "thicknessText", "dpiXText", "dpiYText", "dpiSVGText", "cutMarginText", "objectOffsetText", "drawingFilename" };

        /// <summary>
        /// Writes the project with FILE replaced by its own path, then loads it, and fails if
        /// anything but the Open dialog appears.
        /// </summary>
        private static MainForm Load (string json, out string file)
        {
            file = Ui.TempFile (".txt");
            File.WriteAllText (file, json.Replace ("FILE", file));
            MainForm form = Ui.Start ();
            // An out parameter cannot be used inside a lambda, so the path is copied to a local
            // first.
            string projectFile = file;
            Assert.Equal (new [] { "Open: Text files (*.txt)" }, Ui.Answering (() => form.Menu ("Load").PerformClick (), projectFile));
            return form;
        }

        [Fact]
        public void LoadPutsEverySavedValueBack ()
        {
            using MainForm form = Load (
                "{\"boxWidth\":120,\"boxDepth\":40,\"boxHeight\":70,\"boxFrontAngle\":60,\"notchSize\":8,\"notchOffset\":4,\"materialThickness\":4,"
                + "\"dpiX\":300,\"dpiY\":310,\"dpiSVG\":96,\"cutMargin\":0.1,\"objectOffset\":3,\"drawingFilename\":\"/tmp/box.png\",\"saveFileType\":0,"
                + "\"prjFilename\":\"FILE\"}", out string file);

            // Each saved value returns to its box as written, including dpiX 300 and dpiY 310,
            // which differ from each other and from dpiSVG.
            Assert.Equal (new [] { "120", "40", "70", "60", "8", "4", "4", "300", "310", "96", "0.1", "3", "/tmp/box.png" }, Boxes.Select (box => form.Get<TextBox> (box).Text));
            // saveFileType 0 selects PNG output, where 1 selects SVG.
            Assert.True (form.Get<RadioButton> ("outputTypeSelectPNG").Checked);
            // The status names the loaded file and the layout size worked out from the loaded
            // values.
            Assert.Equal ("File: " + file + " [Size: 265 x 329 mm]", form.Status ());
        }

        [Fact]
        public void LoadKeepsEveryValueWhenTheSvgDpiDiffers ()
        {
            using MainForm form = Load (
                "{\"boxWidth\":120,\"boxDepth\":40,\"boxHeight\":70,\"boxFrontAngle\":60,\"notchSize\":8,\"notchOffset\":4,\"materialThickness\":4,"
                + "\"dpiX\":72,\"dpiY\":72,\"dpiSVG\":72,\"cutMargin\":0.5,\"objectOffset\":4,\"drawingFilename\":\"/tmp/box.svg\",\"saveFileType\":1,"
                + "\"prjFilename\":\"FILE\"}", out _);

            // All three dpi values come back as 72 rather than the 96 default, with SVG chosen,
            // which copies dpiSVG into the other two.
            Assert.Equal (new [] { "120", "40", "70", "60", "8", "4", "4", "72", "72", "72", "0.5", "4", "/tmp/box.svg" }, Boxes.Select (box => form.Get<TextBox> (box).Text));
            Assert.True (form.Get<RadioButton> ("outputTypeSelectSVG").Checked);
        }

        [Fact]
        public void SaveToTheLoadedProjectsFolderThatIsGoneShowsWhy ()
        {
            // A path under a folder that is never created.
            string missing = Path.Combine (Ui.TempFile (""), "box.txt");
            using MainForm form = Load ("{\"boxWidth\":120,\"prjFilename\":\"" + missing + "\"}", out _);

            // A JSON holding only two keys loads without a message, and Save then writes straight
            // to its prjFilename without a dialog, so the write error is all that shows.
            Assert.Equal (new [] { "Could not find a part of the path \"" + missing + "\"." }, Ui.Answering (() => form.Menu ("Save").PerformClick ()));
        }

        [Fact]
        public void LoadOfATextFileThatIsNoProjectKeepsTheWindow ()
        {
            using MainForm form = Ui.Start (("widthText", "120"));
            string file = Ui.TempFile (".txt");
            // Plain text that is not JSON.
            File.WriteAllText (file, "shopping list");

            List<string> shown = Ui.Answering (() => form.Menu ("Load").PerformClick (), file);

            // The Open dialog is followed by the System.Text.Json parse error's message.
            Assert.Equal (new [] { "Open: Text files (*.txt)", "'s' is an invalid start of a value. Path: $ | LineNumber: 0 | BytePositionInLine: 0." }, shown);
            // The width typed before the failed load is kept.
            Assert.Equal ("120", form.Get<TextBox> ("widthText").Text);
        }
    }
}

/*
 * Drives the main window through Ui the way a user would and checks what each job leaves behind:
 * the default box values, the SVG and PNG drawings that Generate writes, the rule messages, the
 * file dialogs, project Save and Save As, and the About and Help menus. Ui.Answering answers or
 * closes every dialog a click opens, and most asserts compare the list of dialog titles and
 * messages it returns; an empty list means nothing was asked or reported. SVG output is read back
 * through Plate in millimetres, and PNG output by scanning its pixels. A temp path with no
 * extension is never created, so it serves as a folder that does not exist.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using Xunit;

namespace StorageBox.Tests
{
    /// <summary>
    /// One test for each job of the main window.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Reads the window right after it opens, before any box is typed into.
        /// </summary>
        [Fact]
        public void StartShowsTheDefaults ()
        {
            using MainForm form = Ui.Start ();

            Assert.Equal ("Model Box", form.Text);
            // Each name lines up with the value at the same position in the expected list, e.g.
            // notchSizeText with 10 and thicknessText with 3.
            string [] boxes = { "widthText", "depthText", "heightText", "notchSizeText", "notchOffsetText", "frontAngleText", "thicknessText", "dpiSVGText", "dpiXText", "dpiYText", "cutMarginText", "objectOffsetText" };
            Assert.Equal (new [] { "100", "50", "60", "10", "5", "45", "3", "96", "96", "96", "0", "2" }, boxes.Select (box => form.Get<TextBox> (box).Text));
            // Both dpi boxes start disabled because SVG is the default output, and while SVG is
            // chosen they only copy dpiSVG (see FormatSwitchSetsExtensionAndDpi).
            Assert.False (form.Get<TextBox> ("dpiXText").Enabled || form.Get<TextBox> ("dpiYText").Enabled);
            Assert.True (form.Get<RadioButton> ("outputTypeSelectSVG").Checked);
        }

        [Fact]
        public void GenerateWritesTheSixPlatesAsSvg ()
        {
            using MainForm form = Ui.Start ();
            string file = Ui.TempFile (".svg");

            // An empty list means Generate wrote the file without opening any dialog or message
            // box, because a name was already in the box.
            Assert.Empty (form.Generate (file));

            (double width, double height, List<Plate> plates) = Plate.Read (file);
            // Page size is in units at 96 dpi: the layout is 218 mm wide, which is 218 / 25.4 × 96
            // = 823.9 units, kept as 823.
            Assert.Equal ((823, 1261), (width, height));
            // Closed means that each plate's two polylines, drawn from one start point, end at the
            // same corner, so no outline has a gap.
            Assert.All (plates, plate => Assert.True (plate.Closed));
            // bottom, top, back, front, left and right plate
            Assert.Equal (new [] { "106x105.757", "106x50", "106x66", "106x86.095", "113x66", "113x66" }, plates.Select (plate => Math.Round (plate.Width, 3) + "x" + Math.Round (plate.Height, 3)));
            // Status joins all status strip texts with spaces, so only the size at the end is
            // checked here.
            Assert.EndsWith ("[Size: 218 x 333 mm]", form.Status ());
            Assert.Equal (100, form.Get<ProgressBar> ("progressBar").Value);

            // TempFile with no extension names a path that is never created, so box.svg lies in a
            // folder that does not exist and the write fails.
            string missing = Path.Combine (Ui.TempFile (""), "box.svg");
            // The failure reaches the user as a message box holding the exception's text, which
            // Answering copies back; no file dialog opens.
            Assert.Equal (new [] { "Could not find a part of the path \"" + missing + "\"." }, form.Generate (missing));
        }

        [Fact]
        public void GenerateWritesThePlatesAsPng ()
        {
            using MainForm form = Ui.Start ();
            // Clicking the radio button switches output to PNG, which also sets dpiX to 157 and
            // dpiY to 161, as FormatSwitchSetsExtensionAndDpi shows.
            form.Get<RadioButton> ("outputTypeSelectPNG").PerformClick ();
            string file = Ui.TempFile (".png");

            Assert.Empty (form.Generate (file));

            using Bitmap png = new (file);
            // Each axis is scaled by its own dpi: 218 mm × 157 / 25.4 = 1347.5, kept as 1347
            // pixels. 2116 rows at 161 dpi span about 333.8 mm, more than the 333 shown in the
            // status, so the bitmap uses the height before it was cut to whole millimetres.
            Assert.Equal (new Size (1347, 2116), png.Size);
            // At 32 bits per pixel each row is exactly Width ints, so after this flat copy index i
            // is pixel (i % Width, i / Width).
            BitmapData data = png.LockBits (new Rectangle (Point.Empty, png.Size), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            int [] pixels = new int [png.Width * png.Height];
            Marshal.Copy (data.Scan0, pixels, 0, pixels.Length);
            // The new bitmap starts fully transparent, which reads as 0 in 32-bit ARGB, so any
            // nonzero pixel was touched by a stroke.
            List<int> drawn = Enumerable.Range (0, pixels.Length).Where (i => pixels [i] != 0).ToList ();
            // The plates span 2 to 216 mm across and 2 to 332 mm down: at 157 x 161 dpi, pixels 12 to 1335 and 13 to 2104.
            Assert.Equal ((12, 1335), (drawn.Min (i => i % png.Width), drawn.Max (i => i % png.Width)));
            Assert.Equal ((13, 2104), (drawn.Min () / png.Width, drawn.Max () / png.Width));
        }

        [Fact]
        public void InputCheckShowsTheBrokenRuleAndWritesNothing ()
        {
            using MainForm form = Ui.Start (("widthText", "8"));
            string file = Ui.TempFile (".svg");

            // Width 8 breaks the width rule for the default 3 mm thickness, while 9 passes in
            // RuleTests, so this is the only message.
            Assert.Equal (new [] { "Width is too small related to material thickness." }, form.Generate (file));
            // A broken rule stops Generate before anything is written.
            Assert.False (File.Exists (file));
        }

        [Fact]
        public void GenerateAsksForTheFileWhenNoneIsNamed ()
        {
            using MainForm form = Ui.Start ();
            string file = Ui.TempFile (".svg");

            // With an empty name, Generate opens a Save As dialog filtered to SVG, and the answer
            // becomes the output file.
            Assert.Equal (new [] { "Save As: Image files (*.svg)" }, form.Generate ("", file));

            Assert.True (File.Exists (file));
            // The chosen name is put back into the box, and with a name in the box Generate writes
            // without asking, as the SVG test shows.
            Assert.Equal (file, form.Get<TextBox> ("drawingFilename").Text);
            Assert.Equal (100, form.Get<ProgressBar> ("progressBar").Value);
        }

        [Fact]
        public void BrowsePutsTheChosenFileInTheBox ()
        {
            using MainForm form = Ui.Start ();
            string file = Ui.TempFile ("");

            // The browse button opens the same Save As dialog as Generate does with an empty name.
            Assert.Equal (new [] { "Save As: Image files (*.svg)" }, Ui.Answering (() => form.Get<Button> ("drawingFilenameButton").PerformClick (), file));

            // The answer had no extension, and .svg is added to match the chosen output type.
            Assert.Equal (file + ".svg", form.Get<TextBox> ("drawingFilename").Text);
        }

        [Fact]
        public void FormatSwitchSetsExtensionAndDpi ()
        {
            using MainForm form = Ui.Start (("drawingFilename", "/tmp/box.svg"));
            TextBox dpiX = form.Get<TextBox> ("dpiXText"), dpiY = form.Get<TextBox> ("dpiYText");

            form.Get<RadioButton> ("outputTypeSelectPNG").PerformClick ();
            // Switching to PNG swaps the extension in the file name, puts 157 and 161 into the dpi
            // boxes and enables them for editing.
            Assert.Equal (("/tmp/box.png", "157", "161", true), (form.Get<TextBox> ("drawingFilename").Text, dpiX.Text, dpiY.Text, dpiX.Enabled && dpiY.Enabled));

            form.Get<TextBox> ("dpiSVGText").Text = "72";
            form.Get<RadioButton> ("outputTypeSelectSVG").PerformClick ();
            // Back on SVG, both dpi boxes take dpiSVG's 72 and are disabled again, and the
            // extension returns to .svg.
            Assert.Equal (("/tmp/box.svg", "72", "72", false), (form.Get<TextBox> ("drawingFilename").Text, dpiX.Text, dpiY.Text, dpiX.Enabled || dpiY.Enabled));

            // A box that holds no number yet neither stops the switch nor the dpi from following.
            form.Get<RadioButton> ("outputTypeSelectPNG").PerformClick ();
            // A dpiSVG value changed while PNG is chosen still reaches dpiX and dpiY once SVG is
            // chosen.
            form.Get<TextBox> ("dpiSVGText").Text = "150";
            form.Get<TextBox> ("widthText").Text = "";
            form.Get<RadioButton> ("outputTypeSelectSVG").PerformClick ();
            Assert.Equal (("/tmp/box.svg", "150", "150", false), (form.Get<TextBox> ("drawingFilename").Text, dpiX.Text, dpiY.Text, dpiX.Enabled || dpiY.Enabled));
        }

        [Fact]
        public void SvgDpiSetsDpiXAndY ()
        {
            using MainForm form = Ui.Start (("dpiSVGText", "72"));

            // A value typed into dpiSVG is copied to both dpiX and dpiY at once, with no button
            // pressed.
            Assert.Equal (("72", "72"), (form.Get<TextBox> ("dpiXText").Text, form.Get<TextBox> ("dpiYText").Text));

            // While being retyped the box is empty, and another box may hold no number.
            form.Get<TextBox> ("dpiSVGText").Text = "";
            form.Get<TextBox> ("widthText").Text = "";
            form.Get<TextBox> ("dpiSVGText").Text = "120";
            Assert.Equal (("120", "120"), (form.Get<TextBox> ("dpiXText").Text, form.Get<TextBox> ("dpiYText").Text));
        }

        [Fact]
        public void SaveAsksOnceThenSavesThere ()
        {
            using MainForm form = Ui.Start (("widthText", "120"), ("cutMarginText", "0.5"), ("drawingFilename", "/tmp/box.svg"));
            string file = Ui.TempFile (".txt");
            // An empty depth box makes the settings fail to parse, so the Save that follows
            // reports the error and writes nothing.
            form.Get<TextBox> ("depthText").Text = "";
            // With no project file yet, Save first asks for one with a text-file filter, and then
            // the parse error appears as a message box.
            Assert.Equal (new [] { "Save As: Text files (*.txt)", "Input string was not in a correct format." }, Ui.Answering (() => form.Menu ("Save").PerformClick (), file));
            // The failed save leaves no file, and the next Save asks again, so no project name was
            // kept either.
            Assert.False (File.Exists (file));
            form.Get<TextBox> ("depthText").Text = "50";

            // Now every box parses, so the same dialog is followed by the success message.
            Assert.Equal (new [] { "Save As: Text files (*.txt)", "Successfully saved at " + file }, Ui.Answering (() => form.Menu ("Save").PerformClick (), file));
            // Keys are the AppSettings property names, numbers keep their typed form (120, 0.5),
            // saveFileType is 1 for SVG output, and the project's own path is saved as
            // prjFilename.
            Assert.Equal (
                "{\"boxWidth\":120,\"boxDepth\":50,\"boxHeight\":60,\"boxFrontAngle\":45,\"notchSize\":10,\"notchOffset\":5,\"materialThickness\":3,"
                + "\"dpiX\":96,\"dpiY\":96,\"dpiSVG\":96,\"cutMargin\":0.5,\"objectOffset\":2,\"drawingFilename\":\"/tmp/box.svg\",\"saveFileType\":1,"
                + "\"prjFilename\":\"" + file + "\"}", File.ReadAllText (file));
            // A successful save puts the saved file's name in the status strip.
            Assert.StartsWith ("File: " + file, form.Status ());

            form.Get<TextBox> ("widthText").Text = "130";
            // Once a save has succeeded, Save writes to the same file without opening a dialog.
            Assert.Equal (new [] { "Successfully saved at " + file }, Ui.Answering (() => form.Menu ("Save").PerformClick ()));
            Assert.StartsWith ("{\"boxWidth\":130,", File.ReadAllText (file));

            form.Get<TextBox> ("widthText").Text = "";
            // A parse failure on a later Save leaves the saved file as it was.
            Assert.Equal (new [] { "Input string was not in a correct format." }, Ui.Answering (() => form.Menu ("Save").PerformClick ()));
            Assert.StartsWith ("{\"boxWidth\":130,", File.ReadAllText (file));
        }

        [Fact]
        public void SaveAsAlwaysAsks ()
        {
            using MainForm form = Ui.Start ();
            string first = Ui.TempFile (".txt"), second = Ui.TempFile (".txt");
            // Save gives the form a project file first, so the dialog below does not come from
            // having none.
            Ui.Answering (() => form.Menu ("Save").PerformClick (), first);

            // Save As asks even though a project file is already known, and saves to the new
            // answer.
            Assert.Equal (new [] { "Save As: Text files (*.txt)", "Successfully saved at " + second }, Ui.Answering (() => form.Menu ("Save As").PerformClick (), second));

            // The prjFilename stored in the file is the Save As target, not the earlier file.
            Assert.EndsWith ("\"prjFilename\":\"" + second + "\"}", File.ReadAllText (second));
            Assert.StartsWith ("File: " + second, form.Status ());

            string gone = Path.Combine (Ui.TempFile (""), "box.txt");
            // A target in a folder that does not exist gives its exception message as a message
            // box after the dialog.
            Assert.Equal (new [] { "Save As: Text files (*.txt)", "Could not find a part of the path \"" + gone + "\"." }, Ui.Answering (() => form.Menu ("Save As").PerformClick (), gone));
            // The failed Save As leaves the status on the last file that was saved.
            Assert.StartsWith ("File: " + second, form.Status ());

            string third = Ui.TempFile (".txt");
            form.Get<TextBox> ("widthText").Text = "";
            Assert.Equal (new [] { "Save As: Text files (*.txt)", "Input string was not in a correct format." }, Ui.Answering (() => form.Menu ("Save As").PerformClick (), third));
            // With the width box empty, Save As still asks for a file, then writes nothing.
            Assert.False (File.Exists (third));
        }

        [Fact]
        public void AboutOpensItsWindow ()
        {
            using MainForm form = Ui.Start ();

            // No dialog answering is set up here, so the click has to return on its own: the About
            // window opens without blocking.
            form.Menu ("About").PerformClick ();

            using AboutForm about = Application.OpenForms.OfType<AboutForm> ().Single ();
            Assert.Equal ("About Model Box", about.Text);
        }

        [Fact]
        public void HelpLeavesTheProgramRunning ()
        {
            using MainForm form = Ui.Start ();

            form.Menu ("Help").PerformClick ();

            // Help must leave the main window among the open forms rather than close it.
            Assert.Contains (form, Application.OpenForms.Cast<Form> ());
        }
    }
}

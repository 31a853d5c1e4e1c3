/*
 * Checks the rules behind Generate's drawing by writing an SVG from chosen box values and
 * measuring the plates read back through Plate. It covers which inputs are refused and with what
 * message, how notches are counted and placed along an edge, that joined edges get matching steps,
 * what the cut margin moves, and where each plate sits on the page. Plates come back in drawing
 * order, indexed by the constants below.
 */
using Xunit;

namespace StorageBox.Tests
{
    /// <summary>
    /// The rules that Generate rests on, read off the SVG that it writes.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Indexes into Plate.Read's list, which keeps the order in which Generate draws the
        /// plates.
        /// </summary>
        private const int BOTTOM = 0, TOP = 1, BACK = 2, FRONT = 3, LEFT = 4, RIGHT = 5;

        /// <summary>
        /// Starts a form with the given box values, writes the SVG and fails if any dialog or
        /// message was shown.
        /// </summary>
        private static List<Plate> Generate (params (string Box, string Text) [] values)
        {
            using MainForm form = Ui.Start (values);
            string file = Ui.TempFile (".svg");
            Assert.Empty (form.Generate (file));
            return Plate.Read (file).Plates;
        }

        /// <summary>
        /// Each row gives the expected message, or null for none, then box names and values in
        /// turn, paired as (2i, 2i + 1). Several broken rules share one message box, one rule per
        /// line, in the order of the width, height and angle rows.
        /// </summary>
        [Theory]
        [InlineData ("Depth is too small related to material thickness.", "depthText", "8")]
        [InlineData ("Height is too small related to material thickness.", "heightText", "8")]
        [InlineData ("Material thickness is zero.", "thicknessText", "0")]
        [InlineData ("Notches too small related to the cut margin.", "notchSizeText", "1", "cutMarginText", "0.3")]
        [InlineData ("Front angle should not be 0 or 180 degrees.", "frontAngleText", "0")]
        [InlineData ("Front angle should not be 0 or 180 degrees.", "frontAngleText", "180")]
        [InlineData ("Width is too small related to material thickness.\nHeight is too small related to material thickness.\nFront angle should not be 0 or 180 degrees.",
            "widthText", "5", "heightText", "5", "frontAngleText", "180")]
        [InlineData ("Input string was not in a correct format.", "widthText", "")]
        [InlineData (null, "widthText", "9", "depthText", "9", "heightText", "9", "cutMarginText", "4.75")]
        public void CheckInputValuesListsEveryBrokenRuleInOneMessage (string message, params string [] boxesAndValues)
        {
            using MainForm form = Ui.Start (Enumerable.Range (0, boxesAndValues.Length / 2).Select (i => (boxesAndValues [2 * i], boxesAndValues [2 * i + 1])).ToArray ());
            string file = Ui.TempFile (".svg");

            List<string> shown = form.Generate (file);

            // Line breaks become \n, so the expected text matches whichever line break the message
            // uses.
            Assert.Equal (message == null ? new string [0] : new [] { message }, shown.Select (text => text.Replace ("\r\n", "\n")));
            // The file exists exactly when no rule is broken.
            Assert.Equal (message == null, File.Exists (file));
        }

        [Fact]
        public void AnEvenNotchCountIsMadeOddSoBothEndsLookAlike ()
        {
            // width 110: 100 mm of notches hold ten, and nine of them leave 5 mm more at each end
            List<Plate> plates = Generate (("widthText", "110"));

            // The ten steps are 10 mm apart and sit 13 mm from each end of the 116 mm plate (110 +
            // 2 × 3), so the nine notches leave matching ends.
            Assert.Equal (new [] { 13.0, 23, 33, 43, 53, 63, 73, 83, 93, 103 }, plates [BOTTOM].Steps (3) ["top"]);
        }

        [Theory]
        // lenCut 90 on the front plate's sides and the side plates' front edge (at 90 degrees)
        [InlineData ("109", "90", FRONT, "left")]
        // lenCut 90 on the back plate's sides and the side plates' back edge
        [InlineData ("100", "45", BACK, "left")]
        public void MatingEdgesGetTheSameNotchesAndAnExactFitDropsTwo (string height, string angle, int plate, string edge)
        {
            List<Plate> plates = Generate (("heightText", height), ("frontAngleText", angle));
            // Steps at the default 3 mm thickness, one dictionary per plate in drawing order.
            Dictionary<string, List<double>> [] steps = plates.Select (p => p.Steps (3)).ToArray ();

            // nine notches fit exactly, seven are drawn: eight steps
            Assert.Equal (8, steps [plate] [edge].Count);
            // Each edge needs the same number of steps as the edge it joins, or the notches could
            // not meet.
            Assert.Equal (steps [BACK] ["bottom"].Count, steps [BOTTOM] ["top"].Count);
            Assert.Equal (steps [BACK] ["top"].Count, steps [TOP] ["top"].Count);
            Assert.Equal (steps [LEFT] ["bottom"].Count, steps [BOTTOM] ["left"].Count);
            Assert.Equal (steps [LEFT] ["top"].Count, steps [TOP] ["left"].Count);
            Assert.Equal (steps [LEFT] ["left"].Count, steps [BACK] ["left"].Count);
            // The front plate's side meets both the slanted edge and the front edge of a side
            // plate, so its steps equal those two counted together.
            Assert.Equal (steps [LEFT] ["slant"].Count + steps [LEFT] ["right"].Count, steps [FRONT] ["left"].Count);
            // Both side plates carry the same steps at the same distances on their back edge.
            Assert.Equal (steps [LEFT] ["left"], steps [RIGHT] ["left"]);
        }

        [Fact]
        public void CutMarginChangesTheNotchesButNotThePlates ()
        {
            List<Plate> plain = Generate ();
            List<Plate> cut = Generate (("cutMarginText", "0.2"));

            // Bounding boxes match to six decimals, so the cut margin changes neither the size nor
            // the position of any plate.
            Assert.Equal (plain.Select (p => (p.Left, p.Top, Math.Round (p.Width, 6), Math.Round (p.Height, 6))), cut.Select (p => (p.Left, p.Top, Math.Round (p.Width, 6), Math.Round (p.Height, 6))));
            Assert.All (cut, plate => Assert.True (plate.Closed));
            // Steps move 0.2 mm toward each other in pairs: 8.2 to 17.8 spans 9.6 mm and 17.8 to
            // 28.2 spans 10.4, so segments alternately narrow and widen by twice the margin.
            Assert.Equal (new [] { 8.2, 17.8, 28.2, 37.8, 48.2, 57.8, 68.2, 77.8, 88.2, 97.8 }, cut [BOTTOM].Steps (3) ["top"]);
        }

        [Fact]
        public void PageSizeAndPlatePositionsFollowTheFrontAngle ()
        {
            using MainForm form = Ui.Start (("frontAngleText", "60"));
            string file = Ui.TempFile (".svg");
            Assert.Empty (form.Generate (file));

            (double width, double height, List<Plate> plates) = Plate.Read (file);
            Assert.EndsWith ("[Size: 218 x 294 mm]", form.Status ());
            // At 96 dpi, 218 mm is 823.9 units and 294 mm is 1111.2, both cut down to whole units:
            // 823 and 1111.
            Assert.Equal ((823, 1111), (width, height));
            // Bottom, front, left and right stack at x = 2 with 2 mm gaps. Top and back form a
            // second column at 2 + 106 + 2 = 110, and the back sits below the 50 mm top at 2 + 50
            // + 2 = 54.
            Assert.Equal (new [] { (2.0, 2.0), (110, 2), (110, 54), (2, 85), (2, 158), (2, 226) }, plates.Select (p => (Math.Round (p.Left, 6), Math.Round (p.Top, 6))));
        }
    }
}

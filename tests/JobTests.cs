using Xunit;

namespace StorageBox.Tests
{
    /// <summary>
    /// One test for each job of the main window.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void GenerateWritesTheSixPlatesAsSvg ()
        {
            using MainForm form = Ui.Start ();
            string file = Ui.TempFile (".svg");

            Assert.Empty (form.Generate (file));

            (double width, double height, List<Plate> plates) = Plate.Read (file);
            Assert.Equal ((823, 1261), (width, height));
            Assert.All (plates, plate => Assert.True (plate.Closed));
            // bottom, top, back, front, left and right plate
            Assert.Equal (new [] { "106x105.757", "106x50", "106x66", "106x86.095", "113x66", "113x66" }, plates.Select (plate => Math.Round (plate.Width, 3) + "x" + Math.Round (plate.Height, 3)));
            Assert.EndsWith ("[Size: 218 x 333 mm]", form.Status ());
            Assert.Equal (100, form.Get<ProgressBar> ("progressBar").Value);
        }
    }
}

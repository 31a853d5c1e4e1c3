using System.Diagnostics;
using Xunit;

// WinForms under Mono runs on one thread at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace StorageBox.Tests
{
    /// <summary>
    /// Drives MainForm the way a user does and answers the modal dialogs that a click opens.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// Opens the main window as Program does and types the given values into its boxes.
        /// </summary>
        public static MainForm Start (params (string Box, string Text) [] values)
        {
            MainForm form = new ();
            form.Show ();
            foreach ((string box, string text) in values)
            {
                form.Get<TextBox> (box).Text = text;
            }
            return form;
        }

        public static T Get<T> (this Form form, string name) where T : Control
        {
            return (T) form.Controls.Find (name, true) [0];
        }

        public static ToolStripItem Menu (this Form form, string text)
        {
            return form.MainMenuStrip.Items.Cast<ToolStripMenuItem> ()
                .SelectMany (item => item.DropDownItems.Cast<ToolStripItem> ().Prepend (item))
                .Single (item => item.Text == text);
        }

        public static string Status (this Form form)
        {
            return string.Join (" ", form.Get<StatusStrip> ("statusStrip1").Items.Cast<ToolStripItem> ().Select (item => item.Text));
        }

        public static string TempFile (string extension)
        {
            return Path.Combine (Path.GetTempPath (), Guid.NewGuid () + extension);
        }

        /// <summary>
        /// Types the file name and clicks Generate; returns what the dialogs showed.
        /// </summary>
        public static List<string> Generate (this Form form, string fileName, params string [] answers)
        {
            form.Get<TextBox> ("drawingFilename").Text = fileName;
            return Answering (() => form.Get<Button> ("generateButton").PerformClick (), answers);
        }

        /// <summary>
        /// Runs the action and lists the dialogs it shows: a file dialog as its title and filter,
        /// answered with the next of the given file names (or cancelled when none is left), and a
        /// message box as its message, then closed.
        /// </summary>
        public static List<string> Answering (Action action, params string [] fileNames)
        {
            List<string> shown = new ();
            Queue<string> names = new (fileNames);
            Form asked = null;
            using System.Windows.Forms.Timer timer = new () { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form> ().ToList ())
                {
                    if (dialog.GetType ().Name == "DialogForm")
                    {
                        List<ComboBox> boxes = dialog.Controls.OfType<ComboBox> ().Where (box => box.GetType () == typeof (ComboBox)).ToList ();
                        shown.Add (dialog.Text + ": " + boxes.Single (box => box.DropDownStyle == ComboBoxStyle.DropDownList).Text);
                        if (names.Count == 0)
                        {
                            dialog.Close ();
                            continue;
                        }
                        boxes.Single (box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = names.Dequeue ();
                        ((Button) dialog.AcceptButton).PerformClick ();
                    }
                    else if (dialog.GetType ().Name == "MessageBoxForm" && dialog != asked)
                    {
                        // Mono's message box copies its caption and text on Ctrl+C, pressed here by xdotool.
                        asked = dialog;
                        Clipboard.Clear ();
                        Process.Start ("xdotool", "windowfocus " + dialog.Handle + " key ctrl+c").WaitForExit ();
                    }
                    else if (dialog == asked && Clipboard.GetText () != "")
                    {
                        shown.Add (Clipboard.GetText ().Split (new [] { "---------------------------" }, StringSplitOptions.None) [2].Trim ());
                        dialog.Close ();
                    }
                }
            };
            timer.Start ();
            action ();
            return shown;
        }
    }
}

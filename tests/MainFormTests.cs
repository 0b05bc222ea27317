/*
 * Drives a real MainForm on the test thread through its internal controls, clicking buttons with
 * PerformClick. A conversion ends through BeginInvoke, so Pump must process the window's messages
 * until Convert is enabled again, or the result never arrives. Settings.Default is shared by the
 * whole process, so each test sets the settings it relies on.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LdrDat2Dxf.Properties;
using Xunit;

namespace LdrDat2Dxf.Tests
{
    /// <summary>The main window under Xvfb, used through its fields and buttons.</summary>
    public class MainFormTests : LdrawTree
    {
        /// <summary>
        /// Show comes first because it creates the window handle that BeginInvoke needs and fires
        /// Load, which would otherwise overwrite the source folder set here with the saved one.
        /// </summary>
        private MainForm Open(string sourceDir, string model, string dxf)
        {
            var form = new MainForm();
            form.Show();
            form.sourceDirTextBox.Text = sourceDir;
            form.modelTextBox.Text = model;
            form.dxfTextBox.Text = dxf;
            return form;
        }

        /// <summary>
        /// DoEvents runs the posted progress and completion calls; the 60 second limit fails the
        /// test instead of hanging it.
        /// </summary>
        private static void Pump(Func<bool> done)
        {
            var clock = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(clock.Elapsed < TimeSpan.FromSeconds(60), "the window did not answer in time");
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        private static void Convert(MainForm form)
        {
            form.convertButton.PerformClick();
            // conversionDone enables the button again, so this waits for the whole run, failure
            // included.
            Pump(() => form.convertButton.Enabled);
        }

        [Fact]
        public void Convert_writes_the_dxf_with_the_options_and_a_sub_model_beside_the_model()
        {
            // sub.ldr exists only beside the model, so it is found through the folder that Convert
            // makes current; STUD.DAT is dropped, and the sub-model's face lands on layer 2 with
            // LDraw colour 2 written as 3.
            Write("model/model.ldr", "1 4 0 0 0 1 0 0 0 1 0 0 0 1 STUD.DAT", "1 2 0 0 0 1 0 0 0 1 0 0 0 1 sub.ldr");
            Write("model/sub.ldr", "3 16 0 0 0 1 0 0 0 1 0");
            MainForm form = Open(Library, Model, Dxf);
            form.noStudsCheckBox.Checked = true;
            form.lineGroupCheckBox.Checked = true;
            Convert(form);
            Assert.Equal("The DXF file was written.", form.statusLabel.Text);
            Assert.Equal(100, form.progressBar.Value);
            Assert.Equal(new[] { "2 3 0,0,0 1,0,0 0,1,0" }, Faces());
            form.Close();
        }

        [Fact]
        public void An_empty_field_a_short_line_or_an_unwritable_dxf_shows_the_failure()
        {
            Write("model/model.ldr", "1 4 0 0 0 1 0 0 0 1 0 0 0 1");
            MainForm form = Open(Library, Model, "");
            Convert(form);
            Assert.StartsWith("The conversion failed", form.statusLabel.Text);
            // The folder "none" does not exist, so writing the DXF throws and the message path is
            // used.
            form.dxfTextBox.Text = Path.Combine(Root, "none", "out.dxf");
            // Cleared each time so that a status left over from the last run cannot satisfy the
            // next check.
            form.statusLabel.Text = "";
            Convert(form);
            Assert.StartsWith("The conversion failed", form.statusLabel.Text);
            // Now only the short line in the model is left to fail.
            form.dxfTextBox.Text = Dxf;
            form.statusLabel.Text = "";
            Convert(form);
            Assert.StartsWith("The conversion failed", form.statusLabel.Text);
            form.Close();
        }

        [Fact]
        public void Stop_ends_a_running_conversion()
        {
            // 3000 bricks make the run long enough to stop it while it is still going.
            Write("model/model.ldr", Enumerable.Repeat("1 4 0 0 0 1 0 0 0 1 0 0 0 1 brick.dat", 3000).ToArray());
            MainForm form = Open(Library, Model, Dxf);
            form.convertButton.PerformClick();
            // A first progress value shows the worker is inside Start before Stop is clicked.
            Pump(() => form.progressBar.Value > 0);
            form.stopButton.PerformClick();
            Pump(() => form.convertButton.Enabled);
            Assert.Equal("The conversion was stopped.", form.statusLabel.Text);
            form.Close();
        }

        [Fact]
        public void The_choices_of_a_conversion_are_saved_and_shown_in_a_new_window()
        {
            MainForm form = Open(Library, "", "");
            form.lineGroupCheckBox.Checked = false;
            form.stepGroupCheckBox.Checked = true;
            form.noStudsCheckBox.Checked = false;
            form.noHollowsCheckBox.Checked = true;
            form.noBottomCheckBox.Checked = true;
            form.fileErrorsCheckBox.Checked = true;
            // The empty model fails the run, but the choices were saved before Start was called.
            Convert(form);
            form.Close();

            // Reload drops the values held in memory and reads the saved ones, so the new window
            // shows only what Save wrote.
            Settings.Default.Reload();
            MainForm next = Open(Library, "", "");
            Assert.Equal(Library, Settings.Default.sourceDir);
            var boxes = new[] { next.lineGroupCheckBox, next.stepGroupCheckBox, next.noStudsCheckBox,
                next.noHollowsCheckBox, next.noBottomCheckBox, next.fileErrorsCheckBox };
            Assert.Equal(new[] { false, true, false, true, true, true }, boxes.Select(box => box.Checked));
            next.Close();
        }

        [Fact]
        public void The_open_dialog_starts_in_openDir_and_fills_the_model_field()
        {
            Write("model/model.ldr", "3 4 0 0 0 1 0 0 0 1 0");
            string folder = Path.GetDirectoryName(Model);
            Settings.Default.openDir = folder;
            MainForm form = Open("", "", "");
            // ShowDialog blocks this thread in its own modal loop, so this timer ticks inside that
            // loop, finds the dialog as another visible form, types the file name into its
            // editable combo box and presses Open.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Visible);
                if (dialog == null) return;
                timer.Stop();
                Descendants(dialog).OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = "model.ldr";
                // The & of the button's keyboard mnemonic is removed before its text is compared.
                Descendants(dialog).OfType<Button>().First(button => button.Text.Replace("&", "") == "Open").PerformClick();
            };
            timer.Start();
            form.modelButton.PerformClick();
            Assert.Equal(Model, form.modelTextBox.Text);
            // After OK, openDir holds the folder of the chosen file.
            Assert.Equal(folder, Settings.Default.openDir);
            form.Close();
        }

        /// <summary>
        /// Lists every control below this one, each child followed by its own descendants.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child)));
        }
    }
}

/*
 * Load copies the saved source folder and six options into the controls, and the three browse
 * buttons fill a path field and remember the chosen folder in Settings. Convert reads every
 * control on the UI thread, saves the choices, then runs converter.Start on a background thread so
 * the window keeps answering. The result comes back through BeginInvoke to conversionDone, which
 * turns the return code into a status line and enables Convert again. Stop calls into the same
 * converter instance while the worker is still inside Start.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using LdrawToDxfConvertor;
using LdrDat2Dxf.Properties;

namespace LdrDat2Dxf
{
    /// <summary>
    /// The main window: the three paths, the six options kept in Settings, and the converter run
    /// on a worker thread with its progress shown.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// One instance serves every run, so the Percent handler is attached once and Stop reaches
        /// whichever run is active.
        /// </summary>
        private LdrawToDxf converter;

        public MainForm()
        {
            InitializeComponent();
            converter = new LdrawToDxf();
            // Percent is raised on the converting thread, so the update is marshalled to this one.
            converter.Percent += percent => BeginInvoke((MethodInvoker)(() => progressBar.Value = percent));
        }

        /// <summary>
        /// Only the source folder and the options are restored; the model and DXF fields start
        /// empty, and their dialogs use openDir and saveDir instead.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            Settings settings = Settings.Default;
            sourceDirTextBox.Text = settings.sourceDir;
            lineGroupCheckBox.Checked = settings.lineGroup;
            stepGroupCheckBox.Checked = settings.stepGroup;
            noStudsCheckBox.Checked = settings.noStuds;
            noHollowsCheckBox.Checked = settings.noHollows;
            noBottomCheckBox.Checked = settings.noBottom;
            fileErrorsCheckBox.Checked = settings.fileErrors;
        }

        /// <summary>
        /// Save is called only from convertButton_Click in this file, so the folder chosen here is
        /// persisted only once a conversion is started.
        /// </summary>
        private void sourceDirButton_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.SelectedPath = sourceDirTextBox.Text;
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                sourceDirTextBox.Text = folderBrowserDialog.SelectedPath;
                Settings.Default.sourceDir = folderBrowserDialog.SelectedPath;
            }
        }

        private void modelButton_Click(object sender, EventArgs e)
        {
            openFileDialog.InitialDirectory = Settings.Default.openDir;
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                modelTextBox.Text = openFileDialog.FileName;
                Settings.Default.openDir = Path.GetDirectoryName(openFileDialog.FileName);
            }
        }

        private void dxfButton_Click(object sender, EventArgs e)
        {
            saveFileDialog.InitialDirectory = Settings.Default.saveDir;
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                dxfTextBox.Text = saveFileDialog.FileName;
                Settings.Default.saveDir = Path.GetDirectoryName(saveFileDialog.FileName);
            }
        }

        /// <summary>
        /// All control values are copied into locals first because the worker thread must not touch
        /// the controls; the lambda captures these copies.
        /// </summary>
        private void convertButton_Click(object sender, EventArgs e)
        {
            string sourceDir = sourceDirTextBox.Text;
            string model = modelTextBox.Text;
            string dxf = dxfTextBox.Text;
            bool lineGroup = lineGroupCheckBox.Checked;
            bool stepGroup = stepGroupCheckBox.Checked;
            bool noStuds = noStudsCheckBox.Checked;
            bool noHollows = noHollowsCheckBox.Checked;
            bool noBottom = noBottomCheckBox.Checked;
            bool fileErrors = fileErrorsCheckBox.Checked;

            Settings settings = Settings.Default;
            settings.sourceDir = sourceDir;
            settings.lineGroup = lineGroup;
            settings.stepGroup = stepGroup;
            settings.noStuds = noStuds;
            settings.noHollows = noHollows;
            settings.noBottom = noBottom;
            settings.fileErrors = fileErrors;
            // Saved before the run starts, so the choices are kept even when the conversion then
            // fails.
            settings.Save();

            // A sub-model found in no library folder is opened by its bare name, so from here.
            if (File.Exists(model))
                Directory.SetCurrentDirectory(Path.GetDirectoryName(Path.GetFullPath(model)));

            // Convert stays disabled until conversionDone runs, so only one run uses the shared
            // converter at a time.
            convertButton.Enabled = false;
            progressBar.Value = 0;
            statusLabel.Text = "Converting...";
            Thread worker = new Thread(() =>
            {
                // A thrown exception leaves result at 1, but conversionDone checks error first, so
                // the message is what gets shown.
                int result = 1;
                string error = null;
                try
                {
                    result = converter.Start(sourceDir, model, dxf, lineGroup, stepGroup,
                        noStuds, noHollows, noBottom, fileErrors);
                }
                catch (Exception ex)
                {
                    // An unwritable DXF path or a number that does not parse throws.
                    error = ex.Message;
                }
                // Posted after the run's own progress updates, so the bar shows the last percent
                // before the status changes.
                BeginInvoke((MethodInvoker)(() => conversionDone(result, error)));
            });
            // A background thread does not keep the process alive if the window is closed mid-run.
            worker.IsBackground = true;
            worker.Start();
        }

        /// <summary>
        /// Checked in order: an exception message, then code 0 for success, 100 for a stop, and any
        /// other code as the general failure text.
        /// </summary>
        private void conversionDone(int result, string error)
        {
            if (error != null)
                statusLabel.Text = "The conversion failed: " + error;
            else if (result == 0)
                statusLabel.Text = "The DXF file was written.";
            else if (result == 100)
                statusLabel.Text = "The conversion was stopped.";
            else
                statusLabel.Text = "The conversion failed: a field is empty, the model or the LDraw " +
                    "folder is missing, a line is too short, or a sub-file is missing.";
            convertButton.Enabled = true;
        }

        /// <summary>
        /// Returns at once without waiting; the worker later reports through conversionDone, and
        /// the tests expect code 100 there.
        /// </summary>
        private void stopButton_Click(object sender, EventArgs e)
        {
            converter.Stop();
        }
    }
}

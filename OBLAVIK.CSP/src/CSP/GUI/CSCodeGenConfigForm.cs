/*
 * Collects a program name, a start process picked from the specification's definitions and an
 * output folder, then passes them to SWalker to generate a C# project. The constructor fills the
 * process list in name order, selecting the first entry, or disables OK when there are none. OK
 * walks the specification from the chosen process and then generates the project from embedded
 * templates. On success the form closes; any exception is shown in a message box and the form
 * stays open.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using OBLAVIK.CSP.CodeGenerator.CS;

namespace OBLAVIK.CSP.GUI
{
    public class CSCodeGenConfigForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Releases the designer's component container only when called for managed disposal, then
        /// lets the base form finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.Windows.Forms.Label label_progname;
        private System.Windows.Forms.TextBox textBox_ProgName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_startProcess;
        private System.Windows.Forms.Label label_outputFolder;
        private System.Windows.Forms.TextBox textBox_OutputFolder;
        protected System.Windows.Forms.Button Button_BrowseOutFolder;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;
        private System.ComponentModel.IContainer components = null;
        private void InitializeComponent()
        {
            this.label_progname = new System.Windows.Forms.Label();
            this.textBox_ProgName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_startProcess = new System.Windows.Forms.ComboBox();
            this.label_outputFolder = new System.Windows.Forms.Label();
            this.textBox_OutputFolder = new System.Windows.Forms.TextBox();
            this.Button_BrowseOutFolder = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_progname
            // 
            this.label_progname.AutoSize = true;
            this.label_progname.Location = new System.Drawing.Point(7, 21);
            this.label_progname.Name = "label_progname";
            this.label_progname.Size = new System.Drawing.Size(77, 13);
            this.label_progname.TabIndex = 0;
            this.label_progname.Text = "Program Name";
            // 
            // textBox_ProgName
            // 
            this.textBox_ProgName.Location = new System.Drawing.Point(93, 18);
            this.textBox_ProgName.Name = "textBox_ProgName";
            this.textBox_ProgName.Size = new System.Drawing.Size(208, 20);
            this.textBox_ProgName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Start Process";
            // 
            // comboBox_startProcess
            // 
            this.comboBox_startProcess.FormattingEnabled = true;
            this.comboBox_startProcess.Location = new System.Drawing.Point(93, 55);
            this.comboBox_startProcess.Name = "comboBox_startProcess";
            this.comboBox_startProcess.Size = new System.Drawing.Size(208, 21);
            this.comboBox_startProcess.TabIndex = 3;
            // 
            // label_outputFolder
            // 
            this.label_outputFolder.AutoSize = true;
            this.label_outputFolder.Location = new System.Drawing.Point(7, 84);
            this.label_outputFolder.Name = "label_outputFolder";
            this.label_outputFolder.Size = new System.Drawing.Size(68, 13);
            this.label_outputFolder.TabIndex = 4;
            this.label_outputFolder.Text = "Output folder";
            // 
            // textBox_OutputFolder
            // 
            this.textBox_OutputFolder.Location = new System.Drawing.Point(10, 109);
            this.textBox_OutputFolder.Name = "textBox_OutputFolder";
            this.textBox_OutputFolder.Size = new System.Drawing.Size(231, 20);
            this.textBox_OutputFolder.TabIndex = 5;
            // 
            // Button_BrowseOutFolder
            // 
            this.Button_BrowseOutFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Button_BrowseOutFolder.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Button_BrowseOutFolder.Location = new System.Drawing.Point(241, 108);
            this.Button_BrowseOutFolder.Name = "Button_BrowseOutFolder";
            this.Button_BrowseOutFolder.Size = new System.Drawing.Size(60, 23);
            this.Button_BrowseOutFolder.TabIndex = 17;
            this.Button_BrowseOutFolder.Text = "Browse...";
            this.Button_BrowseOutFolder.UseVisualStyleBackColor = true;
            this.Button_BrowseOutFolder.Click += new System.EventHandler(this.Button_BrowseOutFolder_Click);
            // 
            // button_ok
            // 
            this.button_ok.Location = new System.Drawing.Point(143, 247);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(75, 23);
            this.button_ok.TabIndex = 18;
            this.button_ok.Text = "OK";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(224, 247);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(75, 23);
            this.button_cancel.TabIndex = 19;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // CSCodeGenConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(313, 284);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.Button_BrowseOutFolder);
            this.Controls.Add(this.textBox_OutputFolder);
            this.Controls.Add(this.label_outputFolder);
            this.Controls.Add(this.comboBox_startProcess);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_ProgName);
            this.Controls.Add(this.label_progname);
            this.Name = "CSCodeGenConfigForm";
            this.Text = "Generate C# program";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// Set once by the constructor and read by the OK handler.
        /// </summary>
        private OBLAVIK.CSP.LTS.Specification spec;
        public CSCodeGenConfigForm(OBLAVIK.CSP.LTS.Specification spec)
        {
            InitializeComponent();

            this.spec = spec;

            comboBox_startProcess.Items.Clear();
            // Sorting by Name makes the list alphabetical, so definitions Q and P appear as P,
            // then Q; only names are stored, and the walk later receives the selected text.
            foreach (OBLAVIK.CSP.LTS.Definition definition in spec.DefinitionDatabase.Values.OrderBy(d => d.Name))
            {
                comboBox_startProcess.Items.Add(definition.Name);
            }

            if (comboBox_startProcess.Items.Count > 0)
            {
                comboBox_startProcess.SelectedIndex = 0;
            }
            else
            {
                // Without definitions there is no start process, so only Cancel remains usable.
                button_ok.Enabled = false;
            }
        }



        private void Button_BrowseOutFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fb = new FolderBrowserDialog();
            fb.Description = "Please select a folder to store the code";
            fb.ShowDialog();
            // The selected path goes into the text box, which the OK handler reads as the output
            // folder.
            textBox_OutputFolder.Text = fb.SelectedPath;
            fb.Dispose();
        }

        private void DisableControls()
        {
            this.Cursor = Cursors.WaitCursor;
            button_cancel.Enabled = false;
            button_ok.Enabled = false;
            Button_BrowseOutFolder.Enabled = false;
            comboBox_startProcess.Enabled = false;
            textBox_ProgName.Enabled = false;
            textBox_OutputFolder.Enabled = false;
        }
        private void EnableControls()
        {
            this.Cursor = Cursors.Default;
            button_cancel.Enabled = true;
            button_ok.Enabled = true;
            Button_BrowseOutFolder.Enabled = true;
            comboBox_startProcess.Enabled = true;
            textBox_ProgName.Enabled = true;
            textBox_OutputFolder.Enabled = true;
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            if (null == spec)
            {
                MessageBox.Show("Spec is not set...");
            }
            try
            {
                // The walk from the selected process runs before generation on the same walker
                // instance.
                SWalker walker = new SWalker();
                walker.walk(spec, comboBox_startProcess.Text);


                string outputFolder = textBox_OutputFolder.Text;
                // This is a prefix of embedded resource names, so it ends with a dot.
                string templateFolder = "OBLAVIK.Common.Ultility.Template.CodeGeneratorTemplates.CSCodeGen."; // templates are inside the project as embedded resouces
                walker.GenerateProject(outputFolder, textBox_ProgName.Text, templateFolder);
                MessageBox.Show("CS code generated");
                this.Close();
            }
            catch (Exception ex)
            {
                // Reports failures from both the walk and generation, keeping the form open so
                // inputs can be changed and retried.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Close is needed here too, because the Cancel DialogResult alone does not close a form
        /// shown modelessly.
        /// </summary>
        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void misctry()
        {
        }
    }
}

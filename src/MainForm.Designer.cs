namespace StorageBox
{
    partial class MainForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose (bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent ()
        {
            this.components = new System.ComponentModel.Container ();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (MainForm));
            this.widthLabel = new System.Windows.Forms.Label ();
            this.widthText = new System.Windows.Forms.TextBox ();
            this.depthText = new System.Windows.Forms.TextBox ();
            this.depthLabel = new System.Windows.Forms.Label ();
            this.heightText = new System.Windows.Forms.TextBox ();
            this.heightLabel = new System.Windows.Forms.Label ();
            this.notchOffsetText = new System.Windows.Forms.TextBox ();
            this.offsetLabel = new System.Windows.Forms.Label ();
            this.generateButton = new System.Windows.Forms.Button ();
            this.thicknessText = new System.Windows.Forms.TextBox ();
            this.thicknessLabel = new System.Windows.Forms.Label ();
            this.boxSectionLabel = new System.Windows.Forms.Label ();
            this.materialSectionLabel = new System.Windows.Forms.Label ();
            this.hardwareSectionLabel = new System.Windows.Forms.Label ();
            this.dpiXLabel = new System.Windows.Forms.Label ();
            this.dpiYLabel = new System.Windows.Forms.Label ();
            this.dpiXText = new System.Windows.Forms.TextBox ();
            this.dpiYText = new System.Windows.Forms.TextBox ();
            this.notchSizeText = new System.Windows.Forms.TextBox ();
            this.notchSizeLabel = new System.Windows.Forms.Label ();
            this.label1 = new System.Windows.Forms.Label ();
            this.label2 = new System.Windows.Forms.Label ();
            this.label3 = new System.Windows.Forms.Label ();
            this.label4 = new System.Windows.Forms.Label ();
            this.label5 = new System.Windows.Forms.Label ();
            this.label6 = new System.Windows.Forms.Label ();
            this.menuStrip = new System.Windows.Forms.MenuStrip ();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem ();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem ();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem ();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem ();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem ();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem ();
            this.cutMarginLabel = new System.Windows.Forms.Label ();
            this.cutMarginText = new System.Windows.Forms.TextBox ();
            this.label7 = new System.Windows.Forms.Label ();
            this.progressBar = new System.Windows.Forms.ProgressBar ();
            this.frontAngleLabel = new System.Windows.Forms.Label ();
            this.frontAngleText = new System.Windows.Forms.TextBox ();
            this.label9 = new System.Windows.Forms.Label ();
            this.toolTip1 = new System.Windows.Forms.ToolTip (this.components);
            this.label8 = new System.Windows.Forms.Label ();
            this.drawingFilename = new System.Windows.Forms.TextBox ();
            this.drawingFilenameButton = new System.Windows.Forms.Button ();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip ();
            this.toolStripStatusProjectFilename = new System.Windows.Forms.ToolStripStatusLabel ();
            this.toolStripStatusSize = new System.Windows.Forms.ToolStripStatusLabel ();
            this.objectOffsetLabel = new System.Windows.Forms.Label ();
            this.objectOffsetText = new System.Windows.Forms.TextBox ();
            this.label10 = new System.Windows.Forms.Label ();
            this.outputTypeSelectSVG = new System.Windows.Forms.RadioButton ();
            this.outputTypeSelectPNG = new System.Windows.Forms.RadioButton ();
            this.formatGroupBox = new System.Windows.Forms.GroupBox ();
            this.dpiSVGLabel = new System.Windows.Forms.Label ();
            this.dpiSVGText = new System.Windows.Forms.TextBox ();
            this.menuStrip.SuspendLayout ();
            this.statusStrip1.SuspendLayout ();
            this.formatGroupBox.SuspendLayout ();
            this.SuspendLayout ();
            // 
            // widthLabel
            // 
            this.widthLabel.AutoSize = true;
            this.widthLabel.Location = new System.Drawing.Point (13, 69);
            this.widthLabel.Name = "widthLabel";
            this.widthLabel.Size = new System.Drawing.Size (32, 16);
            this.widthLabel.TabIndex = 0;
            this.widthLabel.Text = "Width";
            // 
            // widthText
            // 
            this.widthText.Location = new System.Drawing.Point (123, 66);
            this.widthText.Name = "widthText";
            this.widthText.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.widthText.Size = new System.Drawing.Size (100, 22);
            this.widthText.TabIndex = 1;
            this.widthText.Text = "100";
            this.widthText.TextChanged += new System.EventHandler (this.widthText_TextChanged);
            // 
            // depthText
            // 
            this.depthText.Location = new System.Drawing.Point (123, 94);
            this.depthText.Name = "depthText";
            this.depthText.Size = new System.Drawing.Size (100, 22);
            this.depthText.TabIndex = 3;
            this.depthText.Text = "50";
            this.depthText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.depthText.TextChanged += new System.EventHandler (this.depthText_TextChanged);
            // 
            // depthLabel
            // 
            this.depthLabel.AutoSize = true;
            this.depthLabel.Location = new System.Drawing.Point (13, 97);
            this.depthLabel.Name = "depthLabel";
            this.depthLabel.Size = new System.Drawing.Size (76, 16);
            this.depthLabel.TabIndex = 2;
            this.depthLabel.Text = "Depth (of Top)";
            // 
            // heightText
            // 
            this.heightText.Location = new System.Drawing.Point (123, 122);
            this.heightText.Name = "heightText";
            this.heightText.Size = new System.Drawing.Size (100, 22);
            this.heightText.TabIndex = 5;
            this.heightText.Text = "60";
            this.heightText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.heightText.TextChanged += new System.EventHandler (this.heightText_TextChanged);
            // 
            // heightLabel
            // 
            this.heightLabel.AutoSize = true;
            this.heightLabel.Location = new System.Drawing.Point (13, 125);
            this.heightLabel.Name = "heightLabel";
            this.heightLabel.Size = new System.Drawing.Size (37, 16);
            this.heightLabel.TabIndex = 4;
            this.heightLabel.Text = "Height";
            // 
            // notchOffsetText
            // 
            this.notchOffsetText.Location = new System.Drawing.Point (123, 178);
            this.notchOffsetText.Name = "notchOffsetText";
            this.notchOffsetText.Size = new System.Drawing.Size (100, 22);
            this.notchOffsetText.TabIndex = 7;
            this.notchOffsetText.Text = "5";
            this.notchOffsetText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.notchOffsetText.TextChanged += new System.EventHandler (this.notchOffsetText_TextChanged);
            // 
            // offsetLabel
            // 
            this.offsetLabel.AutoSize = true;
            this.offsetLabel.Location = new System.Drawing.Point (13, 181);
            this.offsetLabel.Name = "offsetLabel";
            this.offsetLabel.Size = new System.Drawing.Size (60, 16);
            this.offsetLabel.TabIndex = 6;
            this.offsetLabel.Text = "Notch offset";
            // 
            // generateButton
            // 
            this.generateButton.Location = new System.Drawing.Point (123, 395);
            this.generateButton.Name = "generateButton";
            this.generateButton.Size = new System.Drawing.Size (100, 29);
            this.generateButton.TabIndex = 8;
            this.generateButton.Text = "Generate";
            this.generateButton.UseVisualStyleBackColor = true;
            this.generateButton.Click += new System.EventHandler (this.generateButton_Click);
            // 
            // thicknessText
            // 
            this.thicknessText.Location = new System.Drawing.Point (390, 66);
            this.thicknessText.Name = "thicknessText";
            this.thicknessText.Size = new System.Drawing.Size (100, 22);
            this.thicknessText.TabIndex = 10;
            this.thicknessText.Text = "3";
            this.thicknessText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.thicknessText.TextChanged += new System.EventHandler (this.thicknessText_TextChanged);
            // 
            // thicknessLabel
            // 
            this.thicknessLabel.AutoSize = true;
            this.thicknessLabel.Location = new System.Drawing.Point (300, 69);
            this.thicknessLabel.Name = "thicknessLabel";
            this.thicknessLabel.Size = new System.Drawing.Size (54, 16);
            this.thicknessLabel.TabIndex = 9;
            this.thicknessLabel.Text = "Thickness";
            // 
            // boxSectionLabel
            // 
            this.boxSectionLabel.AutoSize = true;
            this.boxSectionLabel.Font = new System.Drawing.Font ("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold , System.Drawing.GraphicsUnit.Point);
            this.boxSectionLabel.Location = new System.Drawing.Point (10, 29);
            this.boxSectionLabel.Name = "boxSectionLabel";
            this.boxSectionLabel.Size = new System.Drawing.Size (160, 25);
            this.boxSectionLabel.TabIndex = 11;
            this.boxSectionLabel.Text = "Box specification";
            // 
            // materialSectionLabel
            // 
            this.materialSectionLabel.AutoSize = true;
            this.materialSectionLabel.Font = new System.Drawing.Font ("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold , System.Drawing.GraphicsUnit.Point);
            this.materialSectionLabel.Location = new System.Drawing.Point (298, 28);
            this.materialSectionLabel.Name = "materialSectionLabel";
            this.materialSectionLabel.Size = new System.Drawing.Size (195, 25);
            this.materialSectionLabel.TabIndex = 12;
            this.materialSectionLabel.Text = "Material specification";
            // 
            // hardwareSectionLabel
            // 
            this.hardwareSectionLabel.AutoSize = true;
            this.hardwareSectionLabel.Font = new System.Drawing.Font ("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold , System.Drawing.GraphicsUnit.Point);
            this.hardwareSectionLabel.Location = new System.Drawing.Point (586, 29);
            this.hardwareSectionLabel.Name = "hardwareSectionLabel";
            this.hardwareSectionLabel.Size = new System.Drawing.Size (207, 25);
            this.hardwareSectionLabel.TabIndex = 13;
            this.hardwareSectionLabel.Text = "Hardware specification";
            // 
            // dpiXLabel
            // 
            this.dpiXLabel.AutoSize = true;
            this.dpiXLabel.Location = new System.Drawing.Point (586, 69);
            this.dpiXLabel.Name = "dpiXLabel";
            this.dpiXLabel.Size = new System.Drawing.Size (31, 16);
            this.dpiXLabel.TabIndex = 14;
            this.dpiXLabel.Text = "dpi X";
            // 
            // dpiYLabel
            // 
            this.dpiYLabel.AutoSize = true;
            this.dpiYLabel.Location = new System.Drawing.Point (586, 97);
            this.dpiYLabel.Name = "dpiYLabel";
            this.dpiYLabel.Size = new System.Drawing.Size (31, 16);
            this.dpiYLabel.TabIndex = 15;
            this.dpiYLabel.Text = "dpi Y";
            // 
            // dpiXText
            // 
            this.dpiXText.Location = new System.Drawing.Point (681, 66);
            this.dpiXText.Name = "dpiXText";
            this.dpiXText.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dpiXText.Size = new System.Drawing.Size (100, 22);
            this.dpiXText.TabIndex = 16;
            this.dpiXText.Text = "157";
            this.dpiXText.TextChanged += new System.EventHandler (this.dpiXText_TextChanged);
            // 
            // dpiYText
            // 
            this.dpiYText.Location = new System.Drawing.Point (681, 94);
            this.dpiYText.Name = "dpiYText";
            this.dpiYText.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dpiYText.Size = new System.Drawing.Size (100, 22);
            this.dpiYText.TabIndex = 17;
            this.dpiYText.Text = "161";
            this.dpiYText.TextChanged += new System.EventHandler (this.dpiYText_TextChanged);
            // 
            // notchSizeText
            // 
            this.notchSizeText.Location = new System.Drawing.Point (123, 150);
            this.notchSizeText.Name = "notchSizeText";
            this.notchSizeText.Size = new System.Drawing.Size (100, 22);
            this.notchSizeText.TabIndex = 21;
            this.notchSizeText.Text = "10";
            this.notchSizeText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.notchSizeText.TextChanged += new System.EventHandler (this.notchSizeText_TextChanged);
            // 
            // notchSizeLabel
            // 
            this.notchSizeLabel.AutoSize = true;
            this.notchSizeLabel.Location = new System.Drawing.Point (13, 152);
            this.notchSizeLabel.Name = "notchSizeLabel";
            this.notchSizeLabel.Size = new System.Drawing.Size (55, 16);
            this.notchSizeLabel.TabIndex = 20;
            this.notchSizeLabel.Text = "Notch size";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point (229, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size (23, 16);
            this.label1.TabIndex = 22;
            this.label1.Text = "mm";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point (229, 97);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size (23, 16);
            this.label2.TabIndex = 23;
            this.label2.Text = "mm";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point (229, 125);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size (23, 16);
            this.label3.TabIndex = 24;
            this.label3.Text = "mm";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point (229, 152);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size (23, 16);
            this.label4.TabIndex = 25;
            this.label4.Text = "mm";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point (229, 181);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size (23, 16);
            this.label5.TabIndex = 26;
            this.label5.Text = "mm";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point (496, 69);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size (23, 16);
            this.label6.TabIndex = 27;
            this.label6.Text = "mm";
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange (new System.Windows.Forms.ToolStripItem [] {
            this.fileToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point (0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size (851, 24);
            this.menuStrip.TabIndex = 28;
            this.menuStrip.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange (new System.Windows.Forms.ToolStripItem [] {
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.loadToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size (37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys) ((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveToolStripMenuItem.Size = new System.Drawing.Size (143, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler (this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size (143, 22);
            this.saveAsToolStripMenuItem.Text = "Save As";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler (this.saveAsToolStripMenuItem_Click);
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys) ((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.loadToolStripMenuItem.Size = new System.Drawing.Size (143, 22);
            this.loadToolStripMenuItem.Text = "Load";
            this.loadToolStripMenuItem.Click += new System.EventHandler (this.loadToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size (52, 20);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler (this.aboutToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size (44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler (this.helpToolStripMenuItem_Click);
            // 
            // cutMarginLabel
            // 
            this.cutMarginLabel.AutoSize = true;
            this.cutMarginLabel.Location = new System.Drawing.Point (586, 153);
            this.cutMarginLabel.Name = "cutMarginLabel";
            this.cutMarginLabel.Size = new System.Drawing.Size (58, 16);
            this.cutMarginLabel.TabIndex = 29;
            this.cutMarginLabel.Text = "Cut margin";
            // 
            // cutMarginText
            // 
            this.cutMarginText.Location = new System.Drawing.Point (681, 150);
            this.cutMarginText.Name = "cutMarginText";
            this.cutMarginText.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cutMarginText.Size = new System.Drawing.Size (100, 22);
            this.cutMarginText.TabIndex = 30;
            this.cutMarginText.Text = "0";
            this.cutMarginText.TextChanged += new System.EventHandler (this.cutMarginText_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point (787, 153);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size (23, 16);
            this.label7.TabIndex = 31;
            this.label7.Text = "mm";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point (123, 439);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size (658, 23);
            this.progressBar.TabIndex = 32;
            // 
            // frontAngleLabel
            // 
            this.frontAngleLabel.AutoSize = true;
            this.frontAngleLabel.Location = new System.Drawing.Point (13, 212);
            this.frontAngleLabel.Name = "frontAngleLabel";
            this.frontAngleLabel.Size = new System.Drawing.Size (61, 16);
            this.frontAngleLabel.TabIndex = 36;
            this.frontAngleLabel.Text = "Front angle";
            this.toolTip1.SetToolTip (this.frontAngleLabel , "Value should be larger than twice the material thickness.");
            // 
            // frontAngleText
            // 
            this.frontAngleText.Location = new System.Drawing.Point (123, 209);
            this.frontAngleText.Name = "frontAngleText";
            this.frontAngleText.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.frontAngleText.Size = new System.Drawing.Size (100, 22);
            this.frontAngleText.TabIndex = 37;
            this.frontAngleText.Text = "45";
            this.frontAngleText.TextChanged += new System.EventHandler (this.frontAngleText_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point (229, 212);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size (46, 16);
            this.label9.TabIndex = 38;
            this.label9.Text = "degrees";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font ("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold , System.Drawing.GraphicsUnit.Point);
            this.label8.Location = new System.Drawing.Point (13, 356);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size (172, 25);
            this.label8.TabIndex = 39;
            this.label8.Text = "Create the drawing";
            // 
            // drawingFilename
            // 
            this.drawingFilename.Location = new System.Drawing.Point (254, 398);
            this.drawingFilename.Name = "drawingFilename";
            this.drawingFilename.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.drawingFilename.Size = new System.Drawing.Size (397, 22);
            this.drawingFilename.TabIndex = 40;
            // 
            // drawingFilenameButton
            // 
            this.drawingFilenameButton.Location = new System.Drawing.Point (681, 395);
            this.drawingFilenameButton.Name = "drawingFilenameButton";
            this.drawingFilenameButton.Size = new System.Drawing.Size (100, 29);
            this.drawingFilenameButton.TabIndex = 41;
            this.drawingFilenameButton.Text = "Browse";
            this.drawingFilenameButton.UseVisualStyleBackColor = true;
            this.drawingFilenameButton.Click += new System.EventHandler (this.drawingFilenameButton_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange (new System.Windows.Forms.ToolStripItem [] {
            this.toolStripStatusProjectFilename,
            this.toolStripStatusSize});
            this.statusStrip1.Location = new System.Drawing.Point (0, 490);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size (851, 22);
            this.statusStrip1.TabIndex = 42;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusProjectFilename
            // 
            this.toolStripStatusProjectFilename.Name = "toolStripStatusProjectFilename";
            this.toolStripStatusProjectFilename.Size = new System.Drawing.Size (103, 17);
            this.toolStripStatusProjectFilename.Text = "[Project Filename]";
            // 
            // toolStripStatusSize
            // 
            this.toolStripStatusSize.Name = "toolStripStatusSize";
            this.toolStripStatusSize.Size = new System.Drawing.Size (35, 17);
            this.toolStripStatusSize.Text = "[Size]";
            // 
            // objectOffsetLabel
            // 
            this.objectOffsetLabel.AutoSize = true;
            this.objectOffsetLabel.Location = new System.Drawing.Point (586, 180);
            this.objectOffsetLabel.Name = "objectOffsetLabel";
            this.objectOffsetLabel.Size = new System.Drawing.Size (62, 16);
            this.objectOffsetLabel.TabIndex = 43;
            this.objectOffsetLabel.Text = "Object offset";
            // 
            // objectOffsetText
            // 
            this.objectOffsetText.Location = new System.Drawing.Point (681, 178);
            this.objectOffsetText.Name = "objectOffsetText";
            this.objectOffsetText.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.objectOffsetText.Size = new System.Drawing.Size (100, 22);
            this.objectOffsetText.TabIndex = 44;
            this.objectOffsetText.Text = "2";
            this.objectOffsetText.TextChanged += new System.EventHandler (this.objectOffsetText_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point (787, 180);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size (23, 16);
            this.label10.TabIndex = 45;
            this.label10.Text = "mm";
            // 
            // outputTypeSelectSVG
            // 
            this.outputTypeSelectSVG.AutoSize = true;
            this.outputTypeSelectSVG.Checked = true;
            this.outputTypeSelectSVG.Location = new System.Drawing.Point (15, 18);
            this.outputTypeSelectSVG.Name = "outputTypeSelectSVG";
            this.outputTypeSelectSVG.Size = new System.Drawing.Size (47, 20);
            this.outputTypeSelectSVG.TabIndex = 46;
            this.outputTypeSelectSVG.TabStop = true;
            this.outputTypeSelectSVG.Text = "SVG";
            this.outputTypeSelectSVG.UseVisualStyleBackColor = true;
            this.outputTypeSelectSVG.CheckedChanged += new System.EventHandler (this.outputTypeSelectSVG_CheckedChanged);
            // 
            // outputTypeSelectPNG
            // 
            this.outputTypeSelectPNG.AutoSize = true;
            this.outputTypeSelectPNG.Location = new System.Drawing.Point (15, 43);
            this.outputTypeSelectPNG.Name = "outputTypeSelectPNG";
            this.outputTypeSelectPNG.Size = new System.Drawing.Size (48, 20);
            this.outputTypeSelectPNG.TabIndex = 47;
            this.outputTypeSelectPNG.Text = "PNG";
            this.outputTypeSelectPNG.UseVisualStyleBackColor = true;
            this.outputTypeSelectPNG.CheckedChanged += new System.EventHandler (this.outputTypeSelectPNG_CheckedChanged);
            // 
            // formatGroupBox
            // 
            this.formatGroupBox.Controls.Add (this.outputTypeSelectPNG);
            this.formatGroupBox.Controls.Add (this.outputTypeSelectSVG);
            this.formatGroupBox.Location = new System.Drawing.Point (10, 389);
            this.formatGroupBox.Name = "formatGroupBox";
            this.formatGroupBox.Size = new System.Drawing.Size (99, 75);
            this.formatGroupBox.TabIndex = 48;
            this.formatGroupBox.TabStop = false;
            this.formatGroupBox.Text = "Format";
            // 
            // dpiSVGLabel
            // 
            this.dpiSVGLabel.AutoSize = true;
            this.dpiSVGLabel.Location = new System.Drawing.Point (586, 125);
            this.dpiSVGLabel.Name = "dpiSVGLabel";
            this.dpiSVGLabel.Size = new System.Drawing.Size (46, 16);
            this.dpiSVGLabel.TabIndex = 52;
            this.dpiSVGLabel.Text = "SVG dpi";
            // 
            // dpiSVGText
            // 
            this.dpiSVGText.Location = new System.Drawing.Point (681, 122);
            this.dpiSVGText.Name = "dpiSVGText";
            this.dpiSVGText.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dpiSVGText.Size = new System.Drawing.Size (100, 22);
            this.dpiSVGText.TabIndex = 53;
            this.dpiSVGText.Text = "96";
            this.dpiSVGText.TextChanged += new System.EventHandler (this.dpiSVGText_TextChanged);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF (6F , 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size (851 , 512);
            this.Controls.Add (this.dpiSVGText);
            this.Controls.Add (this.dpiSVGLabel);
            this.Controls.Add (this.formatGroupBox);
            this.Controls.Add (this.label10);
            this.Controls.Add (this.objectOffsetText);
            this.Controls.Add (this.objectOffsetLabel);
            this.Controls.Add (this.statusStrip1);
            this.Controls.Add (this.drawingFilenameButton);
            this.Controls.Add (this.drawingFilename);
            this.Controls.Add (this.label8);
            this.Controls.Add (this.label9);
            this.Controls.Add (this.frontAngleText);
            this.Controls.Add (this.frontAngleLabel);
            this.Controls.Add (this.progressBar);
            this.Controls.Add (this.label7);
            this.Controls.Add (this.cutMarginText);
            this.Controls.Add (this.cutMarginLabel);
            this.Controls.Add (this.label6);
            this.Controls.Add (this.label5);
            this.Controls.Add (this.label4);
            this.Controls.Add (this.label3);
            this.Controls.Add (this.label2);
            this.Controls.Add (this.label1);
            this.Controls.Add (this.notchSizeText);
            this.Controls.Add (this.notchSizeLabel);
            this.Controls.Add (this.dpiYText);
            this.Controls.Add (this.dpiXText);
            this.Controls.Add (this.dpiYLabel);
            this.Controls.Add (this.dpiXLabel);
            this.Controls.Add (this.hardwareSectionLabel);
            this.Controls.Add (this.materialSectionLabel);
            this.Controls.Add (this.boxSectionLabel);
            this.Controls.Add (this.thicknessText);
            this.Controls.Add (this.thicknessLabel);
            this.Controls.Add (this.generateButton);
            this.Controls.Add (this.notchOffsetText);
            this.Controls.Add (this.offsetLabel);
            this.Controls.Add (this.heightText);
            this.Controls.Add (this.heightLabel);
            this.Controls.Add (this.depthText);
            this.Controls.Add (this.depthLabel);
            this.Controls.Add (this.widthText);
            this.Controls.Add (this.widthLabel);
            this.Controls.Add (this.menuStrip);
            this.Font = new System.Drawing.Font ("Arial Narrow" , 9.75F);
            this.Icon = ((System.Drawing.Icon) (resources.GetObject ("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.Text = "Model Box";
            this.Load += new System.EventHandler (this.MainForm_Load);
            this.menuStrip.ResumeLayout (false);
            this.menuStrip.PerformLayout ();
            this.statusStrip1.ResumeLayout (false);
            this.statusStrip1.PerformLayout ();
            this.formatGroupBox.ResumeLayout (false);
            this.formatGroupBox.PerformLayout ();
            this.ResumeLayout (false);
            this.PerformLayout ();

        }

        #endregion

        private Label widthLabel;
        private TextBox widthText;
        private TextBox depthText;
        private Label depthLabel;
        private TextBox heightText;
        private Label heightLabel;
        private TextBox notchOffsetText;
        private Label offsetLabel;
        private Button generateButton;
        private TextBox thicknessText;
        private Label thicknessLabel;
        private Label boxSectionLabel;
        private Label materialSectionLabel;
        private Label hardwareSectionLabel;
        private Label dpiXLabel;
        private Label dpiYLabel;
        private TextBox dpiXText;
        private TextBox dpiYText;
        private TextBox notchSizeText;
        private Label notchSizeLabel;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private MenuStrip menuStrip;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem loadToolStripMenuItem;
        private Label cutMarginLabel;
        private TextBox cutMarginText;
        private Label label7;
        private ProgressBar progressBar;
        private Label frontAngleLabel;
        private TextBox frontAngleText;
        private Label label9;
        private ToolTip toolTip1;
        private Label label8;
        private TextBox drawingFilename;
        private Button drawingFilenameButton;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusProjectFilename;
        private Label objectOffsetLabel;
        private TextBox objectOffsetText;
        private Label label10;
        private ToolStripStatusLabel toolStripStatusSize;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private RadioButton outputTypeSelectSVG;
        private RadioButton outputTypeSelectPNG;
        private GroupBox formatGroupBox;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private Label dpiSVGLabel;
        private TextBox dpiSVGText;
    }
}

namespace WindowsFormsApplication1
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.suborToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.otvoritToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ulozToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ulozAkoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.novaSietToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vypisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sietToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.prekrytiaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testEventsSearchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testAngleToReachPointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.endMeetTestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.testEventToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.overTestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.overTest2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.overTest3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBoxRezim = new System.Windows.Forms.GroupBox();
            this.radioAdd = new System.Windows.Forms.RadioButton();
            this.radioDell = new System.Windows.Forms.RadioButton();
            this.groupBoxTyp = new System.Windows.Forms.GroupBox();
            this.radioBS = new System.Windows.Forms.RadioButton();
            this.radioRSCCW = new System.Windows.Forms.RadioButton();
            this.radioRSCW = new System.Windows.Forms.RadioButton();
            this.buttonSpusti = new System.Windows.Forms.Button();
            this.labelUhol = new System.Windows.Forms.Label();
            this.numericUhol = new System.Windows.Forms.NumericUpDown();
            this.groupBoxNastavenia = new System.Windows.Forms.GroupBox();
            this.labelRaster = new System.Windows.Forms.Label();
            this.numericRaster = new System.Windows.Forms.NumericUpDown();
            this.labelRowHeight = new System.Windows.Forms.Label();
            this.numericRowHeight = new System.Windows.Forms.NumericUpDown();
            this.labelPointDeviation = new System.Windows.Forms.Label();
            this.numericPointDeviation = new System.Windows.Forms.NumericUpDown();
            this.labelAngleDeviation = new System.Windows.Forms.Label();
            this.numericAngleDeviation = new System.Windows.Forms.NumericUpDown();
            this.labelEpsilonConf = new System.Windows.Forms.Label();
            this.numericEpsilonConf = new System.Windows.Forms.NumericUpDown();
            this.labelPseudostep = new System.Windows.Forms.Label();
            this.numericPseudostep = new System.Windows.Forms.NumericUpDown();
            this.labelIterations = new System.Windows.Forms.Label();
            this.numericIterations = new System.Windows.Forms.NumericUpDown();
            this.labelRounds = new System.Windows.Forms.Label();
            this.numericRounds = new System.Windows.Forms.NumericUpDown();
            this.groupBoxZobrazenie = new System.Windows.Forms.GroupBox();
            this.checkBoxHideSN = new System.Windows.Forms.CheckBox();
            this.checkBoxPosunGrafu = new System.Windows.Forms.CheckBox();
            this.checkBoxWriteGraph = new System.Windows.Forms.CheckBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.menuStrip1.SuspendLayout();
            this.groupBoxRezim.SuspendLayout();
            this.groupBoxTyp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUhol)).BeginInit();
            this.groupBoxNastavenia.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericRaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericRowHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPointDeviation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericAngleDeviation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEpsilonConf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPseudostep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericIterations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericRounds)).BeginInit();
            this.groupBoxZobrazenie.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.suborToolStripMenuItem,
            this.vypisToolStripMenuItem,
            this.testToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1200, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // suborToolStripMenuItem
            // 
            this.suborToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.otvoritToolStripMenuItem,
            this.ulozToolStripMenuItem,
            this.ulozAkoToolStripMenuItem,
            this.novaSietToolStripMenuItem});
            this.suborToolStripMenuItem.Name = "suborToolStripMenuItem";
            this.suborToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
            this.suborToolStripMenuItem.Text = "Súbor";
            // 
            // otvoritToolStripMenuItem
            // 
            this.otvoritToolStripMenuItem.Name = "otvoritToolStripMenuItem";
            this.otvoritToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.otvoritToolStripMenuItem.Text = "Otvoriť...";
            this.otvoritToolStripMenuItem.Click += new System.EventHandler(this.otvoritToolStripMenuItem_Click);
            // 
            // ulozToolStripMenuItem
            // 
            this.ulozToolStripMenuItem.Available = false;
            this.ulozToolStripMenuItem.Name = "ulozToolStripMenuItem";
            this.ulozToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.ulozToolStripMenuItem.Text = "Uložiť";
            this.ulozToolStripMenuItem.Click += new System.EventHandler(this.ulozToolStripMenuItem_Click);
            // 
            // ulozAkoToolStripMenuItem
            // 
            this.ulozAkoToolStripMenuItem.Name = "ulozAkoToolStripMenuItem";
            this.ulozAkoToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.ulozAkoToolStripMenuItem.Text = "Uložiť ako...";
            this.ulozAkoToolStripMenuItem.Click += new System.EventHandler(this.ulozAkoToolStripMenuItem_Click);
            // 
            // novaSietToolStripMenuItem
            // 
            this.novaSietToolStripMenuItem.Name = "novaSietToolStripMenuItem";
            this.novaSietToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.novaSietToolStripMenuItem.Text = "Nová sieť";
            this.novaSietToolStripMenuItem.Click += new System.EventHandler(this.novaSietToolStripMenuItem_Click);
            // 
            // vypisToolStripMenuItem
            // 
            this.vypisToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sietToolStripMenuItem,
            this.prekrytiaToolStripMenuItem});
            this.vypisToolStripMenuItem.Name = "vypisToolStripMenuItem";
            this.vypisToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
            this.vypisToolStripMenuItem.Text = "Výpis";
            // 
            // sietToolStripMenuItem
            // 
            this.sietToolStripMenuItem.Name = "sietToolStripMenuItem";
            this.sietToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.sietToolStripMenuItem.Text = "Sieť senzorov";
            this.sietToolStripMenuItem.Click += new System.EventHandler(this.sietToolStripMenuItem_Click);
            // 
            // prekrytiaToolStripMenuItem
            // 
            this.prekrytiaToolStripMenuItem.Name = "prekrytiaToolStripMenuItem";
            this.prekrytiaToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.prekrytiaToolStripMenuItem.Text = "Prekrytia";
            this.prekrytiaToolStripMenuItem.Click += new System.EventHandler(this.prekrytiaToolStripMenuItem_Click);
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.testEventsSearchToolStripMenuItem,
            this.testAngleToReachPointToolStripMenuItem,
            this.endMeetTestToolStripMenuItem,
            this.testToolStripMenuItem1,
            this.testEventToolStripMenuItem,
            this.overTestToolStripMenuItem,
            this.overTest2ToolStripMenuItem,
            this.overTest3ToolStripMenuItem});
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Size = new System.Drawing.Size(42, 20);
            this.testToolStripMenuItem.Text = "Test";
            // 
            // testEventsSearchToolStripMenuItem
            // 
            this.testEventsSearchToolStripMenuItem.Name = "testEventsSearchToolStripMenuItem";
            this.testEventsSearchToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.testEventsSearchToolStripMenuItem.Text = "testEventsSearch";
            this.testEventsSearchToolStripMenuItem.Click += new System.EventHandler(this.testEventsSearchToolStripMenuItem_Click);
            // 
            // testAngleToReachPointToolStripMenuItem
            // 
            this.testAngleToReachPointToolStripMenuItem.Name = "testAngleToReachPointToolStripMenuItem";
            this.testAngleToReachPointToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.testAngleToReachPointToolStripMenuItem.Text = "testAngleToReachPoint";
            this.testAngleToReachPointToolStripMenuItem.Click += new System.EventHandler(this.testAngleToReachPointToolStripMenuItem_Click);
            // 
            // endMeetTestToolStripMenuItem
            // 
            this.endMeetTestToolStripMenuItem.Name = "endMeetTestToolStripMenuItem";
            this.endMeetTestToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.endMeetTestToolStripMenuItem.Text = "EndMeetTest";
            this.endMeetTestToolStripMenuItem.Click += new System.EventHandler(this.endMeetTestToolStripMenuItem_Click);
            // 
            // testToolStripMenuItem1
            // 
            this.testToolStripMenuItem1.Name = "testToolStripMenuItem1";
            this.testToolStripMenuItem1.Size = new System.Drawing.Size(200, 22);
            this.testToolStripMenuItem1.Text = "test";
            this.testToolStripMenuItem1.Click += new System.EventHandler(this.testToolStripMenuItem1_Click);
            // 
            // testEventToolStripMenuItem
            // 
            this.testEventToolStripMenuItem.Name = "testEventToolStripMenuItem";
            this.testEventToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.testEventToolStripMenuItem.Text = "TestEvent";
            this.testEventToolStripMenuItem.Click += new System.EventHandler(this.testEventToolStripMenuItem_Click);
            // 
            // overTestToolStripMenuItem
            // 
            this.overTestToolStripMenuItem.Name = "overTestToolStripMenuItem";
            this.overTestToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.overTestToolStripMenuItem.Text = "OverTest";
            this.overTestToolStripMenuItem.Click += new System.EventHandler(this.overTestToolStripMenuItem_Click);
            // 
            // overTest2ToolStripMenuItem
            // 
            this.overTest2ToolStripMenuItem.Name = "overTest2ToolStripMenuItem";
            this.overTest2ToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.overTest2ToolStripMenuItem.Text = "OverTest2";
            this.overTest2ToolStripMenuItem.Click += new System.EventHandler(this.overTest2ToolStripMenuItem_Click);
            // 
            // overTest3ToolStripMenuItem
            // 
            this.overTest3ToolStripMenuItem.Name = "overTest3ToolStripMenuItem";
            this.overTest3ToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.overTest3ToolStripMenuItem.Text = "OverTest3";
            this.overTest3ToolStripMenuItem.Click += new System.EventHandler(this.overTest3ToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(900, 736);
            this.panel1.TabIndex = 1;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            this.panel1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseClick);
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
            // 
            // groupBoxRezim
            // 
            this.groupBoxRezim.Controls.Add(this.radioDell);
            this.groupBoxRezim.Controls.Add(this.radioAdd);
            this.groupBoxRezim.Location = new System.Drawing.Point(906, 27);
            this.groupBoxRezim.Name = "groupBoxRezim";
            this.groupBoxRezim.Size = new System.Drawing.Size(288, 45);
            this.groupBoxRezim.TabIndex = 2;
            this.groupBoxRezim.TabStop = false;
            this.groupBoxRezim.Text = "Režim";
            // 
            // radioAdd
            // 
            this.radioAdd.AutoSize = true;
            this.radioAdd.Checked = true;
            this.radioAdd.Location = new System.Drawing.Point(6, 19);
            this.radioAdd.Name = "radioAdd";
            this.radioAdd.Size = new System.Drawing.Size(56, 17);
            this.radioAdd.TabIndex = 0;
            this.radioAdd.TabStop = true;
            this.radioAdd.Text = "Pridať";
            this.radioAdd.UseVisualStyleBackColor = true;
            // 
            // radioDell
            // 
            this.radioDell.AutoSize = true;
            this.radioDell.Location = new System.Drawing.Point(100, 19);
            this.radioDell.Name = "radioDell";
            this.radioDell.Size = new System.Drawing.Size(65, 17);
            this.radioDell.TabIndex = 1;
            this.radioDell.TabStop = true;
            this.radioDell.Text = "Vymazať";
            this.radioDell.UseVisualStyleBackColor = true;
            // 
            // groupBoxTyp
            // 
            this.groupBoxTyp.Controls.Add(this.radioRSCW);
            this.groupBoxTyp.Controls.Add(this.radioRSCCW);
            this.groupBoxTyp.Controls.Add(this.radioBS);
            this.groupBoxTyp.Location = new System.Drawing.Point(906, 75);
            this.groupBoxTyp.Name = "groupBoxTyp";
            this.groupBoxTyp.Size = new System.Drawing.Size(288, 88);
            this.groupBoxTyp.TabIndex = 3;
            this.groupBoxTyp.TabStop = false;
            this.groupBoxTyp.Text = "Typ senzora";
            // 
            // radioBS
            // 
            this.radioBS.AutoSize = true;
            this.radioBS.Checked = true;
            this.radioBS.Location = new System.Drawing.Point(6, 19);
            this.radioBS.Name = "radioBS";
            this.radioBS.Size = new System.Drawing.Size(107, 17);
            this.radioBS.TabIndex = 0;
            this.radioBS.TabStop = true;
            this.radioBS.Text = "Bariérový senzor";
            this.radioBS.UseVisualStyleBackColor = true;
            // 
            // radioRSCCW
            // 
            this.radioRSCCW.AutoSize = true;
            this.radioRSCCW.Location = new System.Drawing.Point(6, 42);
            this.radioRSCCW.Name = "radioRSCCW";
            this.radioRSCCW.Size = new System.Drawing.Size(190, 17);
            this.radioRSCCW.TabIndex = 1;
            this.radioRSCCW.TabStop = true;
            this.radioRSCCW.Text = "Rotujúci senzor proti smeru hodín";
            this.radioRSCCW.UseVisualStyleBackColor = true;
            // 
            // radioRSCW
            // 
            this.radioRSCW.AutoSize = true;
            this.radioRSCW.Location = new System.Drawing.Point(6, 65);
            this.radioRSCW.Name = "radioRSCW";
            this.radioRSCW.Size = new System.Drawing.Size(170, 17);
            this.radioRSCW.TabIndex = 2;
            this.radioRSCW.TabStop = true;
            this.radioRSCW.Text = "Rotujúci senzor v smere hodín";
            this.radioRSCW.UseVisualStyleBackColor = true;
            // 
            // buttonSpusti
            // 
            this.buttonSpusti.Location = new System.Drawing.Point(906, 169);
            this.buttonSpusti.Name = "buttonSpusti";
            this.buttonSpusti.Size = new System.Drawing.Size(140, 23);
            this.buttonSpusti.TabIndex = 4;
            this.buttonSpusti.Text = "Spusti výpočet";
            this.buttonSpusti.UseVisualStyleBackColor = true;
            this.buttonSpusti.Click += new System.EventHandler(this.buttonSpusti_Click);
            // 
            // labelUhol
            // 
            this.labelUhol.AutoSize = true;
            this.labelUhol.Location = new System.Drawing.Point(1052, 174);
            this.labelUhol.Name = "labelUhol";
            this.labelUhol.Size = new System.Drawing.Size(32, 13);
            this.labelUhol.TabIndex = 5;
            this.labelUhol.Text = "Uhol:";
            // 
            // numericUhol
            // 
            this.numericUhol.DecimalPlaces = 2;
            this.numericUhol.Location = new System.Drawing.Point(1090, 170);
            this.numericUhol.Maximum = new decimal(new int[] {
            720,
            0,
            0,
            0});
            this.numericUhol.Name = "numericUhol";
            this.numericUhol.Size = new System.Drawing.Size(104, 20);
            this.numericUhol.TabIndex = 6;
            this.numericUhol.ValueChanged += new System.EventHandler(this.numericUhol_ValueChanged);
            // 
            // groupBoxNastavenia
            // 
            this.groupBoxNastavenia.Controls.Add(this.labelRounds);
            this.groupBoxNastavenia.Controls.Add(this.numericRounds);
            this.groupBoxNastavenia.Controls.Add(this.labelIterations);
            this.groupBoxNastavenia.Controls.Add(this.numericIterations);
            this.groupBoxNastavenia.Controls.Add(this.labelPseudostep);
            this.groupBoxNastavenia.Controls.Add(this.numericPseudostep);
            this.groupBoxNastavenia.Controls.Add(this.labelEpsilonConf);
            this.groupBoxNastavenia.Controls.Add(this.numericEpsilonConf);
            this.groupBoxNastavenia.Controls.Add(this.labelAngleDeviation);
            this.groupBoxNastavenia.Controls.Add(this.numericAngleDeviation);
            this.groupBoxNastavenia.Controls.Add(this.labelPointDeviation);
            this.groupBoxNastavenia.Controls.Add(this.numericPointDeviation);
            this.groupBoxNastavenia.Controls.Add(this.labelRowHeight);
            this.groupBoxNastavenia.Controls.Add(this.numericRowHeight);
            this.groupBoxNastavenia.Controls.Add(this.labelRaster);
            this.groupBoxNastavenia.Controls.Add(this.numericRaster);
            this.groupBoxNastavenia.Location = new System.Drawing.Point(906, 198);
            this.groupBoxNastavenia.Name = "groupBoxNastavenia";
            this.groupBoxNastavenia.Size = new System.Drawing.Size(288, 230);
            this.groupBoxNastavenia.TabIndex = 7;
            this.groupBoxNastavenia.TabStop = false;
            this.groupBoxNastavenia.Text = "Nastavenia";
            // 
            // labelRaster
            // 
            this.labelRaster.AutoSize = true;
            this.labelRaster.Location = new System.Drawing.Point(6, 23);
            this.labelRaster.Name = "labelRaster";
            this.labelRaster.Size = new System.Drawing.Size(42, 13);
            this.labelRaster.TabIndex = 0;
            this.labelRaster.Text = "Raster:";
            // 
            // numericRaster
            // 
            this.numericRaster.Location = new System.Drawing.Point(150, 19);
            this.numericRaster.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericRaster.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericRaster.Name = "numericRaster";
            this.numericRaster.Size = new System.Drawing.Size(130, 20);
            this.numericRaster.TabIndex = 1;
            this.numericRaster.ValueChanged += new System.EventHandler(this.numericRaster_ValueChanged);
            // 
            // labelRowHeight
            // 
            this.labelRowHeight.AutoSize = true;
            this.labelRowHeight.Location = new System.Drawing.Point(6, 49);
            this.labelRowHeight.Name = "labelRowHeight";
            this.labelRowHeight.Size = new System.Drawing.Size(78, 13);
            this.labelRowHeight.TabIndex = 2;
            this.labelRowHeight.Text = "Výška riadku:";
            // 
            // numericRowHeight
            // 
            this.numericRowHeight.Location = new System.Drawing.Point(150, 45);
            this.numericRowHeight.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericRowHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericRowHeight.Name = "numericRowHeight";
            this.numericRowHeight.Size = new System.Drawing.Size(130, 20);
            this.numericRowHeight.TabIndex = 3;
            this.numericRowHeight.ValueChanged += new System.EventHandler(this.numericRowHeight_ValueChanged);
            // 
            // labelPointDeviation
            // 
            this.labelPointDeviation.AutoSize = true;
            this.labelPointDeviation.Location = new System.Drawing.Point(6, 75);
            this.labelPointDeviation.Name = "labelPointDeviation";
            this.labelPointDeviation.Size = new System.Drawing.Size(84, 13);
            this.labelPointDeviation.TabIndex = 4;
            this.labelPointDeviation.Text = "Odchýlka bodu:";
            // 
            // numericPointDeviation
            // 
            this.numericPointDeviation.DecimalPlaces = 4;
            this.numericPointDeviation.Increment = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            this.numericPointDeviation.Location = new System.Drawing.Point(150, 71);
            this.numericPointDeviation.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericPointDeviation.Name = "numericPointDeviation";
            this.numericPointDeviation.Size = new System.Drawing.Size(130, 20);
            this.numericPointDeviation.TabIndex = 5;
            this.numericPointDeviation.ValueChanged += new System.EventHandler(this.numericPointDeviation_ValueChanged);
            // 
            // labelAngleDeviation
            // 
            this.labelAngleDeviation.AutoSize = true;
            this.labelAngleDeviation.Location = new System.Drawing.Point(6, 101);
            this.labelAngleDeviation.Name = "labelAngleDeviation";
            this.labelAngleDeviation.Size = new System.Drawing.Size(84, 13);
            this.labelAngleDeviation.TabIndex = 6;
            this.labelAngleDeviation.Text = "Odchýlka uhla:";
            // 
            // numericAngleDeviation
            // 
            this.numericAngleDeviation.DecimalPlaces = 4;
            this.numericAngleDeviation.Increment = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            this.numericAngleDeviation.Location = new System.Drawing.Point(150, 97);
            this.numericAngleDeviation.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericAngleDeviation.Name = "numericAngleDeviation";
            this.numericAngleDeviation.Size = new System.Drawing.Size(130, 20);
            this.numericAngleDeviation.TabIndex = 7;
            this.numericAngleDeviation.ValueChanged += new System.EventHandler(this.numericAngleDeviation_ValueChanged);
            // 
            // labelEpsilonConf
            // 
            this.labelEpsilonConf.AutoSize = true;
            this.labelEpsilonConf.Location = new System.Drawing.Point(6, 127);
            this.labelEpsilonConf.Name = "labelEpsilonConf";
            this.labelEpsilonConf.Size = new System.Drawing.Size(126, 13);
            this.labelEpsilonConf.TabIndex = 8;
            this.labelEpsilonConf.Text = "Epsilon konfigurácie:";
            // 
            // numericEpsilonConf
            // 
            this.numericEpsilonConf.DecimalPlaces = 2;
            this.numericEpsilonConf.Location = new System.Drawing.Point(150, 123);
            this.numericEpsilonConf.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericEpsilonConf.Name = "numericEpsilonConf";
            this.numericEpsilonConf.Size = new System.Drawing.Size(130, 20);
            this.numericEpsilonConf.TabIndex = 9;
            this.numericEpsilonConf.ValueChanged += new System.EventHandler(this.numericEpsilonConf_ValueChanged);
            // 
            // labelPseudostep
            // 
            this.labelPseudostep.AutoSize = true;
            this.labelPseudostep.Location = new System.Drawing.Point(6, 153);
            this.labelPseudostep.Name = "labelPseudostep";
            this.labelPseudostep.Size = new System.Drawing.Size(90, 13);
            this.labelPseudostep.TabIndex = 10;
            this.labelPseudostep.Text = "Pseudokrok (°):";
            // 
            // numericPseudostep
            // 
            this.numericPseudostep.Location = new System.Drawing.Point(150, 149);
            this.numericPseudostep.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numericPseudostep.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericPseudostep.Name = "numericPseudostep";
            this.numericPseudostep.Size = new System.Drawing.Size(130, 20);
            this.numericPseudostep.TabIndex = 11;
            this.numericPseudostep.ValueChanged += new System.EventHandler(this.numericPseudostep_ValueChanged);
            // 
            // labelIterations
            // 
            this.labelIterations.AutoSize = true;
            this.labelIterations.Location = new System.Drawing.Point(6, 179);
            this.labelIterations.Name = "labelIterations";
            this.labelIterations.Size = new System.Drawing.Size(78, 13);
            this.labelIterations.TabIndex = 12;
            this.labelIterations.Text = "Počet delení:";
            // 
            // numericIterations
            // 
            this.numericIterations.Location = new System.Drawing.Point(150, 175);
            this.numericIterations.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericIterations.Name = "numericIterations";
            this.numericIterations.Size = new System.Drawing.Size(130, 20);
            this.numericIterations.TabIndex = 13;
            this.numericIterations.ValueChanged += new System.EventHandler(this.numericIterations_ValueChanged);
            // 
            // labelRounds
            // 
            this.labelRounds.AutoSize = true;
            this.labelRounds.Location = new System.Drawing.Point(6, 205);
            this.labelRounds.Name = "labelRounds";
            this.labelRounds.Size = new System.Drawing.Size(78, 13);
            this.labelRounds.TabIndex = 14;
            this.labelRounds.Text = "Počet otáčok:";
            // 
            // numericRounds
            // 
            this.numericRounds.Location = new System.Drawing.Point(150, 201);
            this.numericRounds.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericRounds.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericRounds.Name = "numericRounds";
            this.numericRounds.Size = new System.Drawing.Size(130, 20);
            this.numericRounds.TabIndex = 15;
            this.numericRounds.ValueChanged += new System.EventHandler(this.numericRounds_ValueChanged);
            // 
            // groupBoxZobrazenie
            // 
            this.groupBoxZobrazenie.Controls.Add(this.checkBoxWriteGraph);
            this.groupBoxZobrazenie.Controls.Add(this.checkBoxPosunGrafu);
            this.groupBoxZobrazenie.Controls.Add(this.checkBoxHideSN);
            this.groupBoxZobrazenie.Location = new System.Drawing.Point(906, 432);
            this.groupBoxZobrazenie.Name = "groupBoxZobrazenie";
            this.groupBoxZobrazenie.Size = new System.Drawing.Size(288, 88);
            this.groupBoxZobrazenie.TabIndex = 8;
            this.groupBoxZobrazenie.TabStop = false;
            this.groupBoxZobrazenie.Text = "Zobrazenie";
            // 
            // checkBoxHideSN
            // 
            this.checkBoxHideSN.AutoSize = true;
            this.checkBoxHideSN.Location = new System.Drawing.Point(6, 19);
            this.checkBoxHideSN.Name = "checkBoxHideSN";
            this.checkBoxHideSN.Size = new System.Drawing.Size(75, 17);
            this.checkBoxHideSN.TabIndex = 0;
            this.checkBoxHideSN.Text = "Skryť sieť";
            this.checkBoxHideSN.UseVisualStyleBackColor = true;
            this.checkBoxHideSN.CheckedChanged += new System.EventHandler(this.checkBoxHideSN_CheckedChanged);
            // 
            // checkBoxPosunGrafu
            // 
            this.checkBoxPosunGrafu.AutoSize = true;
            this.checkBoxPosunGrafu.Location = new System.Drawing.Point(6, 42);
            this.checkBoxPosunGrafu.Name = "checkBoxPosunGrafu";
            this.checkBoxPosunGrafu.Size = new System.Drawing.Size(130, 17);
            this.checkBoxPosunGrafu.TabIndex = 1;
            this.checkBoxPosunGrafu.Text = "Posúvať graf a oblasti";
            this.checkBoxPosunGrafu.UseVisualStyleBackColor = true;
            this.checkBoxPosunGrafu.CheckedChanged += new System.EventHandler(this.checkBoxPosunGrafu_CheckedChanged);
            // 
            // checkBoxWriteGraph
            // 
            this.checkBoxWriteGraph.AutoSize = true;
            this.checkBoxWriteGraph.Checked = true;
            this.checkBoxWriteGraph.Location = new System.Drawing.Point(6, 65);
            this.checkBoxWriteGraph.Name = "checkBoxWriteGraph";
            this.checkBoxWriteGraph.Size = new System.Drawing.Size(135, 17);
            this.checkBoxWriteGraph.TabIndex = 2;
            this.checkBoxWriteGraph.Text = "Vypisovať graf do logu";
            this.checkBoxWriteGraph.UseVisualStyleBackColor = true;
            this.checkBoxWriteGraph.CheckedChanged += new System.EventHandler(this.checkBoxWriteGraph_CheckedChanged);
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(906, 524);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(288, 230);
            this.richTextBox1.TabIndex = 9;
            this.richTextBox1.Text = "";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 760);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.groupBoxZobrazenie);
            this.Controls.Add(this.groupBoxNastavenia);
            this.Controls.Add(this.numericUhol);
            this.Controls.Add(this.labelUhol);
            this.Controls.Add(this.buttonSpusti);
            this.Controls.Add(this.groupBoxTyp);
            this.Controls.Add(this.groupBoxRezim);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "Siete senzorov";
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBoxRezim.ResumeLayout(false);
            this.groupBoxRezim.PerformLayout();
            this.groupBoxTyp.ResumeLayout(false);
            this.groupBoxTyp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUhol)).EndInit();
            this.groupBoxNastavenia.ResumeLayout(false);
            this.groupBoxNastavenia.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericRaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericRowHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPointDeviation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericAngleDeviation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEpsilonConf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPseudostep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericIterations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericRounds)).EndInit();
            this.groupBoxZobrazenie.ResumeLayout(false);
            this.groupBoxZobrazenie.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem suborToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem otvoritToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ulozToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ulozAkoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem novaSietToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vypisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sietToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem prekrytiaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testEventsSearchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testAngleToReachPointToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem endMeetTestToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem testEventToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem overTestToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem overTest2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem overTest3ToolStripMenuItem;
        public System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBoxRezim;
        public System.Windows.Forms.RadioButton radioAdd;
        private System.Windows.Forms.RadioButton radioDell;
        private System.Windows.Forms.GroupBox groupBoxTyp;
        public System.Windows.Forms.RadioButton radioBS;
        public System.Windows.Forms.RadioButton radioRSCCW;
        public System.Windows.Forms.RadioButton radioRSCW;
        private System.Windows.Forms.Button buttonSpusti;
        private System.Windows.Forms.Label labelUhol;
        private System.Windows.Forms.NumericUpDown numericUhol;
        private System.Windows.Forms.GroupBox groupBoxNastavenia;
        private System.Windows.Forms.Label labelRaster;
        private System.Windows.Forms.NumericUpDown numericRaster;
        private System.Windows.Forms.Label labelRowHeight;
        private System.Windows.Forms.NumericUpDown numericRowHeight;
        private System.Windows.Forms.Label labelPointDeviation;
        private System.Windows.Forms.NumericUpDown numericPointDeviation;
        private System.Windows.Forms.Label labelAngleDeviation;
        private System.Windows.Forms.NumericUpDown numericAngleDeviation;
        private System.Windows.Forms.Label labelEpsilonConf;
        private System.Windows.Forms.NumericUpDown numericEpsilonConf;
        private System.Windows.Forms.Label labelPseudostep;
        private System.Windows.Forms.NumericUpDown numericPseudostep;
        private System.Windows.Forms.Label labelIterations;
        private System.Windows.Forms.NumericUpDown numericIterations;
        private System.Windows.Forms.Label labelRounds;
        private System.Windows.Forms.NumericUpDown numericRounds;
        private System.Windows.Forms.GroupBox groupBoxZobrazenie;
        private System.Windows.Forms.CheckBox checkBoxHideSN;
        private System.Windows.Forms.CheckBox checkBoxPosunGrafu;
        private System.Windows.Forms.CheckBox checkBoxWriteGraph;
        private System.Windows.Forms.RichTextBox richTextBox1;
    }
}

namespace MelteVia
{
    partial class frmMain
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.pnlProperties = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cmdSelectMinus = new System.Windows.Forms.Button();
            this.cmdSelectPlus = new System.Windows.Forms.Button();
            this.cmdBP = new System.Windows.Forms.Button();
            this.cmdEP = new System.Windows.Forms.Button();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.txtInsertX = new System.Windows.Forms.TextBox();
            this.txtInsertY = new System.Windows.Forms.TextBox();
            this.txtInsertZ = new System.Windows.Forms.TextBox();
            this.txtRotation = new System.Windows.Forms.TextBox();
            this.cmbLayers = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtScaleZ = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtScaleY = new System.Windows.Forms.TextBox();
            this.txtScaleX = new System.Windows.Forms.TextBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.labSearch = new System.Windows.Forms.Label();
            this.trvBlocksTree = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tlsCommands = new System.Windows.Forms.ToolStrip();
            this.cmdOpenClose = new System.Windows.Forms.ToolStripSplitButton();
            this.cmdResetBe = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdRename = new System.Windows.Forms.ToolStripSplitButton();
            this.cmdManuellUmbenennen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdAutomatischUmbenennen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdAlleSubUmbenennen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdAlleTopUmbenennen = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdWBlock = new System.Windows.Forms.ToolStripSplitButton();
            this.cmdKopierenEinfuegen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdBlockUrsprung = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdSubUrsprung = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdBlockLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdWBlockErstellen = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdSelectSet = new System.Windows.Forms.ToolStripButton();
            this.cmdSelectBlock = new System.Windows.Forms.ToolStripSplitButton();
            this.cmdAlleInternenAnzeigen = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdExport = new System.Windows.Forms.ToolStripSplitButton();
            this.cmdNeuenBlockErstellen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdExternenBlockEinfuegen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdBlockStrukturExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdBereinigenUndPruefen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdSetupInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdSettings = new System.Windows.Forms.ToolStripButton();
            this.lvwSelection = new System.Windows.Forms.ListView();
            this.clmAction = new System.Windows.Forms.ColumnHeader();
            this.clmObject = new System.Windows.Forms.ColumnHeader();
            this.clmValue = new System.Windows.Forms.ColumnHeader();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.cmdSearch = new System.Windows.Forms.Button();
            this.lbl_0_Msg = new System.Windows.Forms.Label();
            this.lbl_1_Counter = new System.Windows.Forms.Label();
            this.lbl_2_Blocks = new System.Windows.Forms.Label();
            this.ctlZoomScrollbar = new System.Windows.Forms.HScrollBar();
            this.pnlContainer = new System.Windows.Forms.Panel();
            this.cltStatusBar = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.tlsCommands.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlContainer.SuspendLayout();
            this.cltStatusBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlProperties
            // 
            this.pnlProperties.BackColor = System.Drawing.Color.White;
            this.pnlProperties.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlProperties.Controls.Add(this.pictureBox1);
            this.pnlProperties.Controls.Add(this.cmdSelectMinus);
            this.pnlProperties.Controls.Add(this.cmdSelectPlus);
            this.pnlProperties.Controls.Add(this.cmdBP);
            this.pnlProperties.Controls.Add(this.cmdEP);
            this.pnlProperties.Controls.Add(this.pictureBox5);
            this.pnlProperties.Controls.Add(this.txtInsertX);
            this.pnlProperties.Controls.Add(this.txtInsertY);
            this.pnlProperties.Controls.Add(this.txtInsertZ);
            this.pnlProperties.Controls.Add(this.txtRotation);
            this.pnlProperties.Controls.Add(this.cmbLayers);
            this.pnlProperties.Controls.Add(this.label8);
            this.pnlProperties.Controls.Add(this.txtScaleZ);
            this.pnlProperties.Controls.Add(this.label7);
            this.pnlProperties.Controls.Add(this.txtScaleY);
            this.pnlProperties.Controls.Add(this.txtScaleX);
            this.pnlProperties.Controls.Add(this.pictureBox3);
            this.pnlProperties.Controls.Add(this.pictureBox4);
            this.pnlProperties.Location = new System.Drawing.Point(3, 174);
            this.pnlProperties.Name = "pnlProperties";
            this.pnlProperties.Size = new System.Drawing.Size(403, 114);
            this.pnlProperties.TabIndex = 102;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(306, 79);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.TabIndex = 99;
            this.pictureBox1.TabStop = false;
            // 
            // cmdSelectMinus
            // 
            this.cmdSelectMinus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSelectMinus.Image = global::MelteVia.Properties.Resources._16_minus;
            this.cmdSelectMinus.Location = new System.Drawing.Point(373, 76);
            this.cmdSelectMinus.Name = "cmdSelectMinus";
            this.cmdSelectMinus.Size = new System.Drawing.Size(24, 24);
            this.cmdSelectMinus.TabIndex = 98;
            this.cmdSelectMinus.UseVisualStyleBackColor = true;
            this.cmdSelectMinus.Click += new System.EventHandler(this.picSelectMinus_Click);
            // 
            // cmdSelectPlus
            // 
            this.cmdSelectPlus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSelectPlus.Image = global::MelteVia.Properties.Resources._16_plus;
            this.cmdSelectPlus.Location = new System.Drawing.Point(339, 76);
            this.cmdSelectPlus.Name = "cmdSelectPlus";
            this.cmdSelectPlus.Size = new System.Drawing.Size(24, 24);
            this.cmdSelectPlus.TabIndex = 97;
            this.cmdSelectPlus.UseVisualStyleBackColor = true;
            this.cmdSelectPlus.Click += new System.EventHandler(this.picSelectPlus_Click);
            // 
            // cmdBP
            // 
            this.cmdBP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdBP.Image = ((System.Drawing.Image)(resources.GetObject("cmdBP.Image")));
            this.cmdBP.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdBP.Location = new System.Drawing.Point(304, 9);
            this.cmdBP.Name = "cmdBP";
            this.cmdBP.Size = new System.Drawing.Size(94, 24);
            this.cmdBP.TabIndex = 96;
            this.cmdBP.Text = "Basispunkt";
            this.cmdBP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdBP.UseVisualStyleBackColor = true;
            this.cmdBP.Click += new System.EventHandler(this.BP_Click);
            // 
            // cmdEP
            // 
            this.cmdEP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdEP.Image = global::MelteVia.Properties.Resources._16_BKS;
            this.cmdEP.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdEP.Location = new System.Drawing.Point(3, 9);
            this.cmdEP.Name = "cmdEP";
            this.cmdEP.Size = new System.Drawing.Size(105, 24);
            this.cmdEP.TabIndex = 95;
            this.cmdEP.Text = "Einfügepunkt";
            this.cmdEP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdEP.UseVisualStyleBackColor = true;
            this.cmdEP.Click += new System.EventHandler(this.EP_Click);
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::MelteVia.Properties.Resources._16_Layers;
            this.pictureBox5.Location = new System.Drawing.Point(8, 79);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(16, 16);
            this.pictureBox5.TabIndex = 28;
            this.pictureBox5.TabStop = false;
            // 
            // txtInsertX
            // 
            this.txtInsertX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInsertX.ForeColor = System.Drawing.Color.DimGray;
            this.txtInsertX.Location = new System.Drawing.Point(111, 10);
            this.txtInsertX.Margin = new System.Windows.Forms.Padding(1);
            this.txtInsertX.Name = "txtInsertX";
            this.txtInsertX.Size = new System.Drawing.Size(58, 22);
            this.txtInsertX.TabIndex = 5;
            this.txtInsertX.Text = "000";
            this.txtInsertX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtInsertX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Textbox_KeyDown);
            this.txtInsertX.Leave += new System.EventHandler(this.Textbox_Leave);
            // 
            // txtInsertY
            // 
            this.txtInsertY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInsertY.ForeColor = System.Drawing.Color.DimGray;
            this.txtInsertY.Location = new System.Drawing.Point(171, 10);
            this.txtInsertY.Margin = new System.Windows.Forms.Padding(1);
            this.txtInsertY.Name = "txtInsertY";
            this.txtInsertY.Size = new System.Drawing.Size(58, 22);
            this.txtInsertY.TabIndex = 8;
            this.txtInsertY.Text = "000";
            this.txtInsertY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtInsertY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Textbox_KeyDown);
            this.txtInsertY.Leave += new System.EventHandler(this.Textbox_Leave);
            // 
            // txtInsertZ
            // 
            this.txtInsertZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInsertZ.ForeColor = System.Drawing.Color.DimGray;
            this.txtInsertZ.Location = new System.Drawing.Point(231, 10);
            this.txtInsertZ.Margin = new System.Windows.Forms.Padding(1);
            this.txtInsertZ.Name = "txtInsertZ";
            this.txtInsertZ.Size = new System.Drawing.Size(58, 22);
            this.txtInsertZ.TabIndex = 10;
            this.txtInsertZ.Text = "000";
            this.txtInsertZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtInsertZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Textbox_KeyDown);
            this.txtInsertZ.Leave += new System.EventHandler(this.Textbox_Leave);
            // 
            // txtRotation
            // 
            this.txtRotation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRotation.ForeColor = System.Drawing.Color.DimGray;
            this.txtRotation.Location = new System.Drawing.Point(339, 45);
            this.txtRotation.Margin = new System.Windows.Forms.Padding(1);
            this.txtRotation.Name = "txtRotation";
            this.txtRotation.Size = new System.Drawing.Size(58, 22);
            this.txtRotation.TabIndex = 91;
            this.txtRotation.Text = "0";
            this.txtRotation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRotation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Textbox_KeyDown);
            this.txtRotation.Leave += new System.EventHandler(this.Textbox_Leave);
            // 
            // cmbLayers
            // 
            this.cmbLayers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLayers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbLayers.ForeColor = System.Drawing.Color.DimGray;
            this.cmbLayers.FormattingEnabled = true;
            this.cmbLayers.Location = new System.Drawing.Point(111, 78);
            this.cmbLayers.Name = "cmbLayers";
            this.cmbLayers.Size = new System.Drawing.Size(178, 22);
            this.cmbLayers.TabIndex = 30;
            this.cmbLayers.SelectedIndexChanged += new System.EventHandler(this.cmbLayers_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.DimGray;
            this.label8.Location = new System.Drawing.Point(25, 79);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 14);
            this.label8.TabIndex = 29;
            this.label8.Text = "Layer";
            // 
            // txtScaleZ
            // 
            this.txtScaleZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtScaleZ.ForeColor = System.Drawing.Color.DimGray;
            this.txtScaleZ.Location = new System.Drawing.Point(231, 45);
            this.txtScaleZ.Margin = new System.Windows.Forms.Padding(1);
            this.txtScaleZ.Name = "txtScaleZ";
            this.txtScaleZ.Size = new System.Drawing.Size(58, 22);
            this.txtScaleZ.TabIndex = 90;
            this.txtScaleZ.Text = "1";
            this.txtScaleZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtScaleZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Textbox_KeyDown);
            this.txtScaleZ.Leave += new System.EventHandler(this.Textbox_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.DimGray;
            this.label7.Location = new System.Drawing.Point(24, 48);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 14);
            this.label7.TabIndex = 21;
            this.label7.Text = "Skalierung";
            // 
            // txtScaleY
            // 
            this.txtScaleY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtScaleY.ForeColor = System.Drawing.Color.DimGray;
            this.txtScaleY.Location = new System.Drawing.Point(171, 45);
            this.txtScaleY.Margin = new System.Windows.Forms.Padding(1);
            this.txtScaleY.Name = "txtScaleY";
            this.txtScaleY.Size = new System.Drawing.Size(58, 22);
            this.txtScaleY.TabIndex = 89;
            this.txtScaleY.Text = "1";
            this.txtScaleY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtScaleY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Textbox_KeyDown);
            this.txtScaleY.Leave += new System.EventHandler(this.Textbox_Leave);
            // 
            // txtScaleX
            // 
            this.txtScaleX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtScaleX.ForeColor = System.Drawing.Color.DimGray;
            this.txtScaleX.Location = new System.Drawing.Point(111, 45);
            this.txtScaleX.Margin = new System.Windows.Forms.Padding(1);
            this.txtScaleX.Name = "txtScaleX";
            this.txtScaleX.Size = new System.Drawing.Size(58, 22);
            this.txtScaleX.TabIndex = 88;
            this.txtScaleX.Text = "1";
            this.txtScaleX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtScaleX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Textbox_KeyDown);
            this.txtScaleX.Leave += new System.EventHandler(this.Textbox_Leave);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(304, 48);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(16, 16);
            this.pictureBox3.TabIndex = 26;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::MelteVia.Properties.Resources._16_Scale;
            this.pictureBox4.Location = new System.Drawing.Point(8, 48);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(16, 16);
            this.pictureBox4.TabIndex = 27;
            this.pictureBox4.TabStop = false;
            // 
            // txtSearch
            // 
            this.txtSearch.AutoCompleteCustomSource.AddRange(new string[] {
            "Vorrichtung",
            "Lagerhalterung",
            "Lagerkonsole",
            "Konsolenprofile",
            "Lager",
            "Stahlbau",
            "Grundblech",
            "Seitenblech",
            "Stützen"});
            this.txtSearch.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtSearch.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtSearch.Location = new System.Drawing.Point(3, 2);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(375, 22);
            this.txtSearch.TabIndex = 99;
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // labSearch
            // 
            this.labSearch.AutoSize = true;
            this.labSearch.ForeColor = System.Drawing.Color.DimGray;
            this.labSearch.Location = new System.Drawing.Point(6, 9);
            this.labSearch.Name = "labSearch";
            this.labSearch.Size = new System.Drawing.Size(106, 14);
            this.labSearch.TabIndex = 98;
            this.labSearch.Text = "Block Suchen (0/0)";
            this.labSearch.Visible = false;
            // 
            // trvBlocksTree
            // 
            this.trvBlocksTree.BackColor = System.Drawing.Color.White;
            this.trvBlocksTree.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trvBlocksTree.ForeColor = System.Drawing.Color.DimGray;
            this.trvBlocksTree.HideSelection = false;
            this.trvBlocksTree.ImageIndex = 0;
            this.trvBlocksTree.ImageList = this.imageList1;
            this.trvBlocksTree.LabelEdit = true;
            this.trvBlocksTree.LineColor = System.Drawing.Color.DimGray;
            this.trvBlocksTree.Location = new System.Drawing.Point(3, 30);
            this.trvBlocksTree.Name = "trvBlocksTree";
            this.trvBlocksTree.SelectedImageIndex = 0;
            this.trvBlocksTree.Size = new System.Drawing.Size(403, 138);
            this.trvBlocksTree.TabIndex = 96;
            this.trvBlocksTree.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.trvBlocksTree_AfterLabelEdit);
            this.trvBlocksTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvBlocksTree_AfterSelect);
            this.trvBlocksTree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.trvBlocksTree_NodeMouseClick);
            this.trvBlocksTree.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trvBlocksTree_KeyUp);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "16_Block.png");
            this.imageList1.Images.SetKeyName(1, "16_Layers.png");
            this.imageList1.Images.SetKeyName(2, "16_Lock2.png");
            this.imageList1.Images.SetKeyName(3, "16_BKS.png");
            this.imageList1.Images.SetKeyName(4, "Blank.png");
            this.imageList1.Images.SetKeyName(5, "16_Basispunkt.png");
            this.imageList1.Images.SetKeyName(6, "16_Rotation.png");
            this.imageList1.Images.SetKeyName(7, "16_ScaleX.png");
            this.imageList1.Images.SetKeyName(8, "16_ScaleY.png");
            this.imageList1.Images.SetKeyName(9, "16_ScaleZ.png");
            this.imageList1.Images.SetKeyName(10, "16_Selection.png");
            this.imageList1.Images.SetKeyName(11, "BlockNodeActive.png");
            this.imageList1.Images.SetKeyName(12, "BlockNodeInactive.png");
            this.imageList1.Images.SetKeyName(13, "16_remove1.png");
            this.imageList1.Images.SetKeyName(14, "16_remove2.png");
            this.imageList1.Images.SetKeyName(15, "16_remove3.png");
            this.imageList1.Images.SetKeyName(16, "16_Add1.png");
            this.imageList1.Images.SetKeyName(17, "16_minus_red80.png");
            this.imageList1.Images.SetKeyName(18, "16_plus_green80.png");
            this.imageList1.Images.SetKeyName(19, "16_AttBlock.png");
            this.imageList1.Images.SetKeyName(20, "16_LabelEdit.png");
            this.imageList1.Images.SetKeyName(21, "16_BlockEdit.png");
            this.imageList1.Images.SetKeyName(22, "16_Explode.png");
            this.imageList1.Images.SetKeyName(23, "On.png");
            this.imageList1.Images.SetKeyName(24, "off.png");
            // 
            // tlsCommands
            // 
            this.tlsCommands.AutoSize = false;
            this.tlsCommands.BackColor = System.Drawing.Color.Transparent;
            this.tlsCommands.Dock = System.Windows.Forms.DockStyle.None;
            this.tlsCommands.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tlsCommands.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tlsCommands.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdOpenClose,
            this.cmdRename,
            this.cmdWBlock,
            this.cmdSelectSet,
            this.cmdSelectBlock,
            this.cmdExport,
            this.cmdSettings});
            this.tlsCommands.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tlsCommands.Location = new System.Drawing.Point(5, 4);
            this.tlsCommands.Name = "tlsCommands";
            this.tlsCommands.Size = new System.Drawing.Size(433, 44);
            this.tlsCommands.TabIndex = 97;
            this.tlsCommands.Text = "toolStrip1";
            // 
            // cmdOpenClose
            // 
            this.cmdOpenClose.AutoSize = false;
            this.cmdOpenClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cmdOpenClose.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdResetBe});
            this.cmdOpenClose.ForeColor = System.Drawing.Color.DimGray;
            this.cmdOpenClose.Image = global::MelteVia.Properties.Resources.open;
            this.cmdOpenClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdOpenClose.Name = "cmdOpenClose";
            this.cmdOpenClose.Size = new System.Drawing.Size(54, 32);
            this.cmdOpenClose.Text = "OPEN";
            this.cmdOpenClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdOpenClose.ButtonClick += new System.EventHandler(this.cmdOpenClose_ButtonClick);
            // 
            // cmdResetBe
            // 
            this.cmdResetBe.Name = "cmdResetBe";
            this.cmdResetBe.Size = new System.Drawing.Size(113, 22);
            this.cmdResetBe.Tag = "RESET BE";
            this.cmdResetBe.Text = "RESET BE";
            this.cmdResetBe.Click += new System.EventHandler(this.cmdResetBe_Click);
            // 
            // cmdRename
            // 
            this.cmdRename.AutoSize = false;
            this.cmdRename.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cmdRename.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdManuellUmbenennen,
            this.toolStripSeparator1,
            this.cmdAutomatischUmbenennen,
            this.toolStripSeparator2,
            this.cmdAlleSubUmbenennen,
            this.toolStripSeparator3,
            this.cmdAlleTopUmbenennen});
            this.cmdRename.ForeColor = System.Drawing.Color.DimGray;
            this.cmdRename.Image = global::MelteVia.Properties.Resources.textfield_rename_icon;
            this.cmdRename.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdRename.Name = "cmdRename";
            this.cmdRename.Size = new System.Drawing.Size(60, 32);
            this.cmdRename.Text = "RENAME";
            this.cmdRename.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdRename.ButtonClick += new System.EventHandler(this.cmdRename_ButtonClick);
            // 
            // cmdManuellUmbenennen
            // 
            this.cmdManuellUmbenennen.Name = "cmdManuellUmbenennen";
            this.cmdManuellUmbenennen.Size = new System.Drawing.Size(282, 22);
            this.cmdManuellUmbenennen.Tag = "manRN";
            this.cmdManuellUmbenennen.Text = "Block-Namen MANUELL ändern";
            this.cmdManuellUmbenennen.Click += new System.EventHandler(this.cmdManuellUmbenennen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(279, 6);
            // 
            // cmdAutomatischUmbenennen
            // 
            this.cmdAutomatischUmbenennen.Name = "cmdAutomatischUmbenennen";
            this.cmdAutomatischUmbenennen.Size = new System.Drawing.Size(282, 22);
            this.cmdAutomatischUmbenennen.Tag = "autoRN";
            this.cmdAutomatischUmbenennen.Text = "Block-Namen AUTOMATISCH ändern";
            this.cmdAutomatischUmbenennen.Click += new System.EventHandler(this.cmdAutomatischUmbenennen_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(279, 6);
            // 
            // cmdAlleSubUmbenennen
            // 
            this.cmdAlleSubUmbenennen.Name = "cmdAlleSubUmbenennen";
            this.cmdAlleSubUmbenennen.Size = new System.Drawing.Size(282, 22);
            this.cmdAlleSubUmbenennen.Tag = "subRN";
            this.cmdAlleSubUmbenennen.Text = "ALLE SUB-Blöcke AUTOMATISCH Umbenennen";
            this.cmdAlleSubUmbenennen.Click += new System.EventHandler(this.cmdAlleSubUmbenennen_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(279, 6);
            // 
            // cmdAlleTopUmbenennen
            // 
            this.cmdAlleTopUmbenennen.Name = "cmdAlleTopUmbenennen";
            this.cmdAlleTopUmbenennen.Size = new System.Drawing.Size(282, 22);
            this.cmdAlleTopUmbenennen.Tag = "topRN";
            this.cmdAlleTopUmbenennen.Text = "ALLE TOP-Blöcke AUTOMATISCH Umbenennen";
            this.cmdAlleTopUmbenennen.Click += new System.EventHandler(this.cmdAlleTopUmbenennen_Click);
            // 
            // cmdWBlock
            // 
            this.cmdWBlock.AutoSize = false;
            this.cmdWBlock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cmdWBlock.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdKopierenEinfuegen,
            this.toolStripSeparator4,
            this.cmdBlockUrsprung,
            this.cmdSubUrsprung,
            this.toolStripSeparator5,
            this.cmdBlockLoeschen,
            this.toolStripSeparator6,
            this.cmdWBlockErstellen});
            this.cmdWBlock.ForeColor = System.Drawing.Color.DimGray;
            this.cmdWBlock.Image = global::MelteVia.Properties.Resources.Blocks;
            this.cmdWBlock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdWBlock.Name = "cmdWBlock";
            this.cmdWBlock.Size = new System.Drawing.Size(60, 32);
            this.cmdWBlock.Text = "WBLOCK";
            this.cmdWBlock.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdWBlock.ButtonClick += new System.EventHandler(this.cmdWBlock_ButtonClick);
            // 
            // cmdKopierenEinfuegen
            // 
            this.cmdKopierenEinfuegen.Name = "cmdKopierenEinfuegen";
            this.cmdKopierenEinfuegen.Size = new System.Drawing.Size(195, 22);
            this.cmdKopierenEinfuegen.Tag = "COPY";
            this.cmdKopierenEinfuegen.Text = "Block KOPIEREN/EINFÜGEN";
            this.cmdKopierenEinfuegen.Click += new System.EventHandler(this.cmdKopierenEinfuegen_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(192, 6);
            // 
            // cmdBlockUrsprung
            // 
            this.cmdBlockUrsprung.Name = "cmdBlockUrsprung";
            this.cmdBlockUrsprung.Size = new System.Drawing.Size(195, 22);
            this.cmdBlockUrsprung.Tag = "EXP";
            this.cmdBlockUrsprung.Text = "Block URSPRUNG";
            this.cmdBlockUrsprung.Click += new System.EventHandler(this.cmdBlockUrsprung_Click);
            // 
            // cmdSubUrsprung
            // 
            this.cmdSubUrsprung.Name = "cmdSubUrsprung";
            this.cmdSubUrsprung.Size = new System.Drawing.Size(195, 22);
            this.cmdSubUrsprung.Tag = "subEXP";
            this.cmdSubUrsprung.Text = "SUB-Blöcke URSPRUNGEN";
            this.cmdSubUrsprung.Click += new System.EventHandler(this.cmdSubUrsprung_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(192, 6);
            // 
            // cmdBlockLoeschen
            // 
            this.cmdBlockLoeschen.Name = "cmdBlockLoeschen";
            this.cmdBlockLoeschen.Size = new System.Drawing.Size(195, 22);
            this.cmdBlockLoeschen.Tag = "DEL";
            this.cmdBlockLoeschen.Text = "Block LÖSCHEN";
            this.cmdBlockLoeschen.Click += new System.EventHandler(this.cmdBlockLoeschen_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(192, 6);
            // 
            // cmdWBlockErstellen
            // 
            this.cmdWBlockErstellen.Name = "cmdWBlockErstellen";
            this.cmdWBlockErstellen.Size = new System.Drawing.Size(195, 22);
            this.cmdWBlockErstellen.Tag = "WBLOCK";
            this.cmdWBlockErstellen.Text = "W(rite)BLOCK Erstellen";
            this.cmdWBlockErstellen.Click += new System.EventHandler(this.cmdWBlockErstellen_Click);
            // 
            // cmdSelectSet
            // 
            this.cmdSelectSet.AutoSize = false;
            this.cmdSelectSet.ForeColor = System.Drawing.Color.DimGray;
            this.cmdSelectSet.Image = global::MelteVia.Properties.Resources.select_by_adding_to_selection_icon;
            this.cmdSelectSet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdSelectSet.Name = "cmdSelectSet";
            this.cmdSelectSet.Size = new System.Drawing.Size(60, 32);
            this.cmdSelectSet.Text = "SELECTION";
            this.cmdSelectSet.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdSelectSet.Click += new System.EventHandler(this.cmdSelectSet_Click);
            // 
            // cmdSelectBlock
            // 
            this.cmdSelectBlock.AutoSize = false;
            this.cmdSelectBlock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cmdSelectBlock.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdAlleInternenAnzeigen});
            this.cmdSelectBlock.ForeColor = System.Drawing.Color.DimGray;
            this.cmdSelectBlock.Image = global::MelteVia.Properties.Resources.zoom_selection_icon;
            this.cmdSelectBlock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdSelectBlock.Name = "cmdSelectBlock";
            this.cmdSelectBlock.Size = new System.Drawing.Size(60, 32);
            this.cmdSelectBlock.Text = "SELECT";
            this.cmdSelectBlock.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdSelectBlock.ButtonClick += new System.EventHandler(this.cmdSelectBlock_ButtonClick);
            // 
            // cmdAlleInternenAnzeigen
            // 
            this.cmdAlleInternenAnzeigen.Name = "cmdAlleInternenAnzeigen";
            this.cmdAlleInternenAnzeigen.Size = new System.Drawing.Size(219, 22);
            this.cmdAlleInternenAnzeigen.Tag = "blockDEF";
            this.cmdAlleInternenAnzeigen.Text = "ALLE INTERNEN Blöcke anzeigen";
            this.cmdAlleInternenAnzeigen.Click += new System.EventHandler(this.cmdAlleInternenAnzeigen_Click);
            // 
            // cmdExport
            // 
            this.cmdExport.AutoSize = false;
            this.cmdExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdNeuenBlockErstellen,
            this.toolStripSeparator7,
            this.cmdExternenBlockEinfuegen,
            this.toolStripSeparator8,
            this.cmdBlockStrukturExport,
            this.toolStripSeparator9,
            this.cmdBereinigenUndPruefen,
            this.toolStripSeparator10,
            this.cmdSetupInfo});
            this.cmdExport.ForeColor = System.Drawing.Color.DimGray;
            this.cmdExport.Image = global::MelteVia.Properties.Resources.export_icon;
            this.cmdExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdExport.Name = "cmdExport";
            this.cmdExport.Size = new System.Drawing.Size(60, 32);
            this.cmdExport.Text = "EXPORT";
            this.cmdExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdExport.ButtonClick += new System.EventHandler(this.cmdExport_ButtonClick);
            // 
            // cmdNeuenBlockErstellen
            // 
            this.cmdNeuenBlockErstellen.Name = "cmdNeuenBlockErstellen";
            this.cmdNeuenBlockErstellen.Size = new System.Drawing.Size(226, 22);
            this.cmdNeuenBlockErstellen.Tag = "NEW";
            this.cmdNeuenBlockErstellen.Text = "NEUEN Block Erstellen";
            this.cmdNeuenBlockErstellen.Click += new System.EventHandler(this.cmdNeuenBlockErstellen_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(223, 6);
            // 
            // cmdExternenBlockEinfuegen
            // 
            this.cmdExternenBlockEinfuegen.Name = "cmdExternenBlockEinfuegen";
            this.cmdExternenBlockEinfuegen.Size = new System.Drawing.Size(226, 22);
            this.cmdExternenBlockEinfuegen.Tag = "INSERT";
            this.cmdExternenBlockEinfuegen.Text = "Externen Block EINFÜGEN";
            this.cmdExternenBlockEinfuegen.Click += new System.EventHandler(this.cmdExternenBlockEinfuegen_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(223, 6);
            // 
            // cmdBlockStrukturExport
            // 
            this.cmdBlockStrukturExport.Name = "cmdBlockStrukturExport";
            this.cmdBlockStrukturExport.Size = new System.Drawing.Size(226, 22);
            this.cmdBlockStrukturExport.Tag = "EXPORT";
            this.cmdBlockStrukturExport.Text = "Block-STRUKTUR EXPORTIEREN";
            this.cmdBlockStrukturExport.Click += new System.EventHandler(this.cmdBlockStrukturExport_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(223, 6);
            // 
            // cmdBereinigenUndPruefen
            // 
            this.cmdBereinigenUndPruefen.Name = "cmdBereinigenUndPruefen";
            this.cmdBereinigenUndPruefen.Size = new System.Drawing.Size(226, 22);
            this.cmdBereinigenUndPruefen.Tag = "PURGE&&AUDIT";
            this.cmdBereinigenUndPruefen.Text = "Zeichnung BEREINIGEN && PRÜFEN";
            this.cmdBereinigenUndPruefen.Click += new System.EventHandler(this.cmdBereinigenUndPruefen_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(223, 6);
            // 
            // cmdSetupInfo
            // 
            this.cmdSetupInfo.Name = "cmdSetupInfo";
            this.cmdSetupInfo.Size = new System.Drawing.Size(226, 22);
            this.cmdSetupInfo.Text = "BE - SETUP && INFO";
            this.cmdSetupInfo.Click += new System.EventHandler(this.cmdSetupInfo_Click);
            // 
            // cmdSettings
            // 
            this.cmdSettings.AutoSize = false;
            this.cmdSettings.ForeColor = System.Drawing.Color.DimGray;
            this.cmdSettings.Image = global::MelteVia.Properties.Resources._24_Settings;
            this.cmdSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdSettings.Name = "cmdSettings";
            this.cmdSettings.Size = new System.Drawing.Size(60, 32);
            this.cmdSettings.Text = "SETTINGS";
            this.cmdSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdSettings.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdSettings_MouseDown);
            // 
            // lvwSelection
            // 
            this.lvwSelection.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmAction,
            this.clmObject,
            this.clmValue});
            this.lvwSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwSelection.ForeColor = System.Drawing.Color.DimGray;
            this.lvwSelection.FullRowSelect = true;
            this.lvwSelection.HideSelection = false;
            this.lvwSelection.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "Circle",
            "1000",
            "0"}, 17),
            new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "Line",
            "2000",
            "0"}, 18, System.Drawing.Color.Silver, System.Drawing.Color.Empty, null),
            new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "Polyline",
            "3000",
            "0"}, 17)});
            this.lvwSelection.Location = new System.Drawing.Point(0, 0);
            this.lvwSelection.Name = "lvwSelection";
            this.lvwSelection.Size = new System.Drawing.Size(409, 122);
            this.lvwSelection.SmallImageList = this.imageList1;
            this.lvwSelection.StateImageList = this.imageList1;
            this.lvwSelection.TabIndex = 103;
            this.lvwSelection.UseCompatibleStateImageBehavior = false;
            this.lvwSelection.View = System.Windows.Forms.View.Details;
            this.lvwSelection.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lvwSelection_AfterLabelEdit);
            this.lvwSelection.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lvwSelection_BeforeLabelEdit);
            this.lvwSelection.Click += new System.EventHandler(this.lvwSelection_Click);
            this.lvwSelection.DoubleClick += new System.EventHandler(this.lvwSelection_DoubleClick);
            // 
            // clmAction
            // 
            this.clmAction.Text = "";
            this.clmAction.Width = 59;
            // 
            // clmObject
            // 
            this.clmObject.Text = "Object";
            this.clmObject.Width = 127;
            // 
            // clmValue
            // 
            this.clmValue.Text = "Value";
            this.clmValue.Width = 123;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.ForeColor = System.Drawing.Color.DimGray;
            this.splitContainer1.Location = new System.Drawing.Point(5, 50);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.pnlProperties);
            this.splitContainer1.Panel1.Controls.Add(this.trvBlocksTree);
            this.splitContainer1.Panel1.Controls.Add(this.cmdSearch);
            this.splitContainer1.Panel1.Controls.Add(this.txtSearch);
            this.splitContainer1.Panel1.Controls.Add(this.labSearch);
            this.splitContainer1.Panel1.SizeChanged += new System.EventHandler(this.splitContainer1_Panel1_SizeChanged);
            this.splitContainer1.Panel1MinSize = 271;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.lvwSelection);
            this.splitContainer1.Panel2MinSize = 100;
            this.splitContainer1.Size = new System.Drawing.Size(409, 425);
            this.splitContainer1.SplitterDistance = 291;
            this.splitContainer1.SplitterWidth = 12;
            this.splitContainer1.TabIndex = 104;
            // 
            // cmdSearch
            // 
            this.cmdSearch.BackColor = System.Drawing.Color.Transparent;
            this.cmdSearch.Image = global::MelteVia.Properties.Resources.Search_icon;
            this.cmdSearch.Location = new System.Drawing.Point(384, 2);
            this.cmdSearch.Name = "cmdSearch";
            this.cmdSearch.Size = new System.Drawing.Size(22, 22);
            this.cmdSearch.TabIndex = 100;
            this.cmdSearch.UseVisualStyleBackColor = false;
            this.cmdSearch.Click += new System.EventHandler(this.cmdSearch_Click);
            // 
            // lbl_0_Msg
            // 
            this.lbl_0_Msg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_0_Msg.AutoSize = true;
            this.lbl_0_Msg.Location = new System.Drawing.Point(3, 0);
            this.lbl_0_Msg.Name = "lbl_0_Msg";
            this.lbl_0_Msg.Size = new System.Drawing.Size(10, 14);
            this.lbl_0_Msg.TabIndex = 105;
            this.lbl_0_Msg.Text = " ";
            // 
            // lbl_1_Counter
            // 
            this.lbl_1_Counter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_1_Counter.AutoSize = true;
            this.lbl_1_Counter.Location = new System.Drawing.Point(19, 0);
            this.lbl_1_Counter.Name = "lbl_1_Counter";
            this.lbl_1_Counter.Size = new System.Drawing.Size(13, 14);
            this.lbl_1_Counter.TabIndex = 106;
            this.lbl_1_Counter.Text = "0";
            // 
            // lbl_2_Blocks
            // 
            this.lbl_2_Blocks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_2_Blocks.AutoSize = true;
            this.lbl_2_Blocks.Location = new System.Drawing.Point(38, 0);
            this.lbl_2_Blocks.Name = "lbl_2_Blocks";
            this.lbl_2_Blocks.Size = new System.Drawing.Size(13, 14);
            this.lbl_2_Blocks.TabIndex = 107;
            this.lbl_2_Blocks.Text = "0";
            // 
            // ctlZoomScrollbar
            // 
            this.ctlZoomScrollbar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlZoomScrollbar.LargeChange = 1;
            this.ctlZoomScrollbar.Location = new System.Drawing.Point(204, 487);
            this.ctlZoomScrollbar.Maximum = 10;
            this.ctlZoomScrollbar.Minimum = 1;
            this.ctlZoomScrollbar.Name = "ctlZoomScrollbar";
            this.ctlZoomScrollbar.Size = new System.Drawing.Size(210, 19);
            this.ctlZoomScrollbar.TabIndex = 108;
            this.ctlZoomScrollbar.Value = 1;
            this.ctlZoomScrollbar.ValueChanged += new System.EventHandler(this.ctlZoomScrollbar_ValueChanged);
            // 
            // pnlContainer
            // 
            this.pnlContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlContainer.Controls.Add(this.cltStatusBar);
            this.pnlContainer.Controls.Add(this.tlsCommands);
            this.pnlContainer.Controls.Add(this.splitContainer1);
            this.pnlContainer.Controls.Add(this.ctlZoomScrollbar);
            this.pnlContainer.Location = new System.Drawing.Point(0, 0);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(427, 517);
            this.pnlContainer.TabIndex = 109;
            // 
            // cltStatusBar
            // 
            this.cltStatusBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cltStatusBar.Controls.Add(this.lbl_0_Msg);
            this.cltStatusBar.Controls.Add(this.lbl_1_Counter);
            this.cltStatusBar.Controls.Add(this.lbl_2_Blocks);
            this.cltStatusBar.Location = new System.Drawing.Point(5, 488);
            this.cltStatusBar.Name = "cltStatusBar";
            this.cltStatusBar.Size = new System.Drawing.Size(196, 19);
            this.cltStatusBar.TabIndex = 109;
            // 
            // frmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(424, 515);
            this.Controls.Add(this.pnlContainer);
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(440, 1600);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(440, 480);
            this.Name = "frmMain";
            this.Opacity = 0D;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "SELRADEX Blockeditor";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
            this.pnlProperties.ResumeLayout(false);
            this.pnlProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.tlsCommands.ResumeLayout(false);
            this.tlsCommands.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.pnlContainer.ResumeLayout(false);
            this.cltStatusBar.ResumeLayout(false);
            this.cltStatusBar.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}

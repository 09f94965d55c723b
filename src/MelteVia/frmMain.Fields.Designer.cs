namespace MelteVia
{
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;
    using System.Security.AccessControl;
    using System.Windows;
    using System.Windows.Forms;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    public partial class frmMain : Form
    {
        private static string sFormat = "{0:####0.##}";

        private System.ComponentModel.IContainer components = null;

        /// <summary>Set while code fills the fields, so their change handlers leave the block as it is.</summary>
        internal bool bSettingValues;

        internal System.Windows.Forms.Panel pnlProperties;
        internal System.Windows.Forms.PictureBox pictureBox1;
        internal System.Windows.Forms.Button cmdSelectMinus;
        internal System.Windows.Forms.Button cmdSelectPlus;
        internal System.Windows.Forms.Button cmdBP;
        internal System.Windows.Forms.Button cmdEP;
        internal System.Windows.Forms.PictureBox pictureBox5;
        internal System.Windows.Forms.TextBox txtInsertX;
        internal System.Windows.Forms.TextBox txtInsertY;
        internal System.Windows.Forms.TextBox txtInsertZ;
        internal System.Windows.Forms.TextBox txtRotation;
        internal System.Windows.Forms.ComboBox cmbLayers;
        internal System.Windows.Forms.Label label8;
        internal System.Windows.Forms.TextBox txtScaleZ;
        internal System.Windows.Forms.Label label7;
        internal System.Windows.Forms.TextBox txtScaleY;
        internal System.Windows.Forms.TextBox txtScaleX;
        internal System.Windows.Forms.PictureBox pictureBox3;
        internal System.Windows.Forms.PictureBox pictureBox4;
        internal System.Windows.Forms.TextBox txtSearch;
        internal System.Windows.Forms.Label labSearch;
        internal System.Windows.Forms.TreeView trvBlocksTree;
        internal System.Windows.Forms.ImageList imageList1;
        internal System.Windows.Forms.ToolStrip tlsCommands;
        internal System.Windows.Forms.ToolStripSplitButton cmdOpenClose;
        internal System.Windows.Forms.ToolStripMenuItem cmdResetBe;
        internal System.Windows.Forms.ToolStripSplitButton cmdRename;
        internal System.Windows.Forms.ToolStripMenuItem cmdManuellUmbenennen;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        internal System.Windows.Forms.ToolStripMenuItem cmdAutomatischUmbenennen;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        internal System.Windows.Forms.ToolStripMenuItem cmdAlleSubUmbenennen;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        internal System.Windows.Forms.ToolStripMenuItem cmdAlleTopUmbenennen;
        internal System.Windows.Forms.ToolStripSplitButton cmdWBlock;
        internal System.Windows.Forms.ToolStripMenuItem cmdKopierenEinfuegen;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        internal System.Windows.Forms.ToolStripMenuItem cmdBlockUrsprung;
        internal System.Windows.Forms.ToolStripMenuItem cmdSubUrsprung;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        internal System.Windows.Forms.ToolStripMenuItem cmdBlockLoeschen;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        internal System.Windows.Forms.ToolStripMenuItem cmdWBlockErstellen;
        internal System.Windows.Forms.ToolStripButton cmdSelectSet;
        internal System.Windows.Forms.ToolStripSplitButton cmdSelectBlock;
        internal System.Windows.Forms.ToolStripMenuItem cmdAlleInternenAnzeigen;
        internal System.Windows.Forms.ToolStripSplitButton cmdExport;
        internal System.Windows.Forms.ToolStripMenuItem cmdNeuenBlockErstellen;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        internal System.Windows.Forms.ToolStripMenuItem cmdExternenBlockEinfuegen;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        internal System.Windows.Forms.ToolStripMenuItem cmdBlockStrukturExport;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        internal System.Windows.Forms.ToolStripMenuItem cmdBereinigenUndPruefen;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        internal System.Windows.Forms.ToolStripMenuItem cmdSetupInfo;
        internal System.Windows.Forms.ToolStripButton cmdSettings;
        internal System.Windows.Forms.ListView lvwSelection;
        internal System.Windows.Forms.ColumnHeader clmAction;
        internal System.Windows.Forms.ColumnHeader clmObject;
        internal System.Windows.Forms.ColumnHeader clmValue;
        internal System.Windows.Forms.SplitContainer splitContainer1;
        internal System.Windows.Forms.Button cmdSearch;
        internal System.Windows.Forms.Label lbl_0_Msg;
        internal System.Windows.Forms.Label lbl_1_Counter;
        internal System.Windows.Forms.Label lbl_2_Blocks;
        internal System.Windows.Forms.HScrollBar ctlZoomScrollbar;
        internal System.Windows.Forms.Panel pnlContainer;
        internal System.Windows.Forms.FlowLayoutPanel cltStatusBar;
    }
}

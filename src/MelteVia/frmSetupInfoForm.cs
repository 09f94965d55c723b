/*
 * Runs the block editor's setup and info dialog. On Load it copies flags and font names from the
 * shared BEMain.form_values object into checkboxes and labels, and shows version, build, serial
 * and license data. Every close passes through frmSetupInfoForm_FormClosing. A close that is not
 * made with OK or Cancel becomes a save prompt, and SaveSettings runs only when the final result
 * is OK. SaveSettings writes the checkbox states back and pushes some of them straight onto
 * BEMain.MainForm controls. The font buttons skip that path: they change form_values and the main
 * form as soon as a font is picked.
 */
namespace MelteVia {

  /// <summary>
  /// The constructor reads BEMain.MainForm, so the main form must exist before this dialog is
  /// created.
  /// </summary>
  public class frmSetupInfoForm : System.Windows.Forms.Form {

    private System.Windows.Forms.TabPage tpSetup;

    private System.Windows.Forms.TabPage tpInfo;

    private System.Windows.Forms.TabPage tpGeneral;

    private System.Windows.Forms.TabPage tpInterface;

    private System.Windows.Forms.TabPage tpUNT;

    private System.Windows.Forms.TabPage tpXref;

    private System.Windows.Forms.TabPage tpTPL;

    private System.Windows.Forms.Button cmdTranscriptFile;

    private System.Windows.Forms.Button cmdPosNrBlock;

    private System.Windows.Forms.Button cmdDwgDir;

    private System.Windows.Forms.Button cmdSysIni;

    private System.Windows.Forms.Label lblTranscriptFile;

    private System.Windows.Forms.Label lblPosNrBlock;

    private System.Windows.Forms.Label lblDwgDir;

    private System.Windows.Forms.Label lblSysIni;

    private System.Windows.Forms.CheckBox chkFlaechenfuellungen;

    private System.Windows.Forms.CheckBox chkOrthoOff;

    private System.Windows.Forms.CheckBox chkZoomProdukt;

    private System.Windows.Forms.TextBox txtInkrementLP;

    private System.Windows.Forms.TextBox txtGlobalSkalierung;

    private System.Windows.Forms.Label lblInkrementLP;

    private System.Windows.Forms.Label lblGlobalSkalierung;

    private System.Windows.Forms.Label lblDialogSprache;

    private System.Windows.Forms.Label lblStartModus;

    private System.Windows.Forms.ComboBox cmbSprache;

    private System.Windows.Forms.ComboBox cmbStartMode;

    private System.Windows.Forms.Label lblDlgFonts;

    private System.Windows.Forms.CheckBox chkNextLp;

    private System.Windows.Forms.Button cmdResetMain;

    private System.Windows.Forms.Button cmdInfoList;

    private System.Windows.Forms.Button cmdLpTplList;

    private System.Windows.Forms.Button cmdCadAttrib;

    private System.Windows.Forms.Label lblInfoList;

    private System.Windows.Forms.Label lblLpTplList;

    private System.Windows.Forms.Label lblCadAttrib;

    private System.Windows.Forms.CheckBox chkLpListGrid;

    private System.Windows.Forms.CheckBox chkDisplaySecurity;

    private System.Windows.Forms.CheckBox chkInputDlgOnNewLP;

    private System.Windows.Forms.Label lblResetMainForm;

    private System.Windows.Forms.CheckedListBox lbxLpColumns;

    private System.Windows.Forms.Label lblLpColumns;

    private System.Windows.Forms.CheckBox chkInputDlgOnNewUnt;

    private System.Windows.Forms.CheckBox chkSumStlOnExport;

    private System.Windows.Forms.CheckBox chkBlockUntStl;

    private System.Windows.Forms.CheckBox chkZoomUntStl;

    private System.Windows.Forms.CheckBox chkBudgetSmFilter;

    private System.Windows.Forms.GroupBox grpBudgetNavisionDat;

    private System.Windows.Forms.Label lblXrefErklaerung;

    private System.Windows.Forms.Label lblTargetFile;

    private System.Windows.Forms.ComboBox cmbTargetFileName;

    private System.Windows.Forms.CheckBox chkUseXREF;

    private System.Windows.Forms.Button cmdExportDir;

    private System.Windows.Forms.Label lblExportDir;

    private System.Windows.Forms.GroupBox grpSortierungSELRADEX;

    private System.Windows.Forms.RadioButton radStatus;

    private System.Windows.Forms.RadioButton radLpNr;

    private System.Windows.Forms.RadioButton radProduktBez;

    private System.Windows.Forms.CheckBox chkSyncCollectionsOnClick;

    private System.Windows.Forms.CheckBox chkShowGroupList;

    private System.Windows.Forms.CheckBox chkTplAlwaysOff;

    private System.Windows.Forms.CheckBox chkUseTpl;

    private System.Windows.Forms.GroupBox grpVersionInfo;

    private System.Windows.Forms.GroupBox grpContact;

    private System.Windows.Forms.Label lblSCA;

    private System.Windows.Forms.PictureBox picMouse;

    private System.Windows.Forms.TextBox txtBuilt;

    private System.Windows.Forms.TextBox txtLicenseKey;

    private System.Windows.Forms.TextBox txtSerial;

    private System.Windows.Forms.TextBox txtVersion;

    private System.Windows.Forms.Label lblLicenseKey;

    private System.Windows.Forms.Label lblSerial;

    private System.Windows.Forms.Label lblBuilt;

    private System.Windows.Forms.Label lblVersion;

    private System.Windows.Forms.Button cmdOnlineUpdate;

    private System.Windows.Forms.Button cmdDocumentation;

    private System.Windows.Forms.Label lblFax;

    private System.Windows.Forms.Label lblTele;

    private System.Windows.Forms.Label lblAddresse2;

    private System.Windows.Forms.Label lblAddresse1;

    private System.Windows.Forms.ColumnHeader clmVersion;

    private System.Windows.Forms.ColumnHeader clmDate;

    internal System.Windows.Forms.TabControl tabctlSetupInfo;

    internal System.Windows.Forms.TabPage tpBudNav;

    internal System.Windows.Forms.RadioButton radTest;

    internal System.Windows.Forms.RadioButton radProductive;

    private System.Windows.Forms.GroupBox grpEigenschaftenFont;

    private System.Windows.Forms.GroupBox grpDialogOptionen;

    private System.Windows.Forms.GroupBox grpStrukturOptionen;

    private System.Windows.Forms.GroupBox grpBlöckeAnzeigen;

    private System.Windows.Forms.GroupBox grpBlockStrukturFont;

    private System.Windows.Forms.FontDialog fontDialog1;

    private System.Windows.Forms.Label lblTreeViewFont;

    private System.Windows.Forms.Button cmdTreeFont2;

    private System.Windows.Forms.Label lblListViewFont;

    private System.Windows.Forms.Button cmdTreeFont1;

    private System.Windows.Forms.CheckBox chkZoom2Block;

    private System.Windows.Forms.CheckBox chkShowDialogModal;

    private System.Windows.Forms.CheckBox chkSmallAfterOpen;

    private System.Windows.Forms.CheckBox chkCloseAfterClose;

    private System.Windows.Forms.CheckBox chkListSort;

    private System.Windows.Forms.CheckBox chkAllStructClick;

    private System.Windows.Forms.CheckBox chkShowElements;

    private System.Windows.Forms.CheckBox chkShowUnnamedBlocks;

    private System.Windows.Forms.CheckBox chkRefreshBlockrefs;

    private System.Windows.Forms.Button cmdEmail;

    private System.Windows.Forms.Button cmdWeb;

    private System.Windows.Forms.Button cmdOK;

    private System.Windows.Forms.Button cmdCancel;

    /// <summary>
    /// Holds designer-created components, which Dispose releases.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public frmSetupInfoForm() {
      this.InitializeComponent();
      BE_Utility.FixCompatibleTextRendering(this);
      // Starts at None so FormClosing can tell a title-bar close, which leaves None, from the OK
      // and Cancel buttons, which set a result before calling Close.
      this.DialogResult = System.Windows.Forms.DialogResult.None;
      // Copies the main form's transparency so both windows look alike; BEMain.MainForm must not
      // be null here.
      this.Opacity = BEMain.MainForm.Opacity;
    }

    private void cmdWeb_Click(object sender, System.EventArgs e) {
      // Passes the web address to the shell, which opens it with the default handler.
      System.Diagnostics.Process.Start("www.vendor.example");
    }

    private void cmdEmail_Click(object sender, System.EventArgs e) {
      // Builds a mail body from the caption, the build text, serial number, license key and every
      // setup flag and font, joined by " // " separators; txtBuilt.Text is only filled by
      // LoadSettings, so this relies on Load having run.
      string mSetup = " // Technische Infos: " + BEMain.form_caption + " // BE-Built: " + this.txtBuilt.Text + " // BE-Serial Number: " + BEMain.form_values.serial_number + " // BE-LICENSE KEY: " + BEMain.form_values.license_key + " // Auf ausgwählten Block Zoomen: " + BEMain.form_values.zoom2bloc + " // Kpl.Struktur Aufklappen beim Klicken: " + BEMain.form_values.all_struct_click + " // Unbenannte (anonyme) Blöcke Anzeigen: " + BEMain.form_values.show_unnamed_blocks + " // Block-Struktur Liste alphabetisch Sortieren: " + BEMain.form_values.listsort + " // Elemente des Auswahlsatzes Anzeigen: " + BEMain.form_values.show_elements + " // BE nach Schliessen eines Blockes Beenden: " + BEMain.form_values.close_after_close + " // BE nach Öffnen eines Blockes Minimieren: " + BEMain.form_values.small_after_open + " // BE Dialog immer im Vordergrund: " + BEMain.form_values.show_dialog_modal + " // Alle Blockreferenzen nach CLOSE Aktualisieren: " + BEMain.form_values.refresh_blockrefs + " // Struktur-Font: " + BEMain.form_values.Tree_Font + " - " + BEMain.form_values.Tree_FontSize + " // Struktur2-Font: " + BEMain.form_values.Tree2_Font + " - " + BEMain.form_values.Tree2_FontSize;
      // The shell opens the default mail client with a mailto URI whose subject is fixed and whose
      // body is the text built above.
      System.Diagnostics.Process.Start("mailto:support@vendor.example?subject=Blockeditor&body=" + mSetup);
    }

    private void cmdDocumentation_Click(object sender, System.EventArgs e) {
      string executablePath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
      string Manual_CHM = System.IO.Path.Combine(executablePath, "BE.chm");
      string Manual_PDF = System.IO.Path.Combine(executablePath, "BE.pdf");
      // A HELP value under the current user's registry key may point to an online manual; it is
      // tried before any local file.
      string manual_link = clsSysRegistry.GetRegValue<string>("Software\\NEWBEBYMM\\Functions", "HELP", "HKEY_CURRENT_USER");
      try {
        // An empty value skips the link; a link that fails to start is swallowed by the inner
        // catch, so control falls through to the local files.
        if (manual_link != "") {
          try {
            System.Diagnostics.Process.Start(manual_link);
            return;
          }
          catch {
          }
        }
        // Local manuals are looked up next to the running assembly, and the PDF wins over the CHM
        // when both exist.
        if (System.IO.File.Exists(Manual_PDF)) {
          System.Diagnostics.Process.Start(Manual_PDF);
        }
        else if (System.IO.File.Exists(Manual_CHM)) {
          System.Diagnostics.Process.Start(Manual_CHM);
        }
        else {
          // Then throw some exception and present another message
          throw new System.Exception();
        }
      }
      catch {
        // Shown both when neither manual file exists and when starting a local file fails.
        System.Windows.Forms.MessageBox.Show("Es wurde keine Online Dokumentation und auch keine lokale Datei zum Anzeigen gefunden!", "BE Dokumentation", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
      }
    }

    private void cmdOnlineUpdate_Click(object sender, System.EventArgs e) {
    }

    private void cmdOK_Click(object sender, System.EventArgs e) {
      // With OK set before Close, FormClosing skips the prompt and saves.
      this.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.Close();
    }

    private void cmdCancel_Click(object sender, System.EventArgs e) {
      // With Cancel set, FormClosing skips both the prompt and SaveSettings, but any font already
      // chosen with the font buttons stays applied.
      this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.Close();
    }

    private void cmdTreeFont2_Click(object sender, System.EventArgs e) {
      System.Windows.Forms.FontDialog myFontDialog = new System.Windows.Forms.FontDialog();
      myFontDialog.Font = new System.Drawing.Font(BEMain.form_values.Tree2_Font, (float)System.Convert.ToDouble(BEMain.form_values.Tree2_FontSize));
      if (myFontDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
        // Stores the family name and the size as a string in the shared settings right away,
        // before OK or Cancel is pressed.
        BEMain.form_values.Tree2_Font = myFontDialog.Font.FontFamily.Name;
        BEMain.form_values.Tree2_FontSize = myFontDialog.Font.Size.ToString();
        // Applies the font to the main form's selection list at once.
        BEMain.MainForm.lvwSelection.Font = myFontDialog.Font;
        // Uses the same "name - size" format as LoadSettings, so the label reads the same after
        // reopening.
        this.lblListViewFont.Text = BEMain.form_values.Tree2_Font + " - " + BEMain.form_values.Tree2_FontSize;
      }
    }

    private void cmdTreeFont1_Click(object sender, System.EventArgs e) {
      System.Windows.Forms.FontDialog myFontDialog = new System.Windows.Forms.FontDialog();
      // Works like cmdTreeFont2_Click but with the Tree_Font values, and applies the chosen font
      // to the main form's block tree.
      myFontDialog.Font = new System.Drawing.Font(BEMain.form_values.Tree_Font, (float)System.Convert.ToDouble(BEMain.form_values.Tree_FontSize));
      if (myFontDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
        BEMain.form_values.Tree_Font = myFontDialog.Font.FontFamily.Name;
        BEMain.form_values.Tree_FontSize = myFontDialog.Font.Size.ToString();
        BEMain.MainForm.trvBlocksTree.Font = myFontDialog.Font;
        this.lblTreeViewFont.Text = BEMain.form_values.Tree_Font + " - " + BEMain.form_values.Tree_FontSize;
      }
    }

    private void frmSetupInfoForm_Load(object sender, System.EventArgs e) {
      // Load runs after InitializeComponent, so the stored values overwrite the designer's default
      // check states, including the pre-checked show-unnamed and always-on-top boxes.
      this.LoadSettings();
    }

    private void LoadSettings() {
      // Each checkbox mirrors one boolean in BEMain.form_values; SaveSettings writes most of them
      // back under the same names.
      this.chkZoom2Block.Checked = BEMain.form_values.zoom2bloc;
      this.chkAllStructClick.Checked = BEMain.form_values.all_struct_click;
      this.chkListSort.Checked = BEMain.form_values.listsort;
      this.chkCloseAfterClose.Checked = BEMain.form_values.close_after_close;
      this.chkSmallAfterOpen.Checked = BEMain.form_values.small_after_open;
      this.chkShowDialogModal.Checked = BEMain.form_values.show_dialog_modal;
      this.chkShowElements.Checked = BEMain.form_values.show_elements;
      this.chkShowUnnamedBlocks.Checked = BEMain.form_values.show_unnamed_blocks;
      this.chkRefreshBlockrefs.Checked = BEMain.form_values.refresh_blockrefs;
      this.lblTreeViewFont.Text = BEMain.form_values.Tree_Font + " - " + BEMain.form_values.Tree_FontSize;
      this.lblListViewFont.Text = BEMain.form_values.Tree2_Font + " - " + BEMain.form_values.Tree2_FontSize;
      this.txtVersion.Text = BEMain.form_caption;
      // Shows the running assembly's version as major.minor.build.revision; cmdEmail_Click later
      // reads this textbox back.
      this.txtBuilt.Text = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
      this.txtSerial.Text = BEMain.form_values.serial_number;
      // A stored license key is shown read-only. With an empty key the box shows "Demo-Modus" and
      // stays editable, but nothing in this form reads the typed text back.
      if (((BEMain.form_values.license_key) != "")) {
        this.txtLicenseKey.Text = BEMain.form_values.license_key;
        this.txtLicenseKey.ReadOnly = true;
      }
      else {
        this.txtLicenseKey.Text = "Demo-Modus";
        this.txtLicenseKey.ReadOnly = false;
      }
    }

    private void frmSetupInfoForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
      // None means the window was closed without OK or Cancel, so the user is asked whether to
      // save.
      if (this.DialogResult == System.Windows.Forms.DialogResult.None) {
        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Settings speichern?", "Block Editor", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);
        if (result == System.Windows.Forms.DialogResult.Cancel) {
          // Cancelling the prompt aborts the close and leaves the dialog open with nothing saved.
          e.Cancel = true;
          return;
        }
        else if (result == System.Windows.Forms.DialogResult.No) {
          // "No" is turned into a Cancel result, so the check below skips saving.
          this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
        else {
          // "Yes" is treated exactly like pressing OK.
          this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
      }
      // Reached for the OK button, the Cancel button and a Yes or No answer to the prompt; only OK
      // saves.
      if (this.DialogResult == System.Windows.Forms.DialogResult.OK) {
        this.SaveSettings();
      }
    }

    /// <summary>
    /// Copies the checkbox states into BEMain.form_values and updates two main-form controls at
    /// once, so these changes show without reloading the main form.
    /// </summary>
    private void SaveSettings() {
      BEMain.form_values.zoom2bloc = chkZoom2Block.Checked;
      // The main form's zoom scrollbar is visible exactly when zoom-to-block is on.
      BEMain.MainForm.ctlZoomScrollbar.Visible = BEMain.form_values.zoom2bloc;
      BEMain.form_values.all_struct_click = chkAllStructClick.Checked;
      BEMain.form_values.listsort = chkListSort.Checked;
      // TreeView.Sorted follows the sort flag; setting it to true re-sorts the existing nodes
      // alphabetically.
      BEMain.MainForm.trvBlocksTree.Sorted = BEMain.form_values.listsort;
      BEMain.form_values.show_elements = chkShowElements.Checked;
      BEMain.form_values.close_after_close = chkCloseAfterClose.Checked;
      BEMain.form_values.small_after_open = chkSmallAfterOpen.Checked;
      // Always stored as true; the designer shows this checkbox as checked and disabled, so the
      // dialog never offers another value.
      BEMain.form_values.show_dialog_modal = true;
      BEMain.form_values.refresh_blockrefs = chkRefreshBlockrefs.Checked;
    }

    /// <summary>
    ///  Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // Designer components are released only on an explicit Dispose call, not on the finalizer
      // path where disposing is false.
      if (disposing && (components != null)) {
        components.Dispose();
      }
      // The base Form release runs in both paths and must stay last.
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    ///  Required method for Designer support - do not modify
    ///  the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.tabctlSetupInfo = new System.Windows.Forms.TabControl();
      this.tpSetup = new System.Windows.Forms.TabPage();
      this.grpBlöckeAnzeigen = new System.Windows.Forms.GroupBox();
      this.chkRefreshBlockrefs = new System.Windows.Forms.CheckBox();
      this.chkShowElements = new System.Windows.Forms.CheckBox();
      this.chkShowUnnamedBlocks = new System.Windows.Forms.CheckBox();
      this.grpEigenschaftenFont = new System.Windows.Forms.GroupBox();
      this.cmdTreeFont2 = new System.Windows.Forms.Button();
      this.lblListViewFont = new System.Windows.Forms.Label();
      this.grpDialogOptionen = new System.Windows.Forms.GroupBox();
      this.chkShowDialogModal = new System.Windows.Forms.CheckBox();
      this.chkSmallAfterOpen = new System.Windows.Forms.CheckBox();
      this.chkCloseAfterClose = new System.Windows.Forms.CheckBox();
      this.grpStrukturOptionen = new System.Windows.Forms.GroupBox();
      this.chkListSort = new System.Windows.Forms.CheckBox();
      this.chkAllStructClick = new System.Windows.Forms.CheckBox();
      this.chkZoom2Block = new System.Windows.Forms.CheckBox();
      this.grpBlockStrukturFont = new System.Windows.Forms.GroupBox();
      this.cmdTreeFont1 = new System.Windows.Forms.Button();
      this.lblTreeViewFont = new System.Windows.Forms.Label();
      this.tpInfo = new System.Windows.Forms.TabPage();
      this.grpVersionInfo = new System.Windows.Forms.GroupBox();
      this.picMouse = new System.Windows.Forms.PictureBox();
      this.txtBuilt = new System.Windows.Forms.TextBox();
      this.txtLicenseKey = new System.Windows.Forms.TextBox();
      this.txtSerial = new System.Windows.Forms.TextBox();
      this.txtVersion = new System.Windows.Forms.TextBox();
      this.lblLicenseKey = new System.Windows.Forms.Label();
      this.lblSerial = new System.Windows.Forms.Label();
      this.lblBuilt = new System.Windows.Forms.Label();
      this.lblVersion = new System.Windows.Forms.Label();
      this.grpContact = new System.Windows.Forms.GroupBox();
      this.cmdEmail = new System.Windows.Forms.Button();
      this.cmdWeb = new System.Windows.Forms.Button();
      this.cmdOnlineUpdate = new System.Windows.Forms.Button();
      this.cmdDocumentation = new System.Windows.Forms.Button();
      this.lblFax = new System.Windows.Forms.Label();
      this.lblTele = new System.Windows.Forms.Label();
      this.lblAddresse2 = new System.Windows.Forms.Label();
      this.lblAddresse1 = new System.Windows.Forms.Label();
      this.lblSCA = new System.Windows.Forms.Label();
      this.tpGeneral = new System.Windows.Forms.TabPage();
      this.cmdTranscriptFile = new System.Windows.Forms.Button();
      this.cmdPosNrBlock = new System.Windows.Forms.Button();
      this.cmdDwgDir = new System.Windows.Forms.Button();
      this.cmdSysIni = new System.Windows.Forms.Button();
      this.lblTranscriptFile = new System.Windows.Forms.Label();
      this.lblPosNrBlock = new System.Windows.Forms.Label();
      this.lblDwgDir = new System.Windows.Forms.Label();
      this.lblSysIni = new System.Windows.Forms.Label();
      this.chkFlaechenfuellungen = new System.Windows.Forms.CheckBox();
      this.chkOrthoOff = new System.Windows.Forms.CheckBox();
      this.chkZoomProdukt = new System.Windows.Forms.CheckBox();
      this.txtInkrementLP = new System.Windows.Forms.TextBox();
      this.txtGlobalSkalierung = new System.Windows.Forms.TextBox();
      this.lblInkrementLP = new System.Windows.Forms.Label();
      this.lblGlobalSkalierung = new System.Windows.Forms.Label();
      this.lblDialogSprache = new System.Windows.Forms.Label();
      this.lblStartModus = new System.Windows.Forms.Label();
      this.cmbSprache = new System.Windows.Forms.ComboBox();
      this.cmbStartMode = new System.Windows.Forms.ComboBox();
      this.tpInterface = new System.Windows.Forms.TabPage();
      this.lblDlgFonts = new System.Windows.Forms.Label();
      this.chkNextLp = new System.Windows.Forms.CheckBox();
      this.cmdResetMain = new System.Windows.Forms.Button();
      this.cmdInfoList = new System.Windows.Forms.Button();
      this.cmdLpTplList = new System.Windows.Forms.Button();
      this.cmdCadAttrib = new System.Windows.Forms.Button();
      this.lblInfoList = new System.Windows.Forms.Label();
      this.lblLpTplList = new System.Windows.Forms.Label();
      this.lblCadAttrib = new System.Windows.Forms.Label();
      this.chkLpListGrid = new System.Windows.Forms.CheckBox();
      this.chkDisplaySecurity = new System.Windows.Forms.CheckBox();
      this.chkInputDlgOnNewLP = new System.Windows.Forms.CheckBox();
      this.lblResetMainForm = new System.Windows.Forms.Label();
      this.lbxLpColumns = new System.Windows.Forms.CheckedListBox();
      this.lblLpColumns = new System.Windows.Forms.Label();
      this.tpUNT = new System.Windows.Forms.TabPage();
      this.chkInputDlgOnNewUnt = new System.Windows.Forms.CheckBox();
      this.chkSumStlOnExport = new System.Windows.Forms.CheckBox();
      this.chkBlockUntStl = new System.Windows.Forms.CheckBox();
      this.chkZoomUntStl = new System.Windows.Forms.CheckBox();
      this.tpBudNav = new System.Windows.Forms.TabPage();
      this.chkBudgetSmFilter = new System.Windows.Forms.CheckBox();
      this.grpBudgetNavisionDat = new System.Windows.Forms.GroupBox();
      this.radTest = new System.Windows.Forms.RadioButton();
      this.radProductive = new System.Windows.Forms.RadioButton();
      this.tpXref = new System.Windows.Forms.TabPage();
      this.lblXrefErklaerung = new System.Windows.Forms.Label();
      this.lblTargetFile = new System.Windows.Forms.Label();
      this.cmbTargetFileName = new System.Windows.Forms.ComboBox();
      this.chkUseXREF = new System.Windows.Forms.CheckBox();
      this.cmdExportDir = new System.Windows.Forms.Button();
      this.lblExportDir = new System.Windows.Forms.Label();
      this.tpTPL = new System.Windows.Forms.TabPage();
      this.grpSortierungSELRADEX = new System.Windows.Forms.GroupBox();
      this.radStatus = new System.Windows.Forms.RadioButton();
      this.radLpNr = new System.Windows.Forms.RadioButton();
      this.radProduktBez = new System.Windows.Forms.RadioButton();
      this.chkSyncCollectionsOnClick = new System.Windows.Forms.CheckBox();
      this.chkShowGroupList = new System.Windows.Forms.CheckBox();
      this.chkTplAlwaysOff = new System.Windows.Forms.CheckBox();
      this.chkUseTpl = new System.Windows.Forms.CheckBox();
      this.clmVersion = new System.Windows.Forms.ColumnHeader();
      this.clmDate = new System.Windows.Forms.ColumnHeader();
      this.fontDialog1 = new System.Windows.Forms.FontDialog();
      this.cmdOK = new System.Windows.Forms.Button();
      this.cmdCancel = new System.Windows.Forms.Button();
      this.tabctlSetupInfo.SuspendLayout();
      this.tpSetup.SuspendLayout();
      this.grpBlöckeAnzeigen.SuspendLayout();
      this.grpEigenschaftenFont.SuspendLayout();
      this.grpDialogOptionen.SuspendLayout();
      this.grpStrukturOptionen.SuspendLayout();
      this.grpBlockStrukturFont.SuspendLayout();
      this.tpInfo.SuspendLayout();
      this.grpVersionInfo.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picMouse)).BeginInit();
      this.grpContact.SuspendLayout();
      this.tpGeneral.SuspendLayout();
      this.tpInterface.SuspendLayout();
      this.tpUNT.SuspendLayout();
      this.tpBudNav.SuspendLayout();
      this.grpBudgetNavisionDat.SuspendLayout();
      this.tpXref.SuspendLayout();
      this.tpTPL.SuspendLayout();
      this.grpSortierungSELRADEX.SuspendLayout();
      this.SuspendLayout();
      //
      // tabctlSetupInfo
      //
      this.tabctlSetupInfo.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
      this.tabctlSetupInfo.Controls.Add(this.tpSetup);
      this.tabctlSetupInfo.Controls.Add(this.tpInfo);
      this.tabctlSetupInfo.Font = new System.Drawing.Font("Calibri", (float)(9.75F), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
      this.tabctlSetupInfo.Location = new System.Drawing.Point((int)(7), (int)(12));
      this.tabctlSetupInfo.Name = "tabctlSetupInfo";
      this.tabctlSetupInfo.SelectedIndex = 0;
      this.tabctlSetupInfo.Size = new System.Drawing.Size((int)(631), (int)(395));
      this.tabctlSetupInfo.TabIndex = 0;
      //
      // tpSetup
      //
      this.tpSetup.BackColor = System.Drawing.Color.White;
      this.tpSetup.Controls.Add(this.grpBlöckeAnzeigen);
      this.tpSetup.Controls.Add(this.grpEigenschaftenFont);
      this.tpSetup.Controls.Add(this.grpDialogOptionen);
      this.tpSetup.Controls.Add(this.grpStrukturOptionen);
      this.tpSetup.Controls.Add(this.grpBlockStrukturFont);
      this.tpSetup.Font = new System.Drawing.Font("Calibri", (float)(9.75F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
      this.tpSetup.Location = new System.Drawing.Point((int)(4), (int)(24));
      this.tpSetup.Name = "tpSetup";
      this.tpSetup.Size = new System.Drawing.Size((int)(623), (int)(367));
      this.tpSetup.TabIndex = 0;
      this.tpSetup.Text = "SETUP";
      //
      // grpBlöckeAnzeigen
      //
      this.grpBlöckeAnzeigen.Controls.Add(this.chkRefreshBlockrefs);
      this.grpBlöckeAnzeigen.Controls.Add(this.chkShowElements);
      this.grpBlöckeAnzeigen.Controls.Add(this.chkShowUnnamedBlocks);
      this.grpBlöckeAnzeigen.Location = new System.Drawing.Point((int)(319), (int)(13));
      this.grpBlöckeAnzeigen.Name = "grpBlöckeAnzeigen";
      this.grpBlöckeAnzeigen.Size = new System.Drawing.Size((int)(290), (int)(110));
      this.grpBlöckeAnzeigen.TabIndex = 0;
      this.grpBlöckeAnzeigen.TabStop = false;
      this.grpBlöckeAnzeigen.Text = "Blöcke Anzeigen und Aktualisieren";
      //
      // chkRefreshBlockrefs
      //
      this.chkRefreshBlockrefs.AutoSize = true;
      this.chkRefreshBlockrefs.Location = new System.Drawing.Point((int)(6), (int)(75));
      this.chkRefreshBlockrefs.Name = "chkRefreshBlockrefs";
      this.chkRefreshBlockrefs.Size = new System.Drawing.Size((int)(279), (int)(19));
      this.chkRefreshBlockrefs.TabIndex = 5;
      this.chkRefreshBlockrefs.Text = "Alle Blockreferenzen nach CLOSE Aktualisieren";
      this.chkRefreshBlockrefs.UseVisualStyleBackColor = true;
      //
      // chkShowElements
      //
      this.chkShowElements.AutoSize = true;
      this.chkShowElements.Location = new System.Drawing.Point((int)(6), (int)(50));
      this.chkShowElements.Name = "chkShowElements";
      this.chkShowElements.Size = new System.Drawing.Size((int)(232), (int)(19));
      this.chkShowElements.TabIndex = 4;
      this.chkShowElements.Text = "Elemente des Auswahlsatzes Anzeigen";
      this.chkShowElements.UseVisualStyleBackColor = true;
      //
      // chkShowUnnamedBlocks
      //
      this.chkShowUnnamedBlocks.AutoSize = true;
      this.chkShowUnnamedBlocks.Checked = true;
      this.chkShowUnnamedBlocks.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkShowUnnamedBlocks.Enabled = false;
      this.chkShowUnnamedBlocks.Location = new System.Drawing.Point((int)(6), (int)(25));
      this.chkShowUnnamedBlocks.Name = "chkShowUnnamedBlocks";
      this.chkShowUnnamedBlocks.Size = new System.Drawing.Size((int)(256), (int)(19));
      this.chkShowUnnamedBlocks.TabIndex = 4;
      this.chkShowUnnamedBlocks.Text = "Unbenenannte (anonyme) Blöcke Anzeigen";
      this.chkShowUnnamedBlocks.UseVisualStyleBackColor = true;
      //
      // grpEigenschaftenFont
      //
      this.grpEigenschaftenFont.Controls.Add(this.cmdTreeFont2);
      this.grpEigenschaftenFont.Controls.Add(this.lblListViewFont);
      this.grpEigenschaftenFont.Location = new System.Drawing.Point((int)(319), (int)(197));
      this.grpEigenschaftenFont.Name = "grpEigenschaftenFont";
      this.grpEigenschaftenFont.Size = new System.Drawing.Size((int)(290), (int)(50));
      this.grpEigenschaftenFont.TabIndex = 0;
      this.grpEigenschaftenFont.TabStop = false;
      this.grpEigenschaftenFont.Text = "Eigenschaften Font";
      //
      // cmdTreeFont2
      //
      this.cmdTreeFont2.Location = new System.Drawing.Point((int)(174), (int)(18));
      this.cmdTreeFont2.Name = "cmdTreeFont2";
      this.cmdTreeFont2.Size = new System.Drawing.Size((int)(110), (int)(23));
      this.cmdTreeFont2.TabIndex = 4;
      this.cmdTreeFont2.Text = "Font wählen...";
      this.cmdTreeFont2.UseVisualStyleBackColor = true;
      this.cmdTreeFont2.Click += new System.EventHandler(this.cmdTreeFont2_Click);
      //
      // lblListViewFont
      //
      this.lblListViewFont.AutoSize = true;
      this.lblListViewFont.Location = new System.Drawing.Point((int)(16), (int)(23));
      this.lblListViewFont.Name = "lblListViewFont";
      this.lblListViewFont.Size = new System.Drawing.Size((int)(31), (int)(15));
      this.lblListViewFont.TabIndex = 3;
      this.lblListViewFont.Text = "Font";
      //
      // grpDialogOptionen
      //
      this.grpDialogOptionen.Controls.Add(this.chkShowDialogModal);
      this.grpDialogOptionen.Controls.Add(this.chkSmallAfterOpen);
      this.grpDialogOptionen.Controls.Add(this.chkCloseAfterClose);
      this.grpDialogOptionen.Location = new System.Drawing.Point((int)(9), (int)(137));
      this.grpDialogOptionen.Name = "grpDialogOptionen";
      this.grpDialogOptionen.Size = new System.Drawing.Size((int)(290), (int)(110));
      this.grpDialogOptionen.TabIndex = 0;
      this.grpDialogOptionen.TabStop = false;
      this.grpDialogOptionen.Text = "Dialog Optionen";
      //
      // chkShowDialogModal
      //
      this.chkShowDialogModal.AutoSize = true;
      this.chkShowDialogModal.Checked = true;
      this.chkShowDialogModal.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkShowDialogModal.Enabled = false;
      this.chkShowDialogModal.Location = new System.Drawing.Point((int)(18), (int)(72));
      this.chkShowDialogModal.Name = "chkShowDialogModal";
      this.chkShowDialogModal.Size = new System.Drawing.Size((int)(204), (int)(19));
      this.chkShowDialogModal.TabIndex = 6;
      this.chkShowDialogModal.Text = "BE Dialog immer im Vordergrund";
      this.chkShowDialogModal.UseVisualStyleBackColor = true;
      //
      // chkSmallAfterOpen
      //
      this.chkSmallAfterOpen.AutoSize = true;
      this.chkSmallAfterOpen.Location = new System.Drawing.Point((int)(17), (int)(47));
      this.chkSmallAfterOpen.Name = "chkSmallAfterOpen";
      this.chkSmallAfterOpen.Size = new System.Drawing.Size((int)(253), (int)(19));
      this.chkSmallAfterOpen.TabIndex = 5;
      this.chkSmallAfterOpen.Text = "BE nach Öffnen eines Blockes Minimieren";
      this.chkSmallAfterOpen.UseVisualStyleBackColor = true;
      //
      // chkCloseAfterClose
      //
      this.chkCloseAfterClose.AutoSize = true;
      this.chkCloseAfterClose.Location = new System.Drawing.Point((int)(17), (int)(22));
      this.chkCloseAfterClose.Name = "chkCloseAfterClose";
      this.chkCloseAfterClose.Size = new System.Drawing.Size((int)(256), (int)(19));
      this.chkCloseAfterClose.TabIndex = 4;
      this.chkCloseAfterClose.Text = "BE nach Schliessen eines Blockes Beenden";
      this.chkCloseAfterClose.UseVisualStyleBackColor = true;
      //
      // grpStrukturOptionen
      //
      this.grpStrukturOptionen.Controls.Add(this.chkListSort);
      this.grpStrukturOptionen.Controls.Add(this.chkAllStructClick);
      this.grpStrukturOptionen.Controls.Add(this.chkZoom2Block);
      this.grpStrukturOptionen.Location = new System.Drawing.Point((int)(9), (int)(13));
      this.grpStrukturOptionen.Name = "grpStrukturOptionen";
      this.grpStrukturOptionen.Size = new System.Drawing.Size((int)(290), (int)(110));
      this.grpStrukturOptionen.TabIndex = 0;
      this.grpStrukturOptionen.TabStop = false;
      this.grpStrukturOptionen.Text = "Struktur Optionen und Zoomen";
      //
      // chkListSort
      //
      this.chkListSort.AutoSize = true;
      this.chkListSort.Location = new System.Drawing.Point((int)(19), (int)(75));
      this.chkListSort.Name = "chkListSort";
      this.chkListSort.Size = new System.Drawing.Size((int)(258), (int)(19));
      this.chkListSort.TabIndex = 3;
      this.chkListSort.Text = "Block-Struktur Liste alphabetisch Sortieren";
      this.chkListSort.UseVisualStyleBackColor = true;
      //
      // chkAllStructClick
      //
      this.chkAllStructClick.AutoSize = true;
      this.chkAllStructClick.Location = new System.Drawing.Point((int)(19), (int)(50));
      this.chkAllStructClick.Name = "chkAllStructClick";
      this.chkAllStructClick.Size = new System.Drawing.Size((int)(232), (int)(19));
      this.chkAllStructClick.TabIndex = 2;
      this.chkAllStructClick.Text = "Kpl. Struktur aufklappen beim Klicken";
      this.chkAllStructClick.UseVisualStyleBackColor = true;
      //
      // chkZoom2Block
      //
      this.chkZoom2Block.AutoSize = true;
      this.chkZoom2Block.Location = new System.Drawing.Point((int)(19), (int)(25));
      this.chkZoom2Block.Name = "chkZoom2Block";
      this.chkZoom2Block.Size = new System.Drawing.Size((int)(202), (int)(19));
      this.chkZoom2Block.TabIndex = 1;
      this.chkZoom2Block.Text = "Auf ausgewählten Block Zoomen";
      this.chkZoom2Block.UseVisualStyleBackColor = true;
      //
      // grpBlockStrukturFont
      //
      this.grpBlockStrukturFont.Controls.Add(this.cmdTreeFont1);
      this.grpBlockStrukturFont.Controls.Add(this.lblTreeViewFont);
      this.grpBlockStrukturFont.Location = new System.Drawing.Point((int)(319), (int)(139));
      this.grpBlockStrukturFont.Name = "grpBlockStrukturFont";
      this.grpBlockStrukturFont.Size = new System.Drawing.Size((int)(290), (int)(50));
      this.grpBlockStrukturFont.TabIndex = 0;
      this.grpBlockStrukturFont.TabStop = false;
      this.grpBlockStrukturFont.Text = "Block-Struktur Font";
      //
      // cmdTreeFont1
      //
      this.cmdTreeFont1.Location = new System.Drawing.Point((int)(174), (int)(19));
      this.cmdTreeFont1.Name = "cmdTreeFont1";
      this.cmdTreeFont1.Size = new System.Drawing.Size((int)(110), (int)(23));
      this.cmdTreeFont1.TabIndex = 2;
      this.cmdTreeFont1.Text = "Font wählen";
      this.cmdTreeFont1.UseVisualStyleBackColor = true;
      this.cmdTreeFont1.Click += new System.EventHandler(this.cmdTreeFont1_Click);
      //
      // lblTreeViewFont
      //
      this.lblTreeViewFont.AutoSize = true;
      this.lblTreeViewFont.Location = new System.Drawing.Point((int)(16), (int)(23));
      this.lblTreeViewFont.Name = "lblTreeViewFont";
      this.lblTreeViewFont.Size = new System.Drawing.Size((int)(31), (int)(15));
      this.lblTreeViewFont.TabIndex = 1;
      this.lblTreeViewFont.Text = "Font";
      //
      // tpInfo
      //
      this.tpInfo.Controls.Add(this.grpVersionInfo);
      this.tpInfo.Controls.Add(this.grpContact);
      this.tpInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
      this.tpInfo.Location = new System.Drawing.Point((int)(4), (int)(24));
      this.tpInfo.Name = "tpInfo";
      this.tpInfo.Padding = new System.Windows.Forms.Padding(3);
      this.tpInfo.Size = new System.Drawing.Size((int)(623), (int)(367));
      this.tpInfo.TabIndex = 1;
      this.tpInfo.Text = "INFO";
      this.tpInfo.UseVisualStyleBackColor = true;
      //
      // grpVersionInfo
      //
      this.grpVersionInfo.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
      this.grpVersionInfo.Controls.Add(this.picMouse);
      this.grpVersionInfo.Controls.Add(this.txtBuilt);
      this.grpVersionInfo.Controls.Add(this.txtLicenseKey);
      this.grpVersionInfo.Controls.Add(this.txtSerial);
      this.grpVersionInfo.Controls.Add(this.txtVersion);
      this.grpVersionInfo.Controls.Add(this.lblLicenseKey);
      this.grpVersionInfo.Controls.Add(this.lblSerial);
      this.grpVersionInfo.Controls.Add(this.lblBuilt);
      this.grpVersionInfo.Controls.Add(this.lblVersion);
      this.grpVersionInfo.Font = new System.Drawing.Font("Calibri", (float)(9.75F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
      this.grpVersionInfo.ForeColor = System.Drawing.Color.Blue;
      this.grpVersionInfo.Location = new System.Drawing.Point((int)(6), (int)(208));
      this.grpVersionInfo.Name = "grpVersionInfo";
      this.grpVersionInfo.Size = new System.Drawing.Size((int)(610), (int)(147));
      this.grpVersionInfo.TabIndex = 4;
      this.grpVersionInfo.TabStop = false;
      this.grpVersionInfo.Text = "CONTACT ONE Version and license";
      //
      // picMouse
      //
      this.picMouse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.picMouse.Location = new System.Drawing.Point((int)(441), (int)(36));
      this.picMouse.Name = "picMouse";
      this.picMouse.Size = new System.Drawing.Size((int)(158), (int)(82));
      this.picMouse.TabIndex = 12;
      this.picMouse.TabStop = false;
      //
      // txtBuilt
      //
      this.txtBuilt.Location = new System.Drawing.Point((int)(253), (int)(37));
      this.txtBuilt.Name = "txtBuilt";
      this.txtBuilt.ReadOnly = true;
      this.txtBuilt.Size = new System.Drawing.Size((int)(182), (int)(23));
      this.txtBuilt.TabIndex = 10;
      //
      // txtLicenseKey
      //
      this.txtLicenseKey.Location = new System.Drawing.Point((int)(108), (int)(95));
      this.txtLicenseKey.Name = "txtLicenseKey";
      this.txtLicenseKey.ReadOnly = true;
      this.txtLicenseKey.Size = new System.Drawing.Size((int)(327), (int)(23));
      this.txtLicenseKey.TabIndex = 8;
      //
      // txtSerial
      //
      this.txtSerial.Location = new System.Drawing.Point((int)(108), (int)(66));
      this.txtSerial.Name = "txtSerial";
      this.txtSerial.ReadOnly = true;
      this.txtSerial.Size = new System.Drawing.Size((int)(327), (int)(23));
      this.txtSerial.TabIndex = 7;
      //
      // txtVersion
      //
      this.txtVersion.Location = new System.Drawing.Point((int)(108), (int)(38));
      this.txtVersion.Name = "txtVersion";
      this.txtVersion.ReadOnly = true;
      this.txtVersion.Size = new System.Drawing.Size((int)(84), (int)(23));
      this.txtVersion.TabIndex = 6;
      //
      // lblLicenseKey
      //
      this.lblLicenseKey.Font = new System.Drawing.Font("Calibri", (float)(9.75F), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
      this.lblLicenseKey.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblLicenseKey.Location = new System.Drawing.Point((int)(6), (int)(101));
      this.lblLicenseKey.Name = "lblLicenseKey";
      this.lblLicenseKey.Size = new System.Drawing.Size((int)(96), (int)(18));
      this.lblLicenseKey.TabIndex = 3;
      this.lblLicenseKey.Text = "License-Key:";
      this.lblLicenseKey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      //
      // lblSerial
      //
      this.lblSerial.Font = new System.Drawing.Font("Calibri", (float)(9.75F), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
      this.lblSerial.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblSerial.Location = new System.Drawing.Point((int)(6), (int)(71));
      this.lblSerial.Name = "lblSerial";
      this.lblSerial.Size = new System.Drawing.Size((int)(96), (int)(18));
      this.lblSerial.TabIndex = 2;
      this.lblSerial.Text = "Serial-Nr:";
      this.lblSerial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      //
      // lblBuilt
      //
      this.lblBuilt.Font = new System.Drawing.Font("Calibri", (float)(9.75F), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
      this.lblBuilt.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblBuilt.Location = new System.Drawing.Point((int)(198), (int)(41));
      this.lblBuilt.Name = "lblBuilt";
      this.lblBuilt.Size = new System.Drawing.Size((int)(49), (int)(18));
      this.lblBuilt.TabIndex = 1;
      this.lblBuilt.Text = "Built:";
      this.lblBuilt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      //
      // lblVersion
      //
      this.lblVersion.Font = new System.Drawing.Font("Calibri", (float)(9.75F), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
      this.lblVersion.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblVersion.Location = new System.Drawing.Point((int)(6), (int)(36));
      this.lblVersion.Name = "lblVersion";
      this.lblVersion.Size = new System.Drawing.Size((int)(96), (int)(23));
      this.lblVersion.TabIndex = 0;
      this.lblVersion.Text = "Version:";
      this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      //
      // grpContact
      //
      this.grpContact.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
      this.grpContact.Controls.Add(this.cmdEmail);
      this.grpContact.Controls.Add(this.cmdWeb);
      this.grpContact.Controls.Add(this.cmdOnlineUpdate);
      this.grpContact.Controls.Add(this.cmdDocumentation);
      this.grpContact.Controls.Add(this.lblFax);
      this.grpContact.Controls.Add(this.lblTele);
      this.grpContact.Controls.Add(this.lblAddresse2);
      this.grpContact.Controls.Add(this.lblAddresse1);
      this.grpContact.Controls.Add(this.lblSCA);
      this.grpContact.Font = new System.Drawing.Font("Calibri", (float)(9.75F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
      this.grpContact.ForeColor = System.Drawing.Color.DarkBlue;
      this.grpContact.Location = new System.Drawing.Point((int)(6), (int)(10));
      this.grpContact.Name = "grpContact";
      this.grpContact.Size = new System.Drawing.Size((int)(610), (int)(179));
      this.grpContact.TabIndex = 3;
      this.grpContact.TabStop = false;
      this.grpContact.Text = "Bei Fragen, Problemen und Anregungen";
      //
      // cmdEmail
      //
      this.cmdEmail.ForeColor = System.Drawing.SystemColors.ControlText;
      this.cmdEmail.Location = new System.Drawing.Point((int)(347), (int)(63));
      this.cmdEmail.Name = "cmdEmail";
      this.cmdEmail.Size = new System.Drawing.Size((int)(252), (int)(27));
      this.cmdEmail.TabIndex = 12;
      this.cmdEmail.Text = "E:   support@vendor.example";
      this.cmdEmail.UseVisualStyleBackColor = true;
      this.cmdEmail.Click += new System.EventHandler(this.cmdEmail_Click);
      //
      // cmdWeb
      //
      this.cmdWeb.ForeColor = System.Drawing.SystemColors.ControlText;
      this.cmdWeb.Location = new System.Drawing.Point((int)(347), (int)(30));
      this.cmdWeb.Name = "cmdWeb";
      this.cmdWeb.Size = new System.Drawing.Size((int)(252), (int)(27));
      this.cmdWeb.TabIndex = 11;
      this.cmdWeb.Text = "I:   www.vendor.example";
      this.cmdWeb.UseVisualStyleBackColor = true;
      this.cmdWeb.Click += new System.EventHandler(this.cmdWeb_Click);
      //
      // cmdOnlineUpdate
      //
      this.cmdOnlineUpdate.Enabled = false;
      this.cmdOnlineUpdate.ForeColor = System.Drawing.SystemColors.ControlText;
      this.cmdOnlineUpdate.Location = new System.Drawing.Point((int)(347), (int)(129));
      this.cmdOnlineUpdate.Name = "cmdOnlineUpdate";
      this.cmdOnlineUpdate.Size = new System.Drawing.Size((int)(252), (int)(27));
      this.cmdOnlineUpdate.TabIndex = 8;
      this.cmdOnlineUpdate.Text = "BE Update (Online)";
      this.cmdOnlineUpdate.UseVisualStyleBackColor = true;
      this.cmdOnlineUpdate.Click += new System.EventHandler(this.cmdOnlineUpdate_Click);
      //
      // cmdDocumentation
      //
      this.cmdDocumentation.ForeColor = System.Drawing.Color.DarkRed;
      this.cmdDocumentation.Location = new System.Drawing.Point((int)(347), (int)(96));
      this.cmdDocumentation.Name = "cmdDocumentation";
      this.cmdDocumentation.Size = new System.Drawing.Size((int)(252), (int)(27));
      this.cmdDocumentation.TabIndex = 7;
      this.cmdDocumentation.Text = "BE-Documentation (online)";
      this.cmdDocumentation.UseVisualStyleBackColor = true;
      this.cmdDocumentation.Click += new System.EventHandler(this.cmdDocumentation_Click);
      //
      // lblFax
      //
      this.lblFax.AutoSize = true;
      this.lblFax.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblFax.Location = new System.Drawing.Point((int)(23), (int)(141));
      this.lblFax.Name = "lblFax";
      this.lblFax.Size = new System.Drawing.Size((int)(147), (int)(15));
      this.lblFax.TabIndex = 6;
      this.lblFax.Text = "F    +00.(0)0000.000-0001";
      //
      // lblTele
      //
      this.lblTele.AutoSize = true;
      this.lblTele.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblTele.Location = new System.Drawing.Point((int)(23), (int)(121));
      this.lblTele.Name = "lblTele";
      this.lblTele.Size = new System.Drawing.Size((int)(147), (int)(15));
      this.lblTele.TabIndex = 5;
      this.lblTele.Text = "T    +00.(0)0000.000-0000";
      //
      // lblAddresse2
      //
      this.lblAddresse2.AutoSize = true;
      this.lblAddresse2.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblAddresse2.Location = new System.Drawing.Point((int)(23), (int)(83));
      this.lblAddresse2.Name = "lblAddresse2";
      this.lblAddresse2.Size = new System.Drawing.Size((int)(181), (int)(15));
      this.lblAddresse2.TabIndex = 4;
      this.lblAddresse2.Text = "A-0000 Musterstadt, Musterweg 1";
      //
      // lblAddresse1
      //
      this.lblAddresse1.AutoSize = true;
      this.lblAddresse1.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblAddresse1.Location = new System.Drawing.Point((int)(23), (int)(63));
      this.lblAddresse1.Name = "lblAddresse1";
      this.lblAddresse1.Size = new System.Drawing.Size((int)(156), (int)(15));
      this.lblAddresse1.TabIndex = 3;
      this.lblAddresse1.Text = "Example Company";
      //
      // lblSCA
      //
      this.lblSCA.AutoSize = true;
      this.lblSCA.Font = new System.Drawing.Font("Arial", (float)(9.75F), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
      this.lblSCA.ForeColor = System.Drawing.Color.DarkRed;
      this.lblSCA.Location = new System.Drawing.Point((int)(23), (int)(35));
      this.lblSCA.Name = "lblSCA";
      this.lblSCA.Size = new System.Drawing.Size((int)(181), (int)(16));
      this.lblSCA.TabIndex = 0;
      this.lblSCA.Text = "MAX MUSTERMANN";
      //
      // tpGeneral
      //
      this.tpGeneral.BackColor = System.Drawing.Color.Transparent;
      this.tpGeneral.Controls.Add(this.cmdTranscriptFile);
      this.tpGeneral.Controls.Add(this.cmdPosNrBlock);
      this.tpGeneral.Controls.Add(this.cmdDwgDir);
      this.tpGeneral.Controls.Add(this.cmdSysIni);
      this.tpGeneral.Controls.Add(this.lblTranscriptFile);
      this.tpGeneral.Controls.Add(this.lblPosNrBlock);
      this.tpGeneral.Controls.Add(this.lblDwgDir);
      this.tpGeneral.Controls.Add(this.lblSysIni);
      this.tpGeneral.Controls.Add(this.chkFlaechenfuellungen);
      this.tpGeneral.Controls.Add(this.chkOrthoOff);
      this.tpGeneral.Controls.Add(this.chkZoomProdukt);
      this.tpGeneral.Controls.Add(this.txtInkrementLP);
      this.tpGeneral.Controls.Add(this.txtGlobalSkalierung);
      this.tpGeneral.Controls.Add(this.lblInkrementLP);
      this.tpGeneral.Controls.Add(this.lblGlobalSkalierung);
      this.tpGeneral.Controls.Add(this.lblDialogSprache);
      this.tpGeneral.Controls.Add(this.lblStartModus);
      this.tpGeneral.Controls.Add(this.cmbSprache);
      this.tpGeneral.Controls.Add(this.cmbStartMode);
      this.tpGeneral.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
      this.tpGeneral.Location = new System.Drawing.Point((int)(4), (int)(4));
      this.tpGeneral.Name = "tpGeneral";
      this.tpGeneral.Padding = new System.Windows.Forms.Padding(3);
      this.tpGeneral.Size = new System.Drawing.Size((int)(462), (int)(340));
      this.tpGeneral.TabIndex = 0;
      this.tpGeneral.Text = "General";
      //
      // cmdTranscriptFile
      //
      this.cmdTranscriptFile.Location = new System.Drawing.Point((int)(0), (int)(0));
      this.cmdTranscriptFile.Name = "cmdTranscriptFile";
      this.cmdTranscriptFile.Size = new System.Drawing.Size((int)(75), (int)(23));
      this.cmdTranscriptFile.TabIndex = 0;
      //
      // cmdPosNrBlock
      //
      this.cmdPosNrBlock.Location = new System.Drawing.Point((int)(0), (int)(0));
      this.cmdPosNrBlock.Name = "cmdPosNrBlock";
      this.cmdPosNrBlock.Size = new System.Drawing.Size((int)(75), (int)(23));
      this.cmdPosNrBlock.TabIndex = 1;
      //
      // cmdDwgDir
      //
      this.cmdDwgDir.Location = new System.Drawing.Point((int)(0), (int)(0));
      this.cmdDwgDir.Name = "cmdDwgDir";
      this.cmdDwgDir.Size = new System.Drawing.Size((int)(75), (int)(23));
      this.cmdDwgDir.TabIndex = 2;
      //
      // cmdSysIni
      //
      this.cmdSysIni.Location = new System.Drawing.Point((int)(0), (int)(0));
      this.cmdSysIni.Name = "cmdSysIni";
      this.cmdSysIni.Size = new System.Drawing.Size((int)(75), (int)(23));
      this.cmdSysIni.TabIndex = 3;
      //
      // lblTranscriptFile
      //
      this.lblTranscriptFile.AutoSize = true;
      this.lblTranscriptFile.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
      this.lblTranscriptFile.ForeColor = System.Drawing.Color.DarkRed;
      this.lblTranscriptFile.Location = new System.Drawing.Point((int)(21), (int)(308));
      this.lblTranscriptFile.Name = "lblTranscriptFile";
      this.lblTranscriptFile.Size = new System.Drawing.Size((int)(88), (int)(13));
      this.lblTranscriptFile.TabIndex = 14;
      this.lblTranscriptFile.Text = "Transcript File";
      //
      // lblPosNrBlock
      //
      this.lblPosNrBlock.AutoSize = true;
      this.lblPosNrBlock.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
      this.lblPosNrBlock.ForeColor = System.Drawing.Color.DarkRed;
      this.lblPosNrBlock.Location = new System.Drawing.Point((int)(21), (int)(284));
      this.lblPosNrBlock.Name = "lblPosNrBlock";
      this.lblPosNrBlock.Size = new System.Drawing.Size((int)(53), (int)(13));
      this.lblPosNrBlock.TabIndex = 13;
      this.lblPosNrBlock.Text = "POS-Nr.";
      //
      // lblDwgDir
      //
      this.lblDwgDir.AutoSize = true;
      this.lblDwgDir.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
      this.lblDwgDir.ForeColor = System.Drawing.Color.DarkRed;
      this.lblDwgDir.Location = new System.Drawing.Point((int)(21), (int)(260));
      this.lblDwgDir.Name = "lblDwgDir";
      this.lblDwgDir.Size = new System.Drawing.Size((int)(57), (int)(13));
      this.lblDwgDir.TabIndex = 12;
      this.lblDwgDir.Text = "DWG Dir";
      //
      // lblSysIni
      //
      this.lblSysIni.AutoSize = true;
      this.lblSysIni.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
      this.lblSysIni.ForeColor = System.Drawing.Color.DarkRed;
      this.lblSysIni.Location = new System.Drawing.Point((int)(21), (int)(236));
      this.lblSysIni.Name = "lblSysIni";
      this.lblSysIni.Size = new System.Drawing.Size((int)(82), (int)(13));
      this.lblSysIni.TabIndex = 11;
      this.lblSysIni.Text = "SYS.INI Path";
      //
      // chkFlaechenfuellungen
      //
      this.chkFlaechenfuellungen.Location = new System.Drawing.Point((int)(0), (int)(0));
      this.chkFlaechenfuellungen.Name = "chkFlaechenfuellungen";
      this.chkFlaechenfuellungen.Size = new System.Drawing.Size((int)(104), (int)(24));
      this.chkFlaechenfuellungen.TabIndex = 15;
      //
      // chkOrthoOff
      //
      this.chkOrthoOff.Location = new System.Drawing.Point((int)(0), (int)(0));
      this.chkOrthoOff.Name = "chkOrthoOff";
      this.chkOrthoOff.Size = new System.Drawing.Size((int)(104), (int)(24));
      this.chkOrthoOff.TabIndex = 16;
      //
      // chkZoomProdukt
      //
      this.chkZoomProdukt.AutoSize = true;
      this.chkZoomProdukt.Location = new System.Drawing.Point((int)(24), (int)(145));
      this.chkZoomProdukt.Name = "chkZoomProdukt";
      this.chkZoomProdukt.Size = new System.Drawing.Size((int)(267), (int)(17));
      this.chkZoomProdukt.TabIndex = 8;
      this.chkZoomProdukt.Text = "ZOOMEN auf ausgewählte LP, bzw. SELRADEX-Produkt";
      this.chkZoomProdukt.UseVisualStyleBackColor = true;
      //
      // txtInkrementLP
      //
      this.txtInkrementLP.Location = new System.Drawing.Point((int)(336), (int)(110));
      this.txtInkrementLP.Name = "txtInkrementLP";
      this.txtInkrementLP.Size = new System.Drawing.Size((int)(100), (int)(20));
      this.txtInkrementLP.TabIndex = 7;
      //
      // txtGlobalSkalierung
      //
      this.txtGlobalSkalierung.Location = new System.Drawing.Point((int)(336), (int)(84));
      this.txtGlobalSkalierung.Name = "txtGlobalSkalierung";
      this.txtGlobalSkalierung.Size = new System.Drawing.Size((int)(100), (int)(20));
      this.txtGlobalSkalierung.TabIndex = 6;
      //
      // lblInkrementLP
      //
      this.lblInkrementLP.AutoSize = true;
      this.lblInkrementLP.Location = new System.Drawing.Point((int)(21), (int)(113));
      this.lblInkrementLP.Name = "lblInkrementLP";
      this.lblInkrementLP.Size = new System.Drawing.Size((int)(120), (int)(13));
      this.lblInkrementLP.TabIndex = 5;
      this.lblInkrementLP.Text = "Inkrement bei neuer LP:";
      //
      // lblGlobalSkalierung
      //
      this.lblGlobalSkalierung.AutoSize = true;
      this.lblGlobalSkalierung.Location = new System.Drawing.Point((int)(21), (int)(87));
      this.lblGlobalSkalierung.Name = "lblGlobalSkalierung";
      this.lblGlobalSkalierung.Size = new System.Drawing.Size((int)(140), (int)(13));
      this.lblGlobalSkalierung.TabIndex = 4;
      this.lblGlobalSkalierung.Text = "Globaler Skalierungs-Faktor:";
      //
      // lblDialogSprache
      //
      this.lblDialogSprache.AutoSize = true;
      this.lblDialogSprache.ForeColor = System.Drawing.Color.Blue;
      this.lblDialogSprache.Location = new System.Drawing.Point((int)(21), (int)(50));
      this.lblDialogSprache.Name = "lblDialogSprache";
      this.lblDialogSprache.Size = new System.Drawing.Size((int)(83), (int)(13));
      this.lblDialogSprache.TabIndex = 3;
      this.lblDialogSprache.Text = "Dialog-Sprache:";
      //
      // lblStartModus
      //
      this.lblStartModus.AutoSize = true;
      this.lblStartModus.ForeColor = System.Drawing.Color.Blue;
      this.lblStartModus.Location = new System.Drawing.Point((int)(21), (int)(20));
      this.lblStartModus.Name = "lblStartModus";
      this.lblStartModus.Size = new System.Drawing.Size((int)(81), (int)(13));
      this.lblStartModus.TabIndex = 2;
      this.lblStartModus.Text = "START-Modus:";
      //
      // cmbSprache
      //
      this.cmbSprache.Location = new System.Drawing.Point((int)(0), (int)(0));
      this.cmbSprache.Name = "cmbSprache";
      this.cmbSprache.Size = new System.Drawing.Size((int)(121), (int)(21));
      this.cmbSprache.TabIndex = 17;
      //
      // cmbStartMode
      //
      this.cmbStartMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbStartMode.FormattingEnabled = true;
      this.cmbStartMode.Location = new System.Drawing.Point((int)(227), (int)(17));
      this.cmbStartMode.Name = "cmbStartMode";
      this.cmbStartMode.Size = new System.Drawing.Size((int)(209), (int)(21));
      this.cmbStartMode.TabIndex = 0;
      //
      // tpInterface
      //
      this.tpInterface.BackColor = System.Drawing.Color.Transparent;
      this.tpInterface.Controls.Add(this.lblDlgFonts);
      this.tpInterface.Controls.Add(this.chkNextLp);
      this.tpInterface.Controls.Add(this.cmdResetMain);
      this.tpInterface.Controls.Add(this.cmdInfoList);
      this.tpInterface.Controls.Add(this.cmdLpTplList);
      this.tpInterface.Controls.Add(this.cmdCadAttrib);
      this.tpInterface.Controls.Add(this.lblInfoList);
      this.tpInterface.Controls.Add(this.lblLpTplList);
      this.tpInterface.Controls.Add(this.lblCadAttrib);
      this.tpInterface.Controls.Add(this.chkLpListGrid);
      this.tpInterface.Controls.Add(this.chkDisplaySecurity);
      this.tpInterface.Controls.Add(this.chkInputDlgOnNewLP);
      this.tpInterface.Controls.Add(this.lblResetMainForm);
      this.tpInterface.Controls.Add(this.lbxLpColumns);
      this.tpInterface.Controls.Add(this.lblLpColumns);
      this.tpInterface.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
      this.tpInterface.Location = new System.Drawing.Point((int)(4), (int)(4));
      this.tpInterface.Name = "tpInterface";
      this.tpInterface.Padding = new System.Windows.Forms.Padding(3);
      this.tpInterface.Size = new System.Drawing.Size((int)(462), (int)(340));
      this.tpInterface.TabIndex = 1;
      this.tpInterface.Text = "Interface";
      //
      // lblDlgFonts
      //
      this.lblDlgFonts.AutoSize = true;
      this.lblDlgFonts.ForeColor = System.Drawing.Color.Blue;
      this.lblDlgFonts.Location = new System.Drawing.Point((int)(6), (int)(231));
      this.lblDlgFonts.Name = "lblDlgFonts";
      this.lblDlgFonts.Size = new System.Drawing.Size((int)(110), (int)(13));
      this.lblDlgFonts.TabIndex = 31;
      this.lblDlgFonts.Text = "Schriftarten im Dialog:";
      //
      // chkNextLp
      //
      this.chkNextLp.AutoSize = true;
      this.chkNextLp.Location = new System.Drawing.Point((int)(9), (int)(193));
      this.chkNextLp.Name = "chkNextLp";
      this.chkNextLp.Size = new System.Drawing.Size((int)(304), (int)(17));
      this.chkNextLp.TabIndex = 30;
      this.chkNextLp.Text = "Nächste LP in der Liste auswählen bei Attribut Änderungen";
      this.chkNextLp.UseVisualStyleBackColor = true;
      //
      // cmdResetMain
      //
      this.cmdResetMain.Location = new System.Drawing.Point((int)(0), (int)(0));
      this.cmdResetMain.Name = "cmdResetMain";
      this.cmdResetMain.Size = new System.Drawing.Size((int)(75), (int)(23));
      this.cmdResetMain.TabIndex = 32;
      //
      // cmdInfoList
      //
      this.cmdInfoList.Location = new System.Drawing.Point((int)(0), (int)(0));
      this.cmdInfoList.Name = "cmdInfoList";
      this.cmdInfoList.Size = new System.Drawing.Size((int)(75), (int)(23));
      this.cmdInfoList.TabIndex = 33;
      //
      // cmdLpTplList
      //
      this.cmdLpTplList.Location = new System.Drawing.Point((int)(0), (int)(0));
      this.cmdLpTplList.Name = "cmdLpTplList";
      this.cmdLpTplList.Size = new System.Drawing.Size((int)(75), (int)(23));
      this.cmdLpTplList.TabIndex = 34;
      //
      // cmdCadAttrib
      //
      this.cmdCadAttrib.Location = new System.Drawing.Point((int)(0), (int)(0));
      this.cmdCadAttrib.Name = "cmdCadAttrib";
      this.cmdCadAttrib.Size = new System.Drawing.Size((int)(75), (int)(23));
      this.cmdCadAttrib.TabIndex = 35;
      //
      // lblInfoList
      //
      this.lblInfoList.AutoSize = true;
      this.lblInfoList.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
      this.lblInfoList.ForeColor = System.Drawing.Color.DarkRed;
      this.lblInfoList.Location = new System.Drawing.Point((int)(6), (int)(312));
      this.lblInfoList.Name = "lblInfoList";
      this.lblInfoList.Size = new System.Drawing.Size((int)(59), (int)(13));
      this.lblInfoList.TabIndex = 24;
      this.lblInfoList.Text = "Info-Lists";
      //
      // lblLpTplList
      //
      this.lblLpTplList.AutoSize = true;
      this.lblLpTplList.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
      this.lblLpTplList.ForeColor = System.Drawing.Color.DarkRed;
      this.lblLpTplList.Location = new System.Drawing.Point((int)(6), (int)(288));
      this.lblLpTplList.Name = "lblLpTplList";
      this.lblLpTplList.Size = new System.Drawing.Size((int)(81), (int)(13));
      this.lblLpTplList.TabIndex = 23;
      this.lblLpTplList.Text = "LP/TPL-Lists";
      //
      // lblCadAttrib
      //
      this.lblCadAttrib.AutoSize = true;
      this.lblCadAttrib.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
      this.lblCadAttrib.ForeColor = System.Drawing.Color.DarkRed;
      this.lblCadAttrib.Location = new System.Drawing.Point((int)(6), (int)(264));
      this.lblCadAttrib.Name = "lblCadAttrib";
      this.lblCadAttrib.Size = new System.Drawing.Size((int)(84), (int)(13));
      this.lblCadAttrib.TabIndex = 22;
      this.lblCadAttrib.Text = "CAD-Attribute";
      //
      // chkLpListGrid
      //
      this.chkLpListGrid.Location = new System.Drawing.Point((int)(0), (int)(0));
      this.chkLpListGrid.Name = "chkLpListGrid";
      this.chkLpListGrid.Size = new System.Drawing.Size((int)(104), (int)(24));
      this.chkLpListGrid.TabIndex = 36;
      //
      // chkDisplaySecurity
      //
      this.chkDisplaySecurity.Location = new System.Drawing.Point((int)(0), (int)(0));
      this.chkDisplaySecurity.Name = "chkDisplaySecurity";
      this.chkDisplaySecurity.Size = new System.Drawing.Size((int)(104), (int)(24));
      this.chkDisplaySecurity.TabIndex = 37;
      //
      // chkInputDlgOnNewLP
      //
      this.chkInputDlgOnNewLP.Location = new System.Drawing.Point((int)(0), (int)(0));
      this.chkInputDlgOnNewLP.Name = "chkInputDlgOnNewLP";
      this.chkInputDlgOnNewLP.Size = new System.Drawing.Size((int)(104), (int)(24));
      this.chkInputDlgOnNewLP.TabIndex = 38;
      //
      // lblResetMainForm
      //
      this.lblResetMainForm.AutoSize = true;
      this.lblResetMainForm.ForeColor = System.Drawing.Color.Blue;
      this.lblResetMainForm.Location = new System.Drawing.Point((int)(6), (int)(92));
      this.lblResetMainForm.Name = "lblResetMainForm";
      this.lblResetMainForm.Size = new System.Drawing.Size((int)(194), (int)(13));
      this.lblResetMainForm.TabIndex = 2;
      this.lblResetMainForm.Text = "Reset Mainform Position and Dimension";
      //
      // lbxLpColumns
      //
      this.lbxLpColumns.Location = new System.Drawing.Point((int)(0), (int)(0));
      this.lbxLpColumns.Name = "lbxLpColumns";
      this.lbxLpColumns.Size = new System.Drawing.Size((int)(120), (int)(94));
      this.lbxLpColumns.TabIndex = 39;
      //
      // lblLpColumns
      //
      this.lblLpColumns.ForeColor = System.Drawing.Color.Blue;
      this.lblLpColumns.Location = new System.Drawing.Point((int)(6), (int)(6));
      this.lblLpColumns.Name = "lblLpColumns";
      this.lblLpColumns.Size = new System.Drawing.Size((int)(78), (int)(74));
      this.lblLpColumns.TabIndex = 0;
      this.lblLpColumns.Text = "Angezeigte Spalten in der LP-Liste:";
      this.lblLpColumns.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      //
      // tpUNT
      //
      this.tpUNT.BackColor = System.Drawing.Color.Transparent;
      this.tpUNT.Controls.Add(this.chkInputDlgOnNewUnt);
      this.tpUNT.Controls.Add(this.chkSumStlOnExport);
      this.tpUNT.Controls.Add(this.chkBlockUntStl);
      this.tpUNT.Controls.Add(this.chkZoomUntStl);
      this.tpUNT.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
      this.tpUNT.Location = new System.Drawing.Point((int)(4), (int)(4));
      this.tpUNT.Name = "tpUNT";
      this.tpUNT.Size = new System.Drawing.Size((int)(462), (int)(340));
      this.tpUNT.TabIndex = 2;
      this.tpUNT.Text = "UNT";
      //
      // chkInputDlgOnNewUnt
      //
      this.chkInputDlgOnNewUnt.AutoSize = true;
      this.chkInputDlgOnNewUnt.Location = new System.Drawing.Point((int)(17), (int)(85));
      this.chkInputDlgOnNewUnt.Name = "chkInputDlgOnNewUnt";
      this.chkInputDlgOnNewUnt.Size = new System.Drawing.Size((int)(264), (int)(17));
      this.chkInputDlgOnNewUnt.TabIndex = 34;
      this.chkInputDlgOnNewUnt.Text = "EINGABE-DIALOG bei neuer UNT-Nr. ANZEIGEN";
      this.chkInputDlgOnNewUnt.UseVisualStyleBackColor = true;
      //
      // chkSumStlOnExport
      //
      this.chkSumStlOnExport.AutoSize = true;
      this.chkSumStlOnExport.Location = new System.Drawing.Point((int)(17), (int)(62));
      this.chkSumStlOnExport.Name = "chkSumStlOnExport";
      this.chkSumStlOnExport.Size = new System.Drawing.Size((int)(337), (int)(17));
      this.chkSumStlOnExport.TabIndex = 33;
      this.chkSumStlOnExport.Text = "Summen-STL beim Datei-Export erzeugen (wie UNT-Liste im CAD)";
      this.chkSumStlOnExport.UseVisualStyleBackColor = true;
      //
      // chkBlockUntStl
      //
      this.chkBlockUntStl.AutoSize = true;
      this.chkBlockUntStl.Location = new System.Drawing.Point((int)(17), (int)(39));
      this.chkBlockUntStl.Name = "chkBlockUntStl";
      this.chkBlockUntStl.Size = new System.Drawing.Size((int)(297), (int)(17));
      this.chkBlockUntStl.TabIndex = 32;
      this.chkBlockUntStl.Text = "BLOCK aus eingefügter Unterstützungs-STL ERZEUGEN";
      this.chkBlockUntStl.UseVisualStyleBackColor = true;
      //
      // chkZoomUntStl
      //
      this.chkZoomUntStl.AutoSize = true;
      this.chkZoomUntStl.Location = new System.Drawing.Point((int)(17), (int)(16));
      this.chkZoomUntStl.Name = "chkZoomUntStl";
      this.chkZoomUntStl.Size = new System.Drawing.Size((int)(241), (int)(17));
      this.chkZoomUntStl.TabIndex = 31;
      this.chkZoomUntStl.Text = "ZOOMEN auf eingefügte Unterstützungs-STL";
      this.chkZoomUntStl.UseVisualStyleBackColor = true;
      //
      // tpBudNav
      //
      this.tpBudNav.BackColor = System.Drawing.Color.Transparent;
      this.tpBudNav.Controls.Add(this.chkBudgetSmFilter);
      this.tpBudNav.Controls.Add(this.grpBudgetNavisionDat);
      this.tpBudNav.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
      this.tpBudNav.Location = new System.Drawing.Point((int)(4), (int)(4));
      this.tpBudNav.Name = "tpBudNav";
      this.tpBudNav.Size = new System.Drawing.Size((int)(462), (int)(340));
      this.tpBudNav.TabIndex = 3;
      this.tpBudNav.Text = "Bud/Nav";
      //
      // chkBudgetSmFilter
      //
      this.chkBudgetSmFilter.Location = new System.Drawing.Point((int)(0), (int)(0));
      this.chkBudgetSmFilter.Name = "chkBudgetSmFilter";
      this.chkBudgetSmFilter.Size = new System.Drawing.Size((int)(104), (int)(24));
      this.chkBudgetSmFilter.TabIndex = 0;
      //
      // grpBudgetNavisionDat
      //
      this.grpBudgetNavisionDat.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
      this.grpBudgetNavisionDat.Controls.Add(this.radTest);
      this.grpBudgetNavisionDat.Controls.Add(this.radProductive);
      this.grpBudgetNavisionDat.Font = new System.Drawing.Font("Arial", (float)(9.75F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
      this.grpBudgetNavisionDat.ForeColor = System.Drawing.Color.Blue;
      this.grpBudgetNavisionDat.Location = new System.Drawing.Point((int)(3), (int)(3));
      this.grpBudgetNavisionDat.Name = "grpBudgetNavisionDat";
      this.grpBudgetNavisionDat.Size = new System.Drawing.Size((int)(456), (int)(84));
      this.grpBudgetNavisionDat.TabIndex = 2;
      this.grpBudgetNavisionDat.TabStop = false;
      this.grpBudgetNavisionDat.Text = "Budget / Navision data";
      //
      // radTest
      //
      this.radTest.Location = new System.Drawing.Point((int)(0), (int)(0));
      this.radTest.Name = "radTest";
      this.radTest.Size = new System.Drawing.Size((int)(104), (int)(24));
      this.radTest.TabIndex = 0;
      //
      // radProductive
      //
      this.radProductive.Location = new System.Drawing.Point((int)(0), (int)(0));
      this.radProductive.Name = "radProductive";
      this.radProductive.Size = new System.Drawing.Size((int)(104), (int)(24));
      this.radProductive.TabIndex = 1;
      //
      // tpXref
      //
      this.tpXref.BackColor = System.Drawing.Color.Transparent;
      this.tpXref.Controls.Add(this.lblXrefErklaerung);
      this.tpXref.Controls.Add(this.lblTargetFile);
      this.tpXref.Controls.Add(this.cmbTargetFileName);
      this.tpXref.Controls.Add(this.chkUseXREF);
      this.tpXref.Controls.Add(this.cmdExportDir);
      this.tpXref.Controls.Add(this.lblExportDir);
      this.tpXref.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
      this.tpXref.Location = new System.Drawing.Point((int)(4), (int)(4));
      this.tpXref.Name = "tpXref";
      this.tpXref.Size = new System.Drawing.Size((int)(462), (int)(340));
      this.tpXref.TabIndex = 4;
      this.tpXref.Text = "XREF";
      //
      // lblXrefErklaerung
      //
      this.lblXrefErklaerung.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(9F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
      this.lblXrefErklaerung.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
      this.lblXrefErklaerung.Location = new System.Drawing.Point((int)(18), (int)(128));
      this.lblXrefErklaerung.Name = "lblXrefErklaerung";
      this.lblXrefErklaerung.Size = new System.Drawing.Size((int)(428), (int)(200));
      this.lblXrefErklaerung.TabIndex = 38;
      this.lblXrefErklaerung.Text = "[xref text]\r\n";
      //
      // lblTargetFile
      //
      this.lblTargetFile.AutoSize = true;
      this.lblTargetFile.ForeColor = System.Drawing.Color.Blue;
      this.lblTargetFile.Location = new System.Drawing.Point((int)(9), (int)(92));
      this.lblTargetFile.Name = "lblTargetFile";
      this.lblTargetFile.Size = new System.Drawing.Size((int)(81), (int)(13));
      this.lblTargetFile.TabIndex = 37;
      this.lblTargetFile.Text = "Zieldatei-Name:";
      //
      // cmbTargetFileName
      //
      this.cmbTargetFileName.Location = new System.Drawing.Point((int)(0), (int)(0));
      this.cmbTargetFileName.Name = "cmbTargetFileName";
      this.cmbTargetFileName.Size = new System.Drawing.Size((int)(121), (int)(21));
      this.cmbTargetFileName.TabIndex = 39;
      //
      // chkUseXREF
      //
      this.chkUseXREF.Location = new System.Drawing.Point((int)(0), (int)(0));
      this.chkUseXREF.Name = "chkUseXREF";
      this.chkUseXREF.Size = new System.Drawing.Size((int)(104), (int)(24));
      this.chkUseXREF.TabIndex = 40;
      //
      // cmdExportDir
      //
      this.cmdExportDir.Location = new System.Drawing.Point((int)(0), (int)(0));
      this.cmdExportDir.Name = "cmdExportDir";
      this.cmdExportDir.Size = new System.Drawing.Size((int)(75), (int)(23));
      this.cmdExportDir.TabIndex = 41;
      //
      // lblExportDir
      //
      this.lblExportDir.AutoSize = true;
      this.lblExportDir.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
      this.lblExportDir.ForeColor = System.Drawing.Color.DarkRed;
      this.lblExportDir.Location = new System.Drawing.Point((int)(9), (int)(54));
      this.lblExportDir.Name = "lblExportDir";
      this.lblExportDir.Size = new System.Drawing.Size((int)(98), (int)(13));
      this.lblExportDir.TabIndex = 32;
      this.lblExportDir.Text = "Export-Directory";
      //
      // tpTPL
      //
      this.tpTPL.BackColor = System.Drawing.Color.Transparent;
      this.tpTPL.Controls.Add(this.grpSortierungSELRADEX);
      this.tpTPL.Controls.Add(this.chkSyncCollectionsOnClick);
      this.tpTPL.Controls.Add(this.chkShowGroupList);
      this.tpTPL.Controls.Add(this.chkTplAlwaysOff);
      this.tpTPL.Controls.Add(this.chkUseTpl);
      this.tpTPL.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)(8.25F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
      this.tpTPL.Location = new System.Drawing.Point((int)(4), (int)(4));
      this.tpTPL.Name = "tpTPL";
      this.tpTPL.Size = new System.Drawing.Size((int)(462), (int)(340));
      this.tpTPL.TabIndex = 5;
      this.tpTPL.Text = "TPL";
      //
      // grpSortierungSELRADEX
      //
      this.grpSortierungSELRADEX.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
      this.grpSortierungSELRADEX.Controls.Add(this.radStatus);
      this.grpSortierungSELRADEX.Controls.Add(this.radLpNr);
      this.grpSortierungSELRADEX.Controls.Add(this.radProduktBez);
      this.grpSortierungSELRADEX.Font = new System.Drawing.Font("Arial", (float)(9.75F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
      this.grpSortierungSELRADEX.ForeColor = System.Drawing.Color.Blue;
      this.grpSortierungSELRADEX.Location = new System.Drawing.Point((int)(3), (int)(128));
      this.grpSortierungSELRADEX.Name = "grpSortierungSELRADEX";
      this.grpSortierungSELRADEX.Size = new System.Drawing.Size((int)(456), (int)(80));
      this.grpSortierungSELRADEX.TabIndex = 39;
      this.grpSortierungSELRADEX.TabStop = false;
      this.grpSortierungSELRADEX.Text = "Sortierung der SELRADEX Produkt-Liste nach:";
      //
      // radStatus
      //
      this.radStatus.Location = new System.Drawing.Point((int)(0), (int)(0));
      this.radStatus.Name = "radStatus";
      this.radStatus.Size = new System.Drawing.Size((int)(104), (int)(24));
      this.radStatus.TabIndex = 0;
      //
      // radLpNr
      //
      this.radLpNr.Location = new System.Drawing.Point((int)(0), (int)(0));
      this.radLpNr.Name = "radLpNr";
      this.radLpNr.Size = new System.Drawing.Size((int)(104), (int)(24));
      this.radLpNr.TabIndex = 1;
      //
      // radProduktBez
      //
      this.radProduktBez.Location = new System.Drawing.Point((int)(0), (int)(0));
      this.radProduktBez.Name = "radProduktBez";
      this.radProduktBez.Size = new System.Drawing.Size((int)(104), (int)(24));
      this.radProduktBez.TabIndex = 2;
      //
      // chkSyncCollectionsOnClick
      //
      this.chkSyncCollectionsOnClick.AutoSize = true;
      this.chkSyncCollectionsOnClick.Location = new System.Drawing.Point((int)(17), (int)(60));
      this.chkSyncCollectionsOnClick.Name = "chkSyncCollectionsOnClick";
      this.chkSyncCollectionsOnClick.Size = new System.Drawing.Size((int)(233), (int)(17));
      this.chkSyncCollectionsOnClick.TabIndex = 38;
      this.chkSyncCollectionsOnClick.Text = "Tree/Listen-Auswahl synchron beim Klicken";
      this.chkSyncCollectionsOnClick.UseVisualStyleBackColor = true;
      //
      // chkShowGroupList
      //
      this.chkShowGroupList.Location = new System.Drawing.Point((int)(0), (int)(0));
      this.chkShowGroupList.Name = "chkShowGroupList";
      this.chkShowGroupList.Size = new System.Drawing.Size((int)(104), (int)(24));
      this.chkShowGroupList.TabIndex = 40;
      //
      // chkTplAlwaysOff
      //
      this.chkTplAlwaysOff.AutoSize = true;
      this.chkTplAlwaysOff.Location = new System.Drawing.Point((int)(17), (int)(37));
      this.chkTplAlwaysOff.Name = "chkTplAlwaysOff";
      this.chkTplAlwaysOff.Size = new System.Drawing.Size((int)(319), (int)(17));
      this.chkTplAlwaysOff.TabIndex = 36;
      this.chkTplAlwaysOff.Text = "TPL-Funktionen beim Contact One Start immer AUSgeschaltet";
      this.chkTplAlwaysOff.UseVisualStyleBackColor = true;
      //
      // chkUseTpl
      //
      this.chkUseTpl.Location = new System.Drawing.Point((int)(0), (int)(0));
      this.chkUseTpl.Name = "chkUseTpl";
      this.chkUseTpl.Size = new System.Drawing.Size((int)(104), (int)(24));
      this.chkUseTpl.TabIndex = 41;
      //
      // clmVersion
      //
      this.clmVersion.Text = "Version";
      this.clmVersion.Width = 99;
      //
      // clmDate
      //
      this.clmDate.Text = "Date";
      this.clmDate.Width = 95;
      //
      // cmdOK
      //
      this.cmdOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
      this.cmdOK.Location = new System.Drawing.Point((int)(473), (int)(410));
      this.cmdOK.Name = "cmdOK";
      this.cmdOK.Size = new System.Drawing.Size((int)(79), (int)(25));
      this.cmdOK.TabIndex = 1;
      this.cmdOK.Text = "OK";
      this.cmdOK.UseVisualStyleBackColor = true;
      this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
      //
      // cmdCancel
      //
      this.cmdCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
      this.cmdCancel.Location = new System.Drawing.Point((int)(558), (int)(410));
      this.cmdCancel.Name = "cmdCancel";
      this.cmdCancel.Size = new System.Drawing.Size((int)(79), (int)(25));
      this.cmdCancel.TabIndex = 2;
      this.cmdCancel.Text = "Cancel";
      this.cmdCancel.UseVisualStyleBackColor = true;
      this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
      //
      // frmSetupInfoForm
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF((float)(7F), (float)(15F));
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size((int)(650), (int)(440));
      this.Controls.Add(this.cmdCancel);
      this.Controls.Add(this.cmdOK);
      this.Controls.Add(this.tabctlSetupInfo);
      this.Font = new System.Drawing.Font("Calibri", (float)(9.75F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.MaximumSize = new System.Drawing.Size((int)(666), (int)(474));
      this.MinimumSize = new System.Drawing.Size((int)(666), (int)(474));
      this.Name = "frmSetupInfoForm";
      this.ShowInTaskbar = false;
      this.Text = "BE Setup und Info";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSetupInfoForm_FormClosing);
      this.Load += new System.EventHandler(this.frmSetupInfoForm_Load);
      this.tabctlSetupInfo.ResumeLayout(false);
      this.tpSetup.ResumeLayout(false);
      this.grpBlöckeAnzeigen.ResumeLayout(false);
      this.grpBlöckeAnzeigen.PerformLayout();
      this.grpEigenschaftenFont.ResumeLayout(false);
      this.grpEigenschaftenFont.PerformLayout();
      this.grpDialogOptionen.ResumeLayout(false);
      this.grpDialogOptionen.PerformLayout();
      this.grpStrukturOptionen.ResumeLayout(false);
      this.grpStrukturOptionen.PerformLayout();
      this.grpBlockStrukturFont.ResumeLayout(false);
      this.grpBlockStrukturFont.PerformLayout();
      this.tpInfo.ResumeLayout(false);
      this.grpVersionInfo.ResumeLayout(false);
      this.grpVersionInfo.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picMouse)).EndInit();
      this.grpContact.ResumeLayout(false);
      this.grpContact.PerformLayout();
      this.tpGeneral.ResumeLayout(false);
      this.tpGeneral.PerformLayout();
      this.tpInterface.ResumeLayout(false);
      this.tpInterface.PerformLayout();
      this.tpUNT.ResumeLayout(false);
      this.tpUNT.PerformLayout();
      this.tpBudNav.ResumeLayout(false);
      this.grpBudgetNavisionDat.ResumeLayout(false);
      this.tpXref.ResumeLayout(false);
      this.tpXref.PerformLayout();
      this.tpTPL.ResumeLayout(false);
      this.tpTPL.PerformLayout();
      this.grpSortierungSELRADEX.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

  }

}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Autodesk.AutoCAD.Geometry;
using Microsoft.Win32;

using MelteVia.Properties;

namespace MelteVia
{
    internal partial class BEMain
    {
        #region Public Structs

        /// <summary>
        /// Wraps a layer for the layer combo box so the list shows its name through ToString, while
        /// set_act_block can still match entries by layer.Name.
        /// </summary>
        internal struct ComboBoxLayer
        {
            internal AutoCAD.AcadLayer layer;

            public ComboBoxLayer(AutoCAD.AcadLayer layer)
            {
                this.layer = layer;
            }

            public override string ToString()
            {
                return layer.Name;
            }
        }

        #endregion Public Structs

        #region Private Fields

        /// <summary>
        /// Backing fields for MainForm and SmallForm. Code that must not create a form as a side
        /// effect tests these directly, as normal_form does with _SmallForm and small_form with
        /// _MainForm, because reading the properties yields a live form.
        /// </summary>
        private static frmMain _MainForm;
        private static frmSmallForm _SmallForm;

        #endregion Private Fields

        #region Public Fields

        /// <summary>
        /// The COM document the methods here work on; show_BE sets it from the active drawing
        /// before anything else, and load_settings already reads its Height and Width.
        /// </summary>
        public static AutoCAD.AcadDocument dwg;
        internal static bool bRightClick = false;
        public static double xscale;
        public static double yscale;
        public static double zscale;
        public static double rotation;
        public static string bl_name;

        /// <summary>
        /// Zero point used as the fixed base for GetPoint prompts and Move calls in ep_change and
        /// CREATE_NEW; show_BE replaces it with a fresh zero array. GetCompoundTransformation
        /// declares a local origin of its own that hides this field.
        /// </summary>
        public static double[] origin = new double[3];

        // Ausgangspunktdefinition .. UCS-Welt

        public static double[] xAxisPnt = new double[3];

        // Neues UCS mit einer Rotation gegenüber Welt

        public static double[] yAxisPnt = new double[3];

        /// <summary>
        /// Working set named from the tick count in show_BE; selection_set collects the exploded
        /// highlight parts in it and CREATE_NEW the user's picks.
        /// </summary>
        public static AutoCAD.AcadSelectionSet SelectionSet;
        public static object pick_point = null;
        /// <summary>
        /// UCS that GetCompoundTransformation creates under the fixed name BEtmpUCS and makes
        /// active for the selected reference.
        /// </summary>
        public static AutoCAD.AcadUCS tempUCS;
        /// <summary>
        /// Second set, named like SelectionSet with "1" appended so both names differ;
        /// open_block_cmd fills it with the exploded parts and selection_set uses it for on-screen
        /// picks.
        /// </summary>
        public static AutoCAD.AcadSelectionSet SelectionSetOpenBlock;
        /// <summary>
        /// Layer BEtmpLayer, which receives the highlight copies and the torus marker.
        /// </summary>
        public static AutoCAD.AcadLayer tempLayer;

        // Temporärer Layer der für Blockeditor zur Anzeige verwendet wird

        public static AutoCAD.AcadUCS originalUCS;
        /// <summary>
        /// The reference being worked on. search_blocks_sub, node_selected, close_block_cmd,
        /// CREATE_NEW and the rename walk overwrite it; for a nested node it is the reference
        /// entity inside its parent's definition, not an object in model space.
        /// </summary>
        public static AutoCAD.AcadBlockReference BlockRef;
        public static AutoCAD.AcadBlockReference DisplayBlockRef;
        /// <summary>
        /// Temporary reference to the selected definition, inserted on tempLayer at the world
        /// placement given by BlockRefTransform and highlighted; open_block requires it and
        /// selection_set explodes it.
        /// </summary>
        public static AutoCAD.AcadBlockReference HighlightBlockref;
        /// <summary>
        /// Scratch reference: close_block_cmd holds a re-inserted top-level reference here, and
        /// get_node_struct each nested reference it reads.
        /// </summary>
        public static AutoCAD.AcadBlockReference tempBlockref;
        /// <summary>
        /// Top-level model space reference at the root of the selected node's chain, or null when
        /// the node is itself a root; several methods refresh it after changes so that edits to
        /// nested content show.
        /// </summary>
        public static AutoCAD.AcadBlockReference ParentBlockRef;
        /// <summary>
        /// Torus marker made by set_ep_point on tempLayer. close_block_cmd uses its place in model
        /// space as the boundary: every entity after it counts as edited content.
        /// </summary>
        public static AutoCAD.Acad3DSolid Ep_Point;
        /// <summary>
        /// Last attribute array read by set_act_block, or null for a reference without attributes.
        /// </summary>
        public static object varAttributes;
        /// <summary>
        /// Definition of the selected node, looked up by the node's text; get_node_struct,
        /// node_selected and the rename walk overwrite it.
        /// </summary>
        public static AutoCAD.AcadBlock BlockDefinition;
        public static AutoCAD.AcadBlock tempBlockDefinition;
        public static string search_text = null;
        /// <summary>
        /// Product of the BlockTransform of the selected reference and of each ancestor up to the
        /// root, mapping the selected definition's coordinates to world coordinates; set by
        /// node_selected.
        /// </summary>
        public static Autodesk.AutoCAD.Geometry.Matrix3d BlockRefTransform = default(Autodesk.AutoCAD.Geometry.Matrix3d);
        /// <summary>
        /// Node whose reference and definition are loaded. set_act_block, open_block,
        /// close_block_cmd, selection_set and small_form dereference it, so it must be set before
        /// they run.
        /// </summary>
        public static TreeNode CurrentTreeNode = null;
        public static int search_count = 0;
        /// <summary>
        /// Writer that is open only while log_txt runs; Write2File writes to it.
        /// </summary>
        public static StreamWriter logfile;
        /// <summary>
        /// True between open_block and close_block. While set, update_blockrefs does nothing and
        /// set_act_block only restores the original state.
        /// </summary>
        public static bool IsOpenMode;

        // Hintergrundfunktion und Hintergrundzustände
        public static bool WillNodeChange;

        // Formular-Beschriftung
        public static string form_caption = "BE © " + Assembly.GetExecutingAssembly().GetName().Version.ToString();

        // Tatsächlich in geöffnetem Modus befindlicher Block
        public static AutoCAD.AcadBlockReference OpenBlock = null;

        // Felder und Eingaben aller Formulare
        public static Form_Values form_values = new Form_Values();

        #endregion Public Fields

        #region Public Properties

        /// <summary>
        /// Creates the main form on first use and again after it has been closed or disposed, so
        /// each access yields a usable form; a new instance starts with designer defaults, and
        /// init_form has to reapply the stored settings to it.
        /// </summary>
        public static frmMain MainForm
        {
            get
            {
                if (_MainForm == null || _MainForm.IsDisposed || _MainForm.Disposing)
                {
                    _MainForm = new frmMain();
                }
                return _MainForm;
            }
        }

        /// <summary>
        /// Same lazy recreation as MainForm, for the compact form shown while a block is open.
        /// </summary>
        public static frmSmallForm SmallForm
        {
            get
            {
                if (_SmallForm == null || _SmallForm.Disposing || _SmallForm.IsDisposed)
                {
                    _SmallForm = new frmSmallForm();
                }
                return _SmallForm;
            }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Starten des BE-Dialogs
        /// </summary>
        public static void show_BE()
        {
            // The drawing is fetched first, as load_settings checks window positions against its
            // size. When a block is already open, a second call only brings back the main form
            // instead of setting up state again.
            dwg = GetActiveDrawing();
            if (IsOpenMode)
            {
                normal_form();
            }
            else
            {
                // start normal:
                origin = new double[3];
                // PolarPoint from the zero origin at angle 0 and π/2 with distance 1 gives (1,0,0)
                // and (0,1,0), the world X and Y unit points.
                xAxisPnt = (double[])(dwg.Utility.PolarPoint(origin, 0.0, 1.0));
                yAxisPnt = (double[])(dwg.Utility.PolarPoint(origin, Math.PI / 2.0, 1.0));
                // The tick count makes the set name unique per start; the second set gets "1"
                // appended so the two Add calls use distinct names.
                string strSet = DateTime.Now.Ticks.ToString();
                SelectionSet = dwg.SelectionSets.Add(strSet);
                strSet += "1";
                SelectionSetOpenBlock = dwg.SelectionSets.Add(strSet);
                // The current UCS is kept only when it is a named one and not the world; otherwise
                // originalUCS stays null and set_ori_bks later adds a UCS named Welt with world
                // axes instead of restoring one.
                var ucsName = dwg.GetVariable("UCSNAME");
                if (ucsName == "" || dwg.GetVariable("WORLDUCS") == 1)
                {
                    originalUCS = null;
                }
                else
                {
                    // aktuelles UCS speichern
                    originalUCS = dwg.ActiveUCS;
                }

                // Layer for highlight copies and the torus marker, looked up by name in
                // set_ep_point and set_act_block through tempLayer.
                tempLayer = dwg.Layers.Add("BEtmpLayer");

                // Order: settings into form_values, then onto the form, then the layer list that
                // set_act_block selects from, then the start log entry, and only then the form is
                // shown.
                load_settings();
                init_form();
                FillLayersCombobox();
                log_BE();
                user_input();
            }
        }

        /// <summary>
        /// Shows the main form modeless and returns, so that the host's message loop, or the one
        /// Program.Main runs, carries it.
        /// </summary>
        private static void user_input()
        {
            // show_dialog_modal only decides whether the form gets the AutoCAD window as owner; in
            // both branches Show returns at once.
            if (form_values.show_dialog_modal)
            {
                // Owned by the AutoCAD main window, so it stays in front of it.
                MainForm.Show(BE_Utility.AcadMainForm);
            }
            else
            {
                MainForm.Show();
            }
        }

        private static void dwg_ObjectErased(long ObjectID)
        {
            MessageBox.Show("ObjectErased");

            if (MainForm != null && !MainForm.IsDisposed && !MainForm.Disposing)
            {
                MainForm.UpdateTreeView();
            }
        }

        /// <summary>
        /// Loggen der BE-Anwendung
        /// </summary>
        public static void log_BE()
        {
            // Writes a start entry only when the ini file exists, its BE LOG key reads "1",
            // SERVER_PATH is not empty and the per-user .dat file below it already exists. Any
            // exception is swallowed, so logging cannot stop the start-up.
            try
            {
                string path2ini = @"u:\sys\dbase\sys.ini";
                string path2dat = "";
                string strVal = "";
                if (File.Exists(path2ini))
                {
                    var isLog = clsINI.GetIniKey("BE", "LOG", path2ini, "0") == "1";
                    if (isLog)
                    {
                        path2dat = clsINI.GetIniKey("BE", "SERVER_PATH", path2ini, "");
                        if (path2dat != "")
                        {
                            // The user name is appended directly to "dbase", e.g. SERVER_PATH "X"
                            // and user "u1" give "X\dbaseu1.dat".
                            path2dat += "\\dbase" + Environment.UserName + ".dat";
                            if (File.Exists(path2dat))
                            {
                                strVal = DateTime.Now.ToShortDateString() + " - " + DateTime.Now.ToShortTimeString();
                                // The entry holds the caption with version, the start date and
                                // time and the drawing's full path; clsINI decides how they are
                                // laid out in the file.
                                clsINI.writeIniKey("BE-Starting", form_caption + " Starting " + strVal, dwg.FullName, path2dat);
                            }
                        }
                    }
                }
            }
            catch
            {
                // -
            }
        }

        /// <summary>
        /// Loggen der BE-Struktur in Datei *.txt
        /// </summary>
        /// <param name="file">
        /// The file.
        /// </param>
        public static void log_txt(string file)
        {
            // Nothing is written when the tree is empty, so no file is created either.
            if (MainForm.trvBlocksTree.Nodes == null || MainForm.trvBlocksTree.Nodes.Count == 0)
            {
                return;
            }

            // CreateText replaces an existing file of that name.
            logfile = File.CreateText(file);
            logfile.WriteLine("******************************************************************************");
            // The header tells which tree mode produced the listing.
            if (form_values.show_intern_blocks)
            {
                logfile.WriteLine("S T R U K T U R - BLOCKDEFINITIONEN:");
            }
            else
            {
                logfile.WriteLine("S T R U K T U R - BLOCKREFERENZEN:");
            }
            logfile.WriteLine("******************************************************************************");
            logfile.WriteLine("* Zeichnung:        " + dwg.Name);
            logfile.WriteLine("* Datum - Uhrzeit:  " + DateTime.Now.ToLongDateString() + " - " + DateTime.Now.ToLongTimeString());
            logfile.WriteLine("* Benutzer@PC:      " + Environment.UserName + " @ " + Environment.MachineName);
            // Counts the root nodes only, not nested ones.
            logfile.WriteLine("* Anzahl Objekte:   " + MainForm.trvBlocksTree.Nodes.Count);
            logfile.WriteLine("******************************************************************************");
            logfile.WriteLine("[BLOCK_STRUCTURE]");
            logfile.WriteLine("******************************************************************************");
            // Walks the first root, each sibling after it and their subtrees depth-first;
            // Write2File writes one line per node.
            GoThroughTheStructure(RecurseModesEnum.write_log, MainForm.trvBlocksTree.Nodes[0]);
            logfile.WriteLine("******************************************************************************");
            logfile.Close();
        }

        /// <summary>
        /// Lizenzprüfung, liefert immer true
        /// </summary>
        /// <returns>
        /// true
        /// </returns>
        public bool check_license()
        {
            return true;
        }

        /// <summary>
        /// Schließt Blockeditor Modus und setzt Zeichnung/Viewport in vorherigen Zustand zurück,
        /// generiert Block-Baumstruktur samt Inhalt neu.
        /// </summary>
        public static void close_block()
        {
            // Order matters: close_block_cmd writes the edited entities back while IsOpenMode is
            // still true, so its closing set_act_block only restores the original state;
            // IsOpenMode is cleared before update_blockrefs, which does nothing in open mode.
            close_block_cmd();
            IsOpenMode = false;
            OpenBlock = null;
            update_blockrefs();

            if (form_values.close_after_close)
            {
                // Formular schließen, nicht mehr anzeigen
                MainForm.Close();
            }
            else
            {
                // The tree is rebuilt from scratch, because the edit may have changed names and
                // nesting below the open reference.
                MainForm.trvBlocksTree.BeginUpdate();
                MainForm.trvBlocksTree.Nodes.Clear();
                MainForm.ClearList();
                CurrentTreeNode = null;
                // For a nested edit the tree is rebuilt from the top-level reference;
                // search_blocks_sub then also sets BlockRef to that reference.
                if (ParentBlockRef != null)
                {
                    DisplayBlockRef = BlockRef;

                    search_blocks_sub(ParentBlockRef as AutoCAD.AcadEntity);
                }
                else
                {
                    DisplayBlockRef = null;
                    search_blocks_sub(BlockRef as AutoCAD.AcadEntity);
                }

                // A Search walk from the single root loads every nesting level, because each
                // node's children are added before the recursion visits them. search_blocks_sub
                // must have added a node, or Nodes[0] throws.
                GoThroughTheStructure(RecurseModesEnum.Search, MainForm.trvBlocksTree.Nodes[0]);
                MainForm.trvBlocksTree.Tag = "SHOWBLOCKREF";
                MainForm.trvBlocksTree.EndUpdate();
            }
        }

        /// <summary>
        /// Laden der Parameter von BE aus Registry (Software\\NEWBEBYMM\\Functions)
        /// </summary>
        public static void load_settings()
        {
            // Window values are stored as strings and checked against the drawing window: TOP and
            // LEFT must lie strictly between 0 and its height or width, otherwise 0. HEIGHT must
            // exceed 290 and stay below the window height, otherwise 310; e.g. 250 gives 310, and
            // 500 with a window height of 800 stays 500.
            string strValue;
            int intValue = 0;
            strValue = clsSysRegistry.GetRegValue<string>(@"Software\NEWBEBYMM\Window", "TOP", "HKEY_CURRENT_USER");
            form_values.top = (int.TryParse(strValue, out intValue) && intValue > 0 && intValue < dwg.Height) ? intValue : 0;
            strValue = clsSysRegistry.GetRegValue<string>(@"Software\NEWBEBYMM\Window", "LEFT", "HKEY_CURRENT_USER");
            form_values.left = (int.TryParse(strValue, out intValue) && intValue > 0 && intValue < dwg.Width) ? intValue : 0;
            strValue = clsSysRegistry.GetRegValue<string>(@"Software\NEWBEBYMM\Window", "HEIGHT", "HKEY_CURRENT_USER");
            form_values.height = (int.TryParse(strValue, out intValue) && intValue > 290 && intValue < dwg.Height) ? intValue : 310;

            // Flags are DWORD values; only 1 turns one on, so a missing value or another number
            // leaves it off.
            intValue = clsSysRegistry.GetRegValue<int>(@"Software\NEWBEBYMM\Functions", "AUTONAME", "HKEY_CURRENT_USER");
            form_values.autoname = intValue == 1;
            intValue = clsSysRegistry.GetRegValue<int>(@"Software\NEWBEBYMM\Functions", "ZOOM2BLOC", "HKEY_CURRENT_USER");
            form_values.zoom2bloc = intValue == 1;
            strValue = clsSysRegistry.GetRegValue<string>(@"Software\NEWBEBYMM\Window", "ZOOMFACTOR", "HKEY_CURRENT_USER");
            // Without a stored ZOOMFACTOR the middle of the scrollbar range is used, e.g. Minimum
            // 0 and Maximum 100 give "50". Reading the scrollbar here creates the main form if
            // none exists yet.
            form_values.zoomfactor = (strValue == null || strValue == "") ? ((MainForm.ctlZoomScrollbar.Maximum - MainForm.ctlZoomScrollbar.Minimum) / 2).ToString() : strValue;
            intValue = clsSysRegistry.GetRegValue<int>(@"Software\NEWBEBYMM\Functions", "CLICKALLSTRUCT", "HKEY_CURRENT_USER");
            form_values.all_struct_click = intValue == 1;
            intValue = clsSysRegistry.GetRegValue<int>(@"Software\NEWBEBYMM\Functions", "LISTSORT", "HKEY_CURRENT_USER");
            form_values.listsort = intValue == 1;
            intValue = clsSysRegistry.GetRegValue<int>(@"Software\NEWBEBYMM\Functions", "SHOWELEMENTS", "HKEY_CURRENT_USER");
            form_values.show_elements = intValue == 1;
            intValue = clsSysRegistry.GetRegValue<int>(@"Software\NEWBEBYMM\Functions", "SHOWUNNAMEDBLOCS", "HKEY_CURRENT_USER");
            form_values.show_intern_blocks = intValue == 1;
            // The last chosen EXPORT and WBLOCK functions; without a stored value 5 and 8 stay.
            strValue = clsSysRegistry.GetRegValue<string>(@"Software\NEWBEBYMM\Functions", "ACTFUNCTION", "HKEY_CURRENT_USER");
            if (int.TryParse(strValue, out intValue)) form_values.act_function = intValue;
            strValue = clsSysRegistry.GetRegValue<string>(@"Software\NEWBEBYMM\Functions", "ACTFUNCTIONBL", "HKEY_CURRENT_USER");
            if (int.TryParse(strValue, out intValue)) form_values.act_functionBL = intValue;
            intValue = clsSysRegistry.GetRegValue<int>(@"Software\NEWBEBYMM\Functions", "REFRESHBLOCREFS", "HKEY_CURRENT_USER");
            form_values.refresh_blockrefs = intValue == 1;
            intValue = clsSysRegistry.GetRegValue<int>(@"Software\NEWBEBYMM\Functions", "CLOSEAFTERCLOSE", "HKEY_CURRENT_USER");
            form_values.close_after_close = intValue == 1;
            intValue = clsSysRegistry.GetRegValue<int>(@"Software\NEWBEBYMM\Functions", "SMALLAFTEROPEN", "HKEY_CURRENT_USER");
            form_values.small_after_open = intValue == 1;
            intValue = clsSysRegistry.GetRegValue<int>(@"Software\NEWBEBYMM\Functions", "SHOWDIALOGMODAL", "HKEY_CURRENT_USER");
            form_values.show_dialog_modal = intValue == 1;

            strValue = clsSysRegistry.GetRegValue<string>(@"Software\NEWBEBYMM\Window", "TREEFONT", "HKEY_CURRENT_USER");
            // Missing font entries fall back to a built-in font name and size "8"; the size string
            // is parsed with the current culture, so a stored value must use its decimal
            // separator.
            form_values.Tree_Font = strValue == null ? "Microsoft Sans Serif" : strValue;
            strValue = clsSysRegistry.GetRegValue<string>(@"Software\NEWBEBYMM\Window", "TREEFONTSIZE", "HKEY_CURRENT_USER");
            form_values.Tree_FontSize = strValue == null ? "8" : strValue;
            // The fonts are applied here and again in init_form.
            MainForm.trvBlocksTree.Font = new Font(form_values.Tree_Font, float.Parse(form_values.Tree_FontSize));
            strValue = clsSysRegistry.GetRegValue<string>(@"Software\NEWBEBYMM\Window", "TREE2FONT", "HKEY_CURRENT_USER");
            form_values.Tree2_Font = strValue == null ? "Microsoft Sans Serif" : strValue;
            strValue = clsSysRegistry.GetRegValue<string>(@"Software\NEWBEBYMM\Window", "TREE2FONTSIZE", "HKEY_CURRENT_USER");
            form_values.Tree2_FontSize = strValue == null ? "8" : strValue;
            MainForm.lvwSelection.Font = new Font(form_values.Tree2_Font, float.Parse(form_values.Tree2_FontSize));
        }

        /// <summary>
        /// Speichern der Parameter von BE in Registry (Software\\NEWBEBYMM\\Functions)
        /// </summary>
        public static void save_setting()
        {
            // Position and height go in as strings because load_settings reads them back as
            // strings and parses them; the flags go in as DWORD 1 or 0 to match its integer reads.
            clsSysRegistry.SetRegistryValue(@"Software\NEWBEBYMM\Window", "LEFT", MainForm.Left, RegistryValueKind.String, "HKEY_CURRENT_USER");
            clsSysRegistry.SetRegistryValue(@"Software\NEWBEBYMM\Window", "TOP", MainForm.Top, RegistryValueKind.String, "HKEY_CURRENT_USER");
            clsSysRegistry.SetRegistryValue(@"Software\NEWBEBYMM\Window", "HEIGHT", MainForm.Height, RegistryValueKind.String, "HKEY_CURRENT_USER");

            clsSysRegistry.SetRegistryValue(@"Software\NEWBEBYMM\Window", "TREEFONT", form_values.Tree_Font, RegistryValueKind.String, "HKEY_CURRENT_USER");
            clsSysRegistry.SetRegistryValue(@"Software\NEWBEBYMM\Window", "TREEFONTSIZE", form_values.Tree_FontSize, RegistryValueKind.String, "HKEY_CURRENT_USER");
            clsSysRegistry.SetRegistryValue(@"Software\NEWBEBYMM\Window", "TREE2FONT", form_values.Tree2_Font, RegistryValueKind.String, "HKEY_CURRENT_USER");
            clsSysRegistry.SetRegistryValue(@"Software\NEWBEBYMM\Window", "TREE2FONTSIZE", form_values.Tree2_FontSize, RegistryValueKind.String, "HKEY_CURRENT_USER");

            clsSysRegistry.SetRegistryValue(@"Software\NEWBEBYMM\Functions", "AUTONAME", form_values.autoname ? 1 : 0, RegistryValueKind.DWord, "HKEY_CURRENT_USER");
            clsSysRegistry.SetRegistryValue(@"Software\NEWBEBYMM\Functions", "ZOOM2BLOC", form_values.zoom2bloc ? 1 : 0, RegistryValueKind.DWord, "HKEY_CURRENT_USER");
            // With zoom2bloc off, the stored ZOOMFACTOR is left as it was.
            if (form_values.zoom2bloc)
            {
                // ZOOMFACTOR is written under Window, where load_settings reads it.
                clsSysRegistry.SetRegistryValue(@"Software\NEWBEBYMM\Window", "ZOOMFACTOR", MainForm.ctlZoomScrollbar.Value, RegistryValueKind.String, "HKEY_CURRENT_USER");
            }
            clsSysRegistry.SetRegistryValue(@"Software\NEWBEBYMM\Functions", "CLICKALLSTRUCT", (form_values.all_struct_click ? 1 : 0), RegistryValueKind.DWord, "HKEY_CURRENT_USER");
            clsSysRegistry.SetRegistryValue(@"Software\NEWBEBYMM\Functions", "LISTSORT", (form_values.listsort ? 1 : 0), RegistryValueKind.DWord, "HKEY_CURRENT_USER");
            clsSysRegistry.SetRegistryValue(@"Software\NEWBEBYMM\Functions", "SHOWELEMENTS", (form_values.show_elements ? 1 : 0), RegistryValueKind.DWord, "HKEY_CURRENT_USER");
            // SHOWUNNAMEDBLOCS holds show_intern_blocks, which load_settings reads back.
            clsSysRegistry.SetRegistryValue(@"Software\NEWBEBYMM\Functions", "SHOWUNNAMEDBLOCS", (form_values.show_intern_blocks ? 1 : 0), RegistryValueKind.DWord, "HKEY_CURRENT_USER");
            clsSysRegistry.SetRegistryValue(@"Software\NEWBEBYMM\Functions", "REFRESHBLOCREFS", (form_values.refresh_blockrefs ? 1 : 0), RegistryValueKind.DWord, "HKEY_CURRENT_USER");

            clsSysRegistry.SetRegistryValue(@"Software\NEWBEBYMM\Functions", "CLOSEAFTERCLOSE", (form_values.close_after_close ? 1 : 0), RegistryValueKind.DWord, "HKEY_CURRENT_USER");
            clsSysRegistry.SetRegistryValue(@"Software\NEWBEBYMM\Functions", "SMALLAFTEROPEN", (form_values.small_after_open ? 1 : 0), RegistryValueKind.DWord, "HKEY_CURRENT_USER");
            clsSysRegistry.SetRegistryValue(@"Software\NEWBEBYMM\Functions", "SHOWDIALOGMODAL", (form_values.show_dialog_modal ? 1 : 0), RegistryValueKind.DWord, "HKEY_CURRENT_USER");
            // The two function numbers are written as strings, matching the TryParse reads in
            // load_settings.
            clsSysRegistry.SetRegistryValue(@"Software\NEWBEBYMM\Functions", "ACTFUNCTION", form_values.act_function, RegistryValueKind.String, "HKEY_CURRENT_USER");
            clsSysRegistry.SetRegistryValue(@"Software\NEWBEBYMM\Functions", "ACTFUNCTIONBL", form_values.act_functionBL, RegistryValueKind.String, "HKEY_CURRENT_USER");
        }

        /// <summary>
        /// Grundeinstellungen für die Oberfläche
        /// </summary>
        public static void init_form()
        {
            // Copies form_values onto the current MainForm instance, so it must run after
            // load_settings.
            MainForm.Top = form_values.top;
            MainForm.Left = form_values.left;
            // Windows holds the form to its MinimumSize, and its split container still keeps the
            // upper panel there; Mono does neither and collapses that panel below the designed
            // height, so the height is held to the form's own here.
            MainForm.Height = Math.Max(form_values.height, MainForm.Height);
            MainForm.trvBlocksTree.Font = new Font(form_values.Tree_Font, (float)Convert.ToDouble(form_values.Tree_FontSize));
            MainForm.lvwSelection.Font = new Font(form_values.Tree2_Font, (float)Convert.ToDouble(form_values.Tree2_FontSize));
            MainForm.ctlZoomScrollbar.Visible = form_values.zoom2bloc;
            // The stored zoom factor becomes the scrollbar position, so it must parse as an
            // integer within the scrollbar's Minimum to Maximum, or setting Value throws.
            MainForm.ctlZoomScrollbar.Value = Convert.ToInt32(form_values.zoomfactor);
            MainForm.trvBlocksTree.Sorted = form_values.listsort;
            // The rename button shows the caption kept in the Tag of the automatic or the manual
            // rename entry.
            MainForm.cmdRename.Text = form_values.autoname ? MainForm.cmdAutomatischUmbenennen.Tag.ToString() : MainForm.cmdManuellUmbenennen.Tag.ToString();
            // The export button takes its caption from the Tag of the last used function: 1 new
            // block, 3 external insert, 7 clean and check; 2, 4, 6 and any other number, the
            // default 5 included, show the structure export.
            switch (form_values.act_function)
            {
                case 1:
                    MainForm.cmdExport.Text = MainForm.cmdNeuenBlockErstellen.Tag.ToString();
                    break;

                case 2:
                    MainForm.cmdExport.Text = MainForm.cmdBlockStrukturExport.Tag.ToString();
                    break;

                case 3:
                    MainForm.cmdExport.Text = MainForm.cmdExternenBlockEinfuegen.Tag.ToString();
                    break;

                case 4:
                    MainForm.cmdExport.Text = MainForm.cmdBlockStrukturExport.Tag.ToString();
                    break;

                case 6:
                    MainForm.cmdExport.Text = MainForm.cmdBlockStrukturExport.Tag.ToString();
                    break;

                case 7:
                    MainForm.cmdExport.Text = MainForm.cmdBereinigenUndPruefen.Tag.ToString();
                    break;

                default:
                    MainForm.cmdExport.Text = MainForm.cmdBlockStrukturExport.Tag.ToString();
                    break;
            }
            // The block button works the same way: 1 copy and insert, 3 block origin, 4
            // sub-origin, 6 delete; any other value, the default 8 included, shows WBLOCK.
            switch (form_values.act_functionBL)
            {
                case 1:
                    MainForm.cmdWBlock.Text = MainForm.cmdKopierenEinfuegen.Tag.ToString();
                    break;

                case 3:
                    MainForm.cmdWBlock.Text = MainForm.cmdBlockUrsprung.Tag.ToString();
                    break;

                case 4:
                    MainForm.cmdWBlock.Text = MainForm.cmdSubUrsprung.Tag.ToString();
                    break;

                case 6:
                    MainForm.cmdWBlock.Text = MainForm.cmdBlockLoeschen.Tag.ToString();
                    break;

                default:
                    MainForm.cmdWBlock.Text = MainForm.cmdWBlockErstellen.Tag.ToString();
                    break;
            }
            MainForm.lbl_0_Msg.Text = Environment.UserName + "@" + Environment.MachineName;
        }

        #region From SELRADEX

        private static void dwg_BeginRightClick(object PickPoint)
        {
            // Only raises the shared flag; nothing in this class lowers it again.
            bRightClick = true;
        }

        /// <summary>
        /// Aufruf der Suchfunktion des BE (Formular BE- Button Suchen)
        /// </summary>
        public static void search_blocks()
        {
            // Tree and list are frozen during the rebuild and released at the end.
            MainForm.trvBlocksTree.BeginUpdate();
            MainForm.trvBlocksTree.Nodes.Clear();
            MainForm.lvwSelection.BeginUpdate();
            MainForm.ClearList();
            // With show_intern_blocks on, each definition of the drawing, layouts included,
            // becomes a root node tagged with the definition's ObjectID; otherwise each block
            // reference in model space becomes a root through search_blocks_sub.
            if (form_values.show_intern_blocks)
            {
                TreeNode node;
                foreach (AutoCAD.AcadBlock block in dwg.Blocks)
                {
                    node = MainForm.trvBlocksTree.Nodes.Add(block.Name, block.Name, 19, 19);
                    node.Tag = block.ObjectID;
                    MainForm.lbl_1_Counter.Text = MainForm.trvBlocksTree.Nodes.Count.ToString();
                }
                ini_cmd(ApplicationInitModesEnum.selected_internblock);
            }
            else
            {
                // Only model space is scanned, so references in paper space layouts do not appear.
                foreach (AutoCAD.AcadEntity entity_item in dwg.ModelSpace)
                {
                    if (entity_item.ObjectName == "AcDbBlockReference")
                    {
                        search_blocks_sub(entity_item);
                    }
                }
            }
            // The SHOWALL tag lets node_selected load a node's children on its first selection.
            MainForm.trvBlocksTree.Tag = "SHOWALL";
            MainForm.trvBlocksTree.ExpandAll();
            MainForm.trvBlocksTree.EndUpdate();
            MainForm.lvwSelection.EndUpdate();
            // The selection is cleared because the old nodes are gone, and the final
            // selected_nothing state replaces the ini_cmd states set in the loops.
            CurrentTreeNode = null;
            BlockRef = null;
            ini_cmd(ApplicationInitModesEnum.selected_nothing);
        }

        /// <summary>
        /// Suche im Tree nach Node mit Name=(Text im Formular).
        /// </summary>
        /// <param name="text">
        /// Name im Formular "More Functions" Textbox
        /// </param>
        public static void search_in_tree(string text)
        {
            // Only root nodes are searched and the first match wins. In reference mode the match
            // is a case-sensitive substring test, so "A1" matches "XA12" and an empty text matches
            // the first node; in definition mode the name must be equal.
            foreach (TreeNode node in MainForm.trvBlocksTree.Nodes)
            {
                if (!form_values.show_intern_blocks)
                {
                    if (node.Text.Contains(text))
                    {
                        node_selected(node);
                        break;
                    }
                }
                else
                {
                    if (node.Text == (text))
                    {
                        node_selected(node);
                        break;
                    }
                }
            }
            // Selecting the search text lets the next typing replace it.
            if (!form_values.show_intern_blocks)
            {
                MainForm.txtSearch.Select(0, MainForm.txtSearch.Text.Length);
                MainForm.txtSearch.Focus();
            }
        }

        /// <summary>
        /// Fügt eine Blockreferenz als Knoten in den Baum ein
        /// </summary>
        /// <param name="item"></param>
        public static void search_blocks_sub(AutoCAD.AcadEntity item)
        {
            // Entities that are not block references are skipped without effect. For a reference,
            // BlockRef is set to it as a side effect, and its node gets the name as key and text
            // and the ObjectID as Tag.
            TreeNode node = null;
            if (item.ObjectName == "AcDbBlockReference")
            {
                BlockRef = dwg.ObjectIdToObject(item.ObjectID) as AutoCAD.AcadBlockReference;
                // Image 2 marks a reference on a locked layer; set_act_block and
                // GoThroughTheStructure_action read index 2 back as the locked state. 19/20 mark
                // references with attributes, 12/11 the others.
                if (dwg.Layers.Item(BlockRef.Layer).Lock)
                {
                    node = MainForm.trvBlocksTree.Nodes.Add(BlockRef.Name, BlockRef.Name, 2, 2);
                }
                else
                {
                    if (BlockRef.HasAttributes)
                    {
                        node = MainForm.trvBlocksTree.Nodes.Add(BlockRef.Name, BlockRef.Name, 19, 20);
                    }
                    else
                    {
                        node = MainForm.trvBlocksTree.Nodes.Add(BlockRef.Name, BlockRef.Name, 12, 11);
                    }
                }
                node.Tag = (item.ObjectID);
                MainForm.lbl_1_Counter.Text = MainForm.trvBlocksTree.Nodes.Count.ToString();
                // The second counter shows the number of definitions in the drawing, not of nodes.
                MainForm.lbl_2_Blocks.Text = dwg.Blocks.Count.ToString();
                ini_cmd(ApplicationInitModesEnum.selected_blockref);
            }
        }

        public static void ini_cmd(ApplicationInitModesEnum modus)
        {
            // Sets which buttons are usable for one state. The cases set different subsets:
            // selected_nothing and selected_locked leave the bulk-rename and the select plus and
            // minus buttons untouched, so those keep what an earlier case left, e.g. after
            // selected_internblock and then selected_nothing in search_blocks the bulk-rename
            // buttons stay disabled.
            switch (modus)
            {
                case ApplicationInitModesEnum.selected_blockref:
                    MainForm.cmdRename.Enabled = true;
                    MainForm.cmdAlleSubUmbenennen.Enabled = true;
                    MainForm.cmdAlleTopUmbenennen.Enabled = true;
                    MainForm.cmdOpenClose.Text = "OPEN";
                    MainForm.cmdOpenClose.Image = Resources._16_Explode;
                    MainForm.cmdOpenClose.Enabled = true;
                    MainForm.cmdResetBe.Enabled = false;
                    MainForm.cmdWBlock.Enabled = true;
                    MainForm.cmdBlockUrsprung.Enabled = true;
                    MainForm.cmdSubUrsprung.Enabled = true;
                    MainForm.cmdBlockLoeschen.Enabled = true;
                    MainForm.pnlProperties.Enabled = true;
                    MainForm.cmdSelectBlock.Enabled = true;
                    MainForm.cmdExport.Enabled = true;
                    MainForm.cmdSelectSet.Enabled = true;
                    MainForm.cmdSelectPlus.Enabled = true;
                    MainForm.cmdSelectMinus.Enabled = true;
                    break;

                case ApplicationInitModesEnum.selected_internblock:
                    MainForm.cmdRename.Enabled = true;
                    MainForm.cmdAlleSubUmbenennen.Enabled = false;
                    MainForm.cmdAlleTopUmbenennen.Enabled = false;
                    MainForm.cmdOpenClose.Text = "OPEN";
                    MainForm.cmdOpenClose.Image = Resources._16_Explode;
                    MainForm.cmdOpenClose.Enabled = false;
                    MainForm.cmdResetBe.Enabled = false;
                    MainForm.cmdWBlock.Enabled = true;
                    MainForm.cmdBlockUrsprung.Enabled = false;
                    MainForm.cmdSubUrsprung.Enabled = false;
                    MainForm.cmdBlockLoeschen.Enabled = false;
                    MainForm.pnlProperties.Enabled = false;
                    MainForm.cmdSelectBlock.Enabled = true;
                    MainForm.cmdExport.Enabled = true;
                    MainForm.cmdSelectSet.Enabled = false;
                    break;

                case ApplicationInitModesEnum.selected_nothing:
                    MainForm.cmdRename.Enabled = false;
                    MainForm.cmdOpenClose.Text = "OPEN";
                    MainForm.cmdOpenClose.Image = Resources._16_Explode;
                    MainForm.cmdOpenClose.Enabled = false;
                    MainForm.cmdResetBe.Enabled = false;
                    MainForm.cmdWBlock.Enabled = false;
                    MainForm.cmdBlockUrsprung.Enabled = false;
                    MainForm.cmdSubUrsprung.Enabled = false;
                    MainForm.cmdBlockLoeschen.Enabled = false;
                    MainForm.cmdSelectBlock.Enabled = true;
                    MainForm.pnlProperties.Enabled = false;
                    MainForm.cmdExport.Enabled = true;
                    MainForm.cmdSelectSet.Enabled = false;
                    MainForm.Text = form_caption; // Text zurücksetzen, ansonsten bleibt alter Blockname stehen
                    break;

                // Open mode is the only case that switches the open button to CLOSE and enables
                // the reset button.
                case ApplicationInitModesEnum.is_open_mode:
                    MainForm.cmdRename.Enabled = true;
                    MainForm.cmdAlleSubUmbenennen.Enabled = false;
                    MainForm.cmdAlleTopUmbenennen.Enabled = false;
                    MainForm.cmdOpenClose.Text = "CLOSE";
                    MainForm.cmdOpenClose.Image = Resources._16_Block;
                    MainForm.cmdOpenClose.Enabled = true;
                    MainForm.cmdResetBe.Enabled = true;
                    MainForm.cmdWBlock.Enabled = false;
                    MainForm.cmdBlockUrsprung.Enabled = false;
                    MainForm.cmdSubUrsprung.Enabled = false;
                    MainForm.cmdBlockLoeschen.Enabled = false;
                    MainForm.pnlProperties.Enabled = true;
                    MainForm.cmdSelectBlock.Enabled = false;
                    MainForm.cmdSelectSet.Enabled = false;
                    MainForm.cmdSelectPlus.Enabled = false;
                    MainForm.cmdSelectMinus.Enabled = false;
                    break;

                case ApplicationInitModesEnum.selected_locked:
                    MainForm.cmdRename.Enabled = false;
                    MainForm.cmdOpenClose.Text = "OPEN";
                    MainForm.cmdOpenClose.Image = Resources._16_Explode;
                    MainForm.cmdOpenClose.Enabled = false;
                    MainForm.cmdResetBe.Enabled = false;
                    MainForm.cmdWBlock.Enabled = false;
                    MainForm.cmdBlockUrsprung.Enabled = false;
                    MainForm.cmdSubUrsprung.Enabled = false;
                    MainForm.cmdBlockLoeschen.Enabled = false;
                    MainForm.pnlProperties.Enabled = false;
                    MainForm.cmdSelectBlock.Enabled = true;
                    MainForm.cmdExport.Enabled = true;
                    MainForm.cmdSelectSet.Enabled = false;
                    break;
            }
        }

        public static void open_block()
        {
            // HighlightBlockref exists only after set_act_block ran with a highlight mode, i.e.
            // after a node was selected.
            if (HighlightBlockref == null) return;  // kein Block ausgewählt
            // IsUniscaledOrtho accepts only transforms with equal scale on all axes and
            // perpendicular axes, within 1e-6; e.g. X scale 2 with Y scale 1 is refused with a
            // message box.
            double scaleTolerance = 0.000001;
            if (BlockRefTransform.IsUniscaledOrtho(new Autodesk.AutoCAD.Geometry.Tolerance(scaleTolerance, scaleTolerance)))
            {
                // The opened block is the highlight copy, which already sits at the world
                // placement; open_block_cmd explodes and deletes it.
                OpenBlock = HighlightBlockref;
                // set_act_block runs before IsOpenMode is set, since with the flag set it would
                // only restore the original state; ToEdit hides the real reference.
                set_act_block(CurrentBlockModesEnum.ToEdit, BlockRef);
                IsOpenMode = true;
                // set_ori_bks replaces the temporary UCS placed for the selected reference before
                // the parts are exploded.
                set_ori_bks();
                open_block_cmd();
                ini_cmd(ApplicationInitModesEnum.is_open_mode);
                // The copy was deleted by open_block_cmd, so the field is cleared.
                HighlightBlockref = null;
                if (form_values.small_after_open)
                {
                    small_form();
                }
                else
                {
                    MainForm.Text = form_caption + " -- I S O P E N --";
                    // Image 22 marks the node as open; set_act_block reads it back to choose the
                    // open-mode buttons.
                    CurrentTreeNode.SelectedImageIndex = CurrentTreeNode.ImageIndex = 22;
                }
            }
            else
            {
                MessageBox.Show("Ungleich skalierte Blöcke können nicht editiert werden!", "Achtung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Block auflösen und die Einzelemente in den Zwischenspeicher
        /// </summary>
        private static void open_block_cmd()
        {
            SelectionSetOpenBlock.Clear();
            double[] blockInsertionPoint = (double[])OpenBlock.InsertionPoint;

            // The marker is recreated at the insertion point before exploding, so the exploded
            // parts follow it in model space; close_block_cmd collects the entities after the
            // marker as the edited content.
            del_ep_point();
            set_ep_point(blockInsertionPoint);
            // The marker is hidden but stays in the drawing as that boundary.
            Ep_Point.Visible = false;
            Ep_Point.Update();

            var list_of_blocks = new List<AutoCAD.AcadEntity>();
            // Explode returns the new entities, which keep the copy's world placement.
            foreach (var item in OpenBlock.Explode())
            {
                list_of_blocks.Add(item as AutoCAD.AcadEntity);
            }
            SelectionSetOpenBlock.AddItems(list_of_blocks.ToArray());
            update_blockrefs();
            BE_Utility.SuppressEraseRule = true;
            OpenBlock.Delete();
            BE_Utility.SuppressEraseRule = false;
        }

        /// <summary>
        /// Schließen des BE-Blockeditors:
        /// BlockRef-Element gegen BlockDefinition austauschen
        /// </summary>
        private static void close_block_cmd()
        {
            // Without a definition or a reference nothing is written back and the drawing keeps
            // the exploded parts.
            if (BlockDefinition == null || BlockRef == null) return;

            long i_total_actual;
            var SelectionSetOpenBlockItems = new List<AutoCAD.AcadEntity>();
            i_total_actual = 0;
            // Walks model space from the last entity backwards until it reaches the marker,
            // collecting what comes after it; e.g. with 10 entities and the marker at index 6,
            // items 9, 8 and 7 are collected in that order. The walk relies on the marker still
            // being in model space.
            int i_total_max = dwg.ModelSpace.Count - 1;
            for (int i = i_total_max; i >= 0; i--)
            {
                if (dwg.ModelSpace.Item(i).ObjectID == Ep_Point.ObjectID)
                {
                    break;
                }

                SelectionSetOpenBlockItems.Add(dwg.ModelSpace.Item(i));
                i_total_actual++;
            }

            // The old content is removed first, so the definition ends up holding just the
            // collected entities.
            BE_Utility.SuppressEraseRule = true;
            foreach (AutoCAD.AcadEntity acadEntity in BlockDefinition)
            {
                acadEntity.Delete(); // löschen des Blockinhalts, neu wird alles aufgebaut
            }
            BE_Utility.SuppressEraseRule = false;
            // Elemente wieder in den Ursprung der Blockdefinition zurücktransformieren
            if (i_total_actual > 0)
            {
                // The inverse of the compound transform maps world coordinates back into the
                // definition's own; a failure for a single entity is skipped.
                for (int i = 0; i < i_total_actual; i++)
                {
                    try
                    {
                        ApplyTransform(SelectionSetOpenBlockItems[i], BlockRefTransform.Inverse());
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            // Each entity is copied on its own so that one failing copy does not stop the others;
            // since the walk collected them backwards, the copies enter the definition last-drawn
            // first.
            foreach (var item in SelectionSetOpenBlockItems)
            {
                try
                {
                    dwg.CopyObjects(new AutoCAD.AcadEntity[] { item }, BlockDefinition);
                }
                catch
                {
                }
            }
            // The world-space originals are deleted after copying.
            BE_Utility.SuppressEraseRule = true;
            for (int i = 0; i < SelectionSetOpenBlockItems.Count; i++)
            {
                try
                {
                    SelectionSetOpenBlockItems[i].Delete();
                }
                catch
                {
                }
            }
            BE_Utility.SuppressEraseRule = false;
            if (BlockRef.Name != BlockDefinition.Name)  // Wenn der Name geändert wurde, wird die Referenz neu erstellt bzw. umbenannt
            {
                // A top-level reference is replaced by a new insert at the same origin on the same
                // layer, with the old reference's scales and rotation, as the content was mapped
                // back through its transform, and the tree node's Tag is moved to the new
                // ObjectID. A nested reference is renamed inside its parent definition instead.
                if (CurrentTreeNode.Parent == null)
                {
                    tempBlockref = insert_block(
                        GetTransform(BlockRef.ObjectID).CoordinateSystem3d.Origin.ToArray(),
                        BlockRef.Layer,
                        BlockDefinition.Name,
                        BlockRef.XScaleFactor,
                        BlockRef.YScaleFactor,
                        BlockRef.ZScaleFactor,
                        BlockRef.Rotation,
                        null);
                    CurrentTreeNode.Tag = tempBlockref.ObjectID;
                    BE_Utility.SuppressEraseRule = true;
                    BlockRef.Delete();
                    BE_Utility.SuppressEraseRule = false;
                    BlockRef = tempBlockref;
                    tempBlockref = null;
                }
                else
                {
                    // For a nested reference the parent definition is found by the parent node's
                    // text, and the reference inside it is matched by ObjectID, which is what a
                    // nested node's Tag and BlockRef hold.
                    tempBlockDefinition = dwg.Blocks.Item(CurrentTreeNode.Parent.Text);
                    foreach (AutoCAD.AcadEntity item in tempBlockDefinition)
                    {
                        if (item.ObjectName == "AcDbBlockReference" && item.ObjectID == BlockRef.ObjectID)
                        {
                            (item as AutoCAD.AcadBlockReference).Name = BlockDefinition.Name;
                            break;
                        }
                    }
                }
                BlockRef.Update();
            }
            // IsOpenMode is still true here, so set_act_block goes straight to ToOriState: the
            // highlight copy is removed, the reference shown again and the UCS restored.
            set_act_block(CurrentBlockModesEnum.ToOriState, BlockRef);
        }

        /// <summary>
        /// Update aller Blockreferenzen
        /// </summary>
        public static void update_blockrefs()
        {
            // Does nothing while a block is open; close_block clears the flag before calling it.
            if (IsOpenMode) return;
            autocad_prompt("Aktualisiere Blockreferenzen...", false);
            // Update for top parent für alle Blockzustände
            if (ParentBlockRef != null && !dwg.Layers.Item(ParentBlockRef.Layer).Lock)
            {
                // The top-level reference is refreshed first so a changed nested definition shows
                // in it; references on locked layers are skipped here and below.
                ParentBlockRef.Update();
            }
            // With refresh_blockrefs each unlocked block reference in model space is refreshed,
            // with one dot per reference as progress on the command line; otherwise only BlockRef.
            if (form_values.refresh_blockrefs)
            {
                foreach (AutoCAD.AcadEntity ent in dwg.ModelSpace)
                {
                    if (ent.ObjectName == "AcDbBlockReference" && !dwg.Layers.Item(ent.Layer).Lock)
                    {
                        autocad_prompt(".", false);
                        ent.Update();
                    }
                }
            }
            else
            {
                if (BlockRef != null) BlockRef.Update();
            }
            // Redraws the application once after the updates.
            dwg.Application.Update();
        }

        /// <summary>
        /// Lade Layerliste ins Combobox vom Formular EDIT - Function Erschienungsbild
        /// </summary>
        private static void FillLayersCombobox()
        {
            // The list is rebuilt from the drawing's layers in collection order; the combo keeps
            // the wrappers so set_act_block can match by layer name.
            MainForm.cmbLayers.Items.Clear();
            foreach (AutoCAD.AcadLayer layer in dwg.Layers)
            {
                MainForm.cmbLayers.Items.Add(new ComboBoxLayer(layer));
            }
        }

        /// <summary>
        /// Zentrale Funktion Anzeige Blockinhalt im Formular TreeView_2:
        /// – Zeige Elemente im Block
        /// – Mit hervorheben im Autocad
        /// – Zoom2Block
        /// </summary>
        /// <param name="mode">
        /// The mode.
        /// </param>
        /// <param name="block">
        /// The block.
        /// </param>
        public static void set_act_block(CurrentBlockModesEnum mode, AutoCAD.AcadBlockReference block = null)
        {
            // In open mode the mode argument is ignored and only the original state is restored.
            if (IsOpenMode)
            {
                ToOriState(block);
            }
            else
            {
                // Any previous marker is removed before a new display; the highlight modes create
                // a new one below.
                del_ep_point();
                if (block != null)
                {
                    // Apart from the caption, the edit hide and ToOriState, this branch reads the
                    // shared BlockRef, BlockDefinition, BlockRefTransform and CurrentTreeNode
                    // rather than the block argument, so those must describe the same reference.
                    MainForm.ClearList();
                    MainForm.Text = form_caption + " -- " + block.Name;
                    // The node image chooses the button state: 22 open, 2 locked, any other a
                    // normal reference.
                    if (CurrentTreeNode.SelectedImageIndex == 22)
                    {
                        // Open Mode
                        ini_cmd(ApplicationInitModesEnum.is_open_mode);
                    }
                    else if (CurrentTreeNode.SelectedImageIndex == 2)
                    {
                        // Locked Mode
                        ini_cmd(ApplicationInitModesEnum.selected_locked);
                    }
                    else
                    {
                        ini_cmd(ApplicationInitModesEnum.selected_blockref);
                    }

                    if (BlockRef.HasAttributes)
                    {
                        // Attribute-Anzeige im Formular
                        MainForm.lvwSelection.BeginUpdate();
                        // Each attribute becomes a row: an empty first column, the tag with (std)
                        // or (const), and the value. The row Tag keeps the reference's ObjectID
                        // and the value cell's Tag the attribute's ObjectID for later edits.
                        varAttributes = BlockRef.GetAttributes();
                        ListViewItem l;
                        foreach (dynamic item in (dynamic)varAttributes)
                        {
                            var row = new string[] { "", item.TagString + " (std)", item.TextString };
                            l = new ListViewItem(row);
                            // To AttributePosition in Property of List Item
                            l.Tag = BlockRef.ObjectID;
                            l.SubItems[2].Tag = item.ObjectID;
                            l.ImageIndex = 19;
                            MainForm.lvwSelection.Items.Add(l);
                        }
                        varAttributes = BlockRef.GetConstantAttributes();
                        foreach (dynamic item in (dynamic)varAttributes)
                        {
                            var row = new string[] { "", item.TagString + " (const)", item.TextString };
                            l = new ListViewItem(row);
                            // To AttributePosition in Property of List Item
                            l.Tag = BlockRef.ObjectID;
                            l.SubItems[2].Tag = item.ObjectID;
                            l.ImageIndex = 19;
                            MainForm.lvwSelection.Items.Add(l);
                        }
                        MainForm.lvwSelection.EndUpdate();
                    }
                    else
                    {
                        varAttributes = null;
                    }

                    // --- HIER BEGINNT DIE WERTE-DARSTELLUNG* UND KEINE RÜCKSETZUNGEN PASSIEREN
                    MainForm.bSettingValues = true; // set value change behavior for mainform textboxes !!!!
                    // Rounds to at most two decimals without trailing zeros, e.g. 3.14159 gives
                    // "3.14" and 12.0 gives "12"; a point in the result is then swapped for
                    // DezimalTrennzeichen.
                    const string Format1 = "{0:####0.##}"; // Formatierung für alle Infobox-Werte
                    // Selects the layer entry whose name equals the reference's layer; with no
                    // match FirstOrDefault yields an empty wrapper, IndexOf returns -1 and the
                    // selection is cleared.
                    MainForm.cmbLayers.SelectedIndex = MainForm.cmbLayers.Items.IndexOf(MainForm.cmbLayers.Items.OfType<ComboBoxLayer>().FirstOrDefault(item => item.layer.Name == BlockRef.Layer));
                    MainForm.txtInsertX.Text = string.Format(Format1, BlockRef.InsertionPoint[0]).Replace(".", BE_Utility.DezimalTrennzeichen);
                    MainForm.txtInsertY.Text = string.Format(Format1, BlockRef.InsertionPoint[1]).Replace(".", BE_Utility.DezimalTrennzeichen);
                    MainForm.txtInsertZ.Text = string.Format(Format1, BlockRef.InsertionPoint[2]).Replace(".", BE_Utility.DezimalTrennzeichen);
                    // The rotation is shown in degrees with six decimals.
                    MainForm.txtRotation.Text = (dwg.Utility.AngleToString(BlockRef.Rotation, AutoCAD.AcAngleUnits.acDegrees, 6).Replace(".", BE_Utility.DezimalTrennzeichen));
                    MainForm.txtScaleX.Text = BlockRef.XScaleFactor.ToString();
                    MainForm.txtScaleY.Text = BlockRef.YScaleFactor.ToString();
                    MainForm.txtScaleZ.Text = BlockRef.ZScaleFactor.ToString();
                    // *** BIS HIER HIN

                    // Show only Block-Elements of a Block
                    if (form_values.show_elements)
                    {
                        MainForm.lvwSelection.BeginUpdate();
                        // Lists each entity of the definition by object type; image 23 marks
                        // visible and 24 invisible ones, and the Tag keeps the entity's ObjectID.
                        for (int i = 0; i < BlockDefinition.Count; i++)
                        {
                            var row = new string[] { "", BlockDefinition.Item(i).ObjectName };
                            ListViewItem l = new ListViewItem(row);
                            l.ImageIndex = BlockDefinition.Item(i).Visible ? 23 : 24;
                            l.Tag = BlockDefinition.Item(i).ObjectID;
                            MainForm.lvwSelection.Items.Add(l);
                        }
                        MainForm.lvwSelection.EndUpdate();
                    }

                    // ToZoom und ToZoomHighlight
                    if (mode == CurrentBlockModesEnum.ToZoomHighlight || mode == CurrentBlockModesEnum.ToZoom)
                    {
                        zoom_function();
                    }

                    // ToHighlight and ToZoomHighlight
                    if (mode == CurrentBlockModesEnum.ToZoomHighlight || mode == CurrentBlockModesEnum.ToHighlight)
                    {
                        // The copy is inserted with the compound transform, so even a nested
                        // reference appears at its world position; the active layer is switched to
                        // tempLayer for the insert and restored afterwards.
                        var _layer = dwg.ActiveLayer;
                        dwg.ActiveLayer = tempLayer;
                        HighlightBlockref = insert_block(BlockRefTransform, tempLayer.Name, BlockRef.Name);
                        set_ep_point(BlockRefTransform.Translation.ToArray()); // Rotationspunkt an die Position der Blockreferenz setzen
                        dwg.ActiveLayer = _layer;
                        HighlightBlockref.Highlight(true);
                    }

                    // Edit - Blocks
                    if (mode == CurrentBlockModesEnum.ToEdit)
                    {
                        // Hiding the real reference leaves only the copy visible; the top-level
                        // reference is refreshed so that a hidden nested one disappears there as
                        // well.
                        block.Visible = false;
                        block.Update();
                        // Update for top parent im Edit-Mode
                        if (ParentBlockRef != null && !dwg.Layers.Item(ParentBlockRef.Layer).Lock)
                        {
                            ParentBlockRef.Update();
                        }
                    }
                    dwg.Application.Update(); // Aktualisiert das aktuelle Dokument
                }
                // ToOriState also runs when block is null.
                if (mode == CurrentBlockModesEnum.ToOriState)
                {
                    ToOriState(block);
                }
                // Reset on each call outside open mode, also when block was null and the flag was
                // never raised.
                MainForm.bSettingValues = false;
            }
        }

        /// <summary>
        /// Blockeinzelteile Auswahl ändern:
        /// Elemente hinzufügen oder entfernen und Blockdefinition neu aufbauen
        /// </summary>
        /// <param name="mode">
        /// The mode.
        /// </param>
        public static void selection_set(SelectsetModesEnum mode = SelectsetModesEnum.Ask)
        {
            string key = "";
            List<AutoCAD.AcadEntity> _items;
            AutoCAD.AcadEntity item;
            double[] translation = new double[3];

            // The form is hidden while the user picks in the drawing and shown again on each way
            // out.
            MainForm.HideForm();
            del_ep_point();
            if (SelectionSet != null)
                SelectionSet.Clear();

            if (SelectionSetOpenBlock != null)
                SelectionSetOpenBlock.Clear();
            var _list = new List<AutoCAD.AcadEntity>();
            // The highlight copy is exploded into world-space parts, which form the starting
            // content of SelectionSet; the copy itself is deleted.
            if (HighlightBlockref != null)
            {
                foreach (var part in HighlightBlockref.Explode())
                {
                    _list.Add(part as AutoCAD.AcadEntity);
                }
                SelectionSet.AddItems(_list.ToArray());
                BE_Utility.SuppressEraseRule = true;
                HighlightBlockref.Delete();
                BE_Utility.SuppressEraseRule = false;
                HighlightBlockref = null;
            }
            switch (mode)
            {
                case SelectsetModesEnum.Add:
                    key = "+";
                    break;

                case SelectsetModesEnum.Remove:
                    key = "-";
                    break;

                case SelectsetModesEnum.Ask:
                default:
                    // Only + and - are offered as keywords; if GetKeyword fails, as on a cancel,
                    // the exception is caught and key stays empty.
                    dwg.Utility.InitializeUserInput(0, "+ -");
                    try
                    {
                        key = dwg.Utility.GetKeyword(Environment.NewLine + "Block-Auswahlsatz: Edit-Modus Wählen [+/-] or any other key to EXIT: ");
                    }
                    catch
                    {
                        autocad_prompt("EXIT...", false);
                    }
                    break;
            }
            if (key != "")
            {
                // For +, the current parts are highlighted while the user picks more entities; for
                // -, the user picks parts to drop.
                if (key == "+")
                {
                    autocad_prompt("ADD Elements...", false);
                    SelectionSetOpenBlock.Clear();
                    SelectionSet.Highlight(true);
                    SelectionSetOpenBlock.SelectOnScreen();
                }
                else if (key == "-")
                {
                    autocad_prompt("REMOVE Elements...", false);
                    SelectionSetOpenBlock.Clear();
                    SelectionSetOpenBlock.SelectOnScreen();
                }
                if (SelectionSetOpenBlock == null || SelectionSetOpenBlock.Count == 0) // Falls selection-Set leer ist, dann gleich ohne Abfrage raus
                {
                    leave_selection_set(_list);
                    return;
                }

                // The picks are copied out before SelectionSet is changed.
                _items = new List<AutoCAD.AcadEntity>();
                _items.AddRange(SelectionSetOpenBlock.OfType<AutoCAD.AcadEntity>());

                if (key == "+")
                {
                    SelectionSet.AddItems(_items.ToArray());
                }
                else
                {
                    // Items are removed one at a time so that a pick that is not in the set fails
                    // alone.
                    foreach (var selected in _items)
                    {
                        try
                        {
                            SelectionSet.RemoveItems(new AutoCAD.AcadEntity[] { selected });
                        }
                        catch
                        {
                            // ignored
                        }
                    }
                }

                SelectionSetOpenBlock.Highlight(false);
                dwg.Application.Update();
                if (SelectionSet == null || SelectionSet.Count == 0)
                {
                    // Either answer leaves before the definition is touched, because the rebuild
                    // below only runs in the non-empty branch.
                    MessageBox.Show("Sie haben keine Elemente in der Blockauswahl !" + Environment.NewLine + "Sind Sie sicher ?", "FRAGE", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    leave_selection_set(_list);
                    return;
                }
                else
                {
                    var selectionSetItems = new List<AutoCAD.AcadEntity>();
                    selectionSetItems.AddRange(SelectionSet.OfType<AutoCAD.AcadEntity>());
                    // The definition is emptied before the parts are written back.
                    if (BlockDefinition != null)
                    {
                        BE_Utility.SuppressEraseRule = true;
                        foreach (var _item in BlockDefinition)
                        {
                            (_item as AutoCAD.AcadEntity).Delete();
                        }
                        BE_Utility.SuppressEraseRule = false;
                    }

                    // Each part is turned back by the reference's rotation and scaled by the
                    // inverse X scale around the insertion point, then the copies are moved from
                    // the compound translation, equal to the insertion point for a top-level
                    // reference, to the definition origin. E.g. insertion (10,0), rotation 90° and
                    // scale 2: a part at (10,4) turns to (14,0), scales to (12,0) and, with origin
                    // 0, moves to (2,0), which the reference maps back to (10,4). Only X scale is
                    // undone, so a uniform scale is assumed.
                    for (var cnt = 0; cnt < SelectionSet.Count; cnt++)
                    {
                        item = selectionSetItems[cnt];
                        item.Rotate(BlockRef.InsertionPoint, BlockRef.Rotation * (-1.0));
                        item.ScaleEntity(BlockRef.InsertionPoint, (1.0 / BlockRef.XScaleFactor));
                    }

                    // CopyObjects returns the new copies inside the definition; the moves below
                    // act on those, not on the originals.
                    var objArray = (object[])dwg.CopyObjects(selectionSetItems.ToArray(), BlockDefinition);

                    translation = BlockRefTransform.Translation.ToArray();
                    foreach (var obj in objArray)
                    {
                        item = obj as AutoCAD.AcadEntity;

                        item.Move(translation, BlockDefinition.Origin);
                    }

                    // The world-space originals are erased once the definition holds the copies.
                    SelectionSet.Erase();
                    BlockRef.Visible = true;
                    // If the node had children, the tree is rebuilt with this reference as the
                    // only root, since nesting may have changed; otherwise the references are just
                    // refreshed.
                    if (CurrentTreeNode.Nodes != null && CurrentTreeNode.Nodes.Count > 0)
                    {
                        MainForm.ClearList();
                        MainForm.trvBlocksTree.Nodes.Clear();
                        CurrentTreeNode = null;
                        search_blocks_sub(BlockRef as AutoCAD.AcadEntity);
                    }
                    else
                    {
                        update_blockrefs();
                    }
                }
            }
            else
            {
                // An empty answer, or one that is neither + nor -, leaves without changes.
                leave_selection_set(_list);
                return;
            }
            dwg.Application.Update();
            MainForm.ShowForm(true);
        }

        /// <summary>
        /// Leaves selection_set without rebuilding the definition: the exploded parts of the
        /// highlight copy are erased, so the drawing is as it was, and the form is shown again.
        /// </summary>
        private static void leave_selection_set(List<AutoCAD.AcadEntity> parts)
        {
            // Replaces the set's content with the exploded parts, so Erase removes only them and
            // leaves entities the user picked in place.
            SelectionSet.Clear();
            SelectionSet.AddItems(parts.ToArray());
            SelectionSet.Erase();
            dwg.Application.Update();
            MainForm.ShowForm(true);
        }

        /// <summary>
        /// Setzt einen neuen Rotationspunkt. Die Trans-Matrix wird nicht beeinflusst.
        /// </summary>
        /// <param name="xyz">
        /// The xyz.
        /// </param>
        private static void set_ep_point(double[] xyz)
        {
            AutoCAD.AcadAcCmColor color;
            // Copies the first three coordinates, so the caller's array is not kept.
            double[] _ep_point = new double[] { xyz[0], xyz[1], xyz[2] };
            // Marker size follows the view: VIEWSIZE/100, at least 1; e.g. VIEWSIZE 500 gives a
            // torus of radius 5 with tube radius 2.5, and VIEWSIZE 40 gives radius 1.
            double viewsize = dwg.GetVariable("VIEWSIZE") / 100;
            if (viewsize < 1) viewsize = 1;

            // An existing marker is not recreated: it is scaled by that factor about its own
            // position.
            if (Ep_Point != null)
            {
                Ep_Point.ScaleEntity(Ep_Point.Position, viewsize);
                Ep_Point.Update();
            }
            else
            {
                // The color object's ProgID is built from the first two characters of the
                // application's version string.
                color = dwg.Application.GetInterfaceObject("AutoCAD.AcCmColor." + dwg.Application.Version.Substring(0, 2));
                color.SetRGB(244, 0, 0);
                Ep_Point = dwg.ModelSpace.AddTorus(_ep_point, viewsize, viewsize / 2);
                Ep_Point.TrueColor = color;
                Ep_Point.Layer = tempLayer.Name;
                Ep_Point.Update();
            }
        }

        /// <summary>
        /// Find the Angle to the X axis of a given vector
        /// </summary>
        private static double AngleFromX(double[] Vector)
        {
            // Atan2 yields -π to π; negative results are shifted by 2π into 0 to 2π, e.g. (0,-1)
            // gives -π/2 and then 3π/2.
            double _result = Math.Atan2(Vector[1], Vector[0]);
            if (_result < 0)
                _result += 2.0 * Math.PI;
            return _result;
        }

        /// <summary>
        /// Find the angle between 2 vectors
        /// </summary>
        private static double AngleTo(double[] VectorFrom, double[] VectorTo)
        {
            // Angle from the length of the cross product and the dot product, in 0 to π regardless
            // of turning direction; e.g. (1,0,0) and (0,1,0) give atan2(1,0) = π/2.
            return Math.Atan2(GetVectorLength(CrossProduct(VectorFrom, VectorTo)), DotProduct(VectorFrom, VectorTo));
        }

        /// <summary>
        /// Find the dot product of 2 vectors
        /// </summary>
        private static double DotProduct(double[] v1, double[] v2)
        {
            return v1[0] * v2[0] + v1[1] * v2[1] + v1[2] * v2[2];
        }

        /// <summary>
        /// Find the cross product of 2 vectors
        /// </summary>
        private static double[] CrossProduct(double[] v1, double[] v2)
        {
            return new double[] { v1[1] * v2[2] - v1[2] * v2[1], v1[2] * v2[0] - v1[0] * v2[2], v1[0] * v2[1] - v1[1] * v2[0] };
        }

        /// <summary>
        /// Find the length of a Vector
        /// </summary>
        private static double GetVectorLength(double[] v)
        {
            return Math.Sqrt(v[0] * v[0] + v[1] * v[1] + v[2] * v[2]);
        }

        /// <summary>
        /// Find Angle between a 2 vectors on a plane
        /// </summary>
        private static double PlanarAngle(double[] startvector, double[] endvector, double[] planeNormal)
        {
            bool bClockwise = false;
            // Both vectors are normalized first, so neither may have zero length.
            startvector = SetVectorLength(startvector, 1.0);
            endvector = SetVectorLength(endvector, 1.0);
            double[] _crossProduct = CrossProduct(startvector, endvector);
            const double tol = 0.00001;
            // Nearly parallel vectors: opposite ones such as (1,0,0) and (-1,0,0), whose X and Y
            // sums are 0, give π; (1,0,0) with itself gives 0.
            if (GetVectorLength(_crossProduct) <= tol)
            {
                if (startvector[0] + endvector[0] <= tol && startvector[1] + endvector[1] <= tol)
                    return Math.PI;
                return 0.0;
            }
            else
            {
                // When the cross product's Z points against the plane normal's Z, the turn is
                // clockwise and the result is 2π minus the angle; e.g. from (1,0,0) to (0,-1,0)
                // with normal (0,0,1) the cross product is (0,0,-1), so π/2 becomes 3π/2.
                if (_crossProduct[2] < 0 && planeNormal[2] > 0 || _crossProduct[2] > 0 && planeNormal[2] < 0)
                    bClockwise = true;

                double _Angle = AngleTo(startvector, endvector);
                if (bClockwise)
                    return 2.0 * Math.PI - _Angle;
                return _Angle;
            }
        }

        /// <summary>
        /// Insert Blockreference.
        /// </summary>
        /// <param name="transform">
        /// Transformation-Matrix
        /// </param>
        /// <param name="blocklayer">
        /// Layer für Einfügung des Blocks
        /// </param>
        /// <param name="blockname">
        /// Block-Name
        /// </param>
        /// <param name="block2delete">
        /// lösche den Block optional
        /// </param>
        /// <returns></returns>
        public static AutoCAD.AcadBlockReference insert_block(Matrix3d transform, string blocklayer, string blockname, AutoCAD.AcadBlockReference block2delete = null)
        {
            try
            {
                AutoCAD.AcadBlockReference newBlockRef;
                // block2delete is removed before the new insert.
                if (block2delete != null)
                {
                    BE_Utility.SuppressEraseRule = true;
                    block2delete.Delete();
                    BE_Utility.SuppressEraseRule = false;
                }

                // InsertBlock puts the new reference on the active layer, so the target layer is
                // made active for the insert and the previous one restored afterwards.
                var activeLayer = dwg.ActiveLayer;
                var hostLayer = dwg.Layers.Item(blocklayer);
                dwg.ActiveLayer = hostLayer;
                // Rotation aus der X-Achse, bei negativer X-Richtung umgekehrt
                double xAxisX = transform.CoordinateSystem3d.Xaxis.X;
                double xAxisY = transform.CoordinateSystem3d.Xaxis.Y;
                // A negative X direction is flipped so the rotation lies between -90° and 90°
                // (expressed in 0 to 2π), and the mirror goes into a negative X scale instead;
                // e.g. X axis (-1,0) gives rotation 0 and X scale -1.
                if (xAxisX < 0)
                {
                    xAxisX *= -1;
                    xAxisY *= -1;
                }
                var rotation = AngleFromX(new double[] { xAxisX, xAxisY });
                var xscale = transform.CoordinateSystem3d.Xaxis.Length;
                var yscale = transform.CoordinateSystem3d.Yaxis.Length;
                var zscale = transform.CoordinateSystem3d.Zaxis.Length;
                if (transform.CoordinateSystem3d.Xaxis.X < 0) xscale *= -1;
                // Y and Z scales take their sign from the Y component of the Y axis and the Z
                // component of the Z axis; a 180° turn, X axis (-1,0) and Y axis (0,-1), thus
                // becomes rotation 0 with X and Y scale -1, which is the same mapping.
                if (transform.CoordinateSystem3d.Yaxis.Y < 0) yscale *= -1;
                if (transform.CoordinateSystem3d.Zaxis.Z < 0) zscale *= -1;
                // Rounding to four decimals removes noise from the matrix, e.g. 0.99999 becomes 1.
                xscale = Math.Round(xscale, 4);
                yscale = Math.Round(yscale, 4);
                zscale = Math.Round(zscale, 4);

                var position = transform.CoordinateSystem3d.Origin.ToArray();
                newBlockRef = dwg.ModelSpace.InsertBlock(position, blockname, xscale, yscale, zscale, rotation);
                dwg.ActiveLayer = activeLayer;
                newBlockRef.Update();
                return newBlockRef;
            }
            catch (Exception ex)
            {
                // Any failure is shown in a message box and null is returned, so the caller
                // receives no reference.
                MessageBox.Show(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Einfügen eines Blocks
        /// </summary>
        /// <param name="translation">
        /// The insertion point.
        /// </param>
        /// <param name="blocklayer">
        /// The blocklayer.
        /// </param>
        /// <param name="blockname">
        /// The blockname.
        /// </param>
        /// <param name="xscale">
        /// The xscale.
        /// </param>
        /// <param name="yscale">
        /// The yscale.
        /// </param>
        /// <param name="zscale">
        /// The zscale.
        /// </param>
        /// <param name="rotation">
        /// The rotation.
        /// </param>
        /// <param name="block2delete">
        /// The block2delete.
        /// </param>
        /// <returns>
        /// </returns>
        public static AutoCAD.AcadBlockReference insert_block(
            double[] translation,
            string blocklayer,
            string blockname,
            double xscale = 1.0,
            double yscale = 1.0,
            double zscale = 1.0,
            double rotation = 0.0,
            AutoCAD.AcadBlockReference block2delete = null)
        {
            AutoCAD.AcadBlockReference _ret;
            AutoCAD.AcadLayer hostLayer, activeLayer;
            // Variant with explicit placement values and no error handling; the active layer is
            // switched the same way and restored after the insert.
            activeLayer = dwg.ActiveLayer;

            BE_Utility.SuppressEraseRule = true;
            if (block2delete != null)
            {
                block2delete.Delete();
            }
            BE_Utility.SuppressEraseRule = false;

            hostLayer = dwg.Layers.Item(blocklayer);
            dwg.ActiveLayer = hostLayer;
            _ret = dwg.ModelSpace.InsertBlock(translation, blockname, xscale, yscale, zscale, rotation);
            dwg.ActiveLayer = activeLayer;
            _ret.Update();

            return _ret;
        }

        /// <summary>
        /// Zoomfunktion aufrufen
        /// </summary>
        public static void zoom_function()
        {
            try
            {
                AutoCAD.AcadPViewport paper_vp;
                object min_vt;
                object max_vt;
                double[] _MinPoint = null;
                double[] _MaxPoint = null;
                // Does nothing without a definition, with zoom2bloc off or with an empty
                // definition.
                if (BlockDefinition == null) return;
                if (form_values.zoom2bloc && BlockDefinition.Count > 0)
                {
                    // Zooms in model space, or inside a floating viewport whose display is not
                    // locked.
                    if (dwg.ActiveSpace == AutoCAD.AcActiveSpace.acModelSpace || (dwg.MSpace && !dwg.ActivePViewport.DisplayLocked))
                    {
                        try
                        {
                            BlockRef.GetBoundingBox(out min_vt, out max_vt);
                            _MinPoint = min_vt as double[];
                            _MaxPoint = max_vt as double[];
                            // For nested references the box lies in its parent's coordinates, so
                            // it is offset by the world translation of the compound transform less
                            // the reference's own insertion point there.
                            if (CurrentTreeNode.Parent != null)
                            {
                                // E.g. a nested reference at (5,0) in its parent with compound
                                // translation (105,50) gives an offset of (100,50), added to both
                                // corners.
                                double[] insertion = BlockRef.InsertionPoint;
                                double offsetX = BlockRefTransform.Translation.X - insertion[0];
                                double offsetY = BlockRefTransform.Translation.Y - insertion[1];
                                _MinPoint[0] += offsetX;
                                _MinPoint[1] += offsetY;
                                _MaxPoint[0] += offsetX;
                                _MaxPoint[1] += offsetY;
                            }

                            // The window fits the box, then the scrollbar value divided by 10
                            // scales the view relative to it, e.g. 20 magnifies by 2.0 and 5 by
                            // 0.5.
                            dwg.Application.ZoomWindow(_MinPoint, _MaxPoint);
                            dwg.Application.ZoomScaled(MainForm.ctlZoomScrollbar.Value / 10.0, AutoCAD.AcZoomScaleType.acZoomScaledRelative);
                        }
                        catch
                        {
                            // -
                        }
                    }
                    else if (dwg.MSpace && dwg.ActivePViewport.DisplayLocked)
                    {
                        // With a locked viewport the zoom is applied in paper space by the ratio
                        // of the scrollbar value to the last stored factor, which is then updated;
                        // e.g. stored 10 and value 20 zoom by 2.0, and a repeat call with value 20
                        // zooms by 1.0.
                        paper_vp = dwg.ActivePViewport;
                        dwg.MSpace = false;
                        dwg.Application.ZoomScaled(MainForm.ctlZoomScrollbar.Value / Convert.ToDouble(form_values.zoomfactor), AutoCAD.AcZoomScaleType.acZoomScaledRelativePSpace);
                        form_values.zoomfactor = MainForm.ctlZoomScrollbar.Value.ToString();
                        dwg.MSpace = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Löschen des Rotationspunktes (EP)
        /// </summary>
        private static void del_ep_point()
        {
            // The marker is kept when it is already erased or its layer is locked; only an actual
            // delete clears Ep_Point.
            if (Ep_Point != null && !Ep_Point.IsEntityErased() && !dwg.Layers.Item(Ep_Point.Layer).Lock)
            {
                BE_Utility.SuppressEraseRule = true;
                Ep_Point.Delete();
                BE_Utility.SuppressEraseRule = false;
                Ep_Point = null;
                dwg.Application.Update();
            }
        }

        /// <summary>
        /// Ändern des Rotations-/Einfügepunktes:
        /// ändere nur Objektinhalt bzw. den Einfügepunkt der Blockreferenz.
        /// Funktion ON-OFF über im Formular MoreFunction getriggert (ctlPrimaryEP.Checked)
        /// </summary>
        /// <param name="modus">
        /// The modus.
        /// </param>
        public static void ep_change(bool modus)
        {
            double[] P = new double[3];
            double[] posActive = new double[] { 0, 0, 0 };
            MainForm.HideForm();
            try
            {
                // modus false moves the content: the picked point, converted from world to UCS
                // coordinates, is divided by the scale factors when X or Y differs from 1, and
                // each entity moves by origin minus that point. E.g. a pick at (4,2) with scale 2
                // becomes (2,1) and the content moves by (-2,-1). With the UCS that
                // GetCompoundTransformation placed active, the converted point is relative to the
                // reference's origin and axes.
                if (!modus) // Berechnung des alternativen Rotations-Punkt
                {
                    P = dwg.Utility.GetPoint(origin, "Bitte den neuen BASISPUNKT bestimmen: ");
                    P = (double[])dwg.Utility.TranslateCoordinates(P, AutoCAD.AcCoordinateSystem.acWorld, AutoCAD.AcCoordinateSystem.acUCS, 0);
                    if (BlockRef.XScaleFactor != 1 || BlockRef.YScaleFactor != 1)
                    {
                        P[0] = P[0] / BlockRef.XScaleFactor;
                        P[1] = P[1] / BlockRef.YScaleFactor;
                        P[2] = P[2] / BlockRef.ZScaleFactor;
                    }
                    foreach (AutoCAD.AcadEntity item in BlockDefinition)
                    {
                        item.Move(P, origin);
                    }
                }
                else // Festlegung des Rotations-Punktes
                {
                    // modus true moves only the reference: the converted point is added as an
                    // offset to the insertion point, e.g. insertion (100,50,0) and pick (3,4,0)
                    // give (103,54,0); the content stays.
                    P = dwg.Utility.GetPoint(origin, "Bitte den neuen EINFÜGEPUNKT bestimmen: ");
                    P = (double[])dwg.Utility.TranslateCoordinates(P, AutoCAD.AcCoordinateSystem.acWorld, AutoCAD.AcCoordinateSystem.acUCS, 0);
                    posActive[0] = BlockRef.InsertionPoint[0] + (P[0] - origin[0]);
                    posActive[1] = BlockRef.InsertionPoint[1] + (P[1] - origin[1]);
                    posActive[2] = BlockRef.InsertionPoint[2] + (P[2] - origin[2]);
                    BlockRef.InsertionPoint = posActive;
                }
                // The reference, hidden while highlighted, is shown again and the references
                // refreshed.
                BlockRef.Visible = true;
                BlockRef.Update();
                update_blockrefs();
                MainForm.ShowForm(true);
            }
            catch (Exception)
            {
                // A cancelled pick or any error lands here; the form is shown again.
                autocad_prompt("Abbruch oder Fehler - Keine Änderungen", false);
                MainForm.ShowForm(true);
            }
        }

        /// <summary>
        /// set Ori-State
        /// </summary>
        /// <param name="block"></param>
        private static void ToOriState(AutoCAD.AcadBlockReference block = null)
        {
            // Removes the highlight copy first, then shows the given reference again and refreshes
            // its top-level parent; errors from that refresh are ignored.
            if (HighlightBlockref != null)
            {
                BE_Utility.SuppressEraseRule = true;
                HighlightBlockref.Delete();
                BE_Utility.SuppressEraseRule = false;
                HighlightBlockref = null;
                tempBlockref = null;
            }
            if (block != null)
            {
                block.Visible = true;
                block.Update();
                // Update for top parent im Edit-Mode
                try
                {
                    if (ParentBlockRef != null && !dwg.Layers.Item(ParentBlockRef.Layer).Lock)
                    {
                        ParentBlockRef.Update();
                    }
                }
                catch
                {
                    // ignored
                }
            }
            // The UCS is reset in each case, also when block is null.
            set_ori_bks();
            dwg.Application.Update();
        }

        /// <summary>
        /// Setze origineales Benutzer-Koordinatensystem oder temporäres Benutzer-Koordinatensystem
        /// </summary>
        public static void set_ori_bks()
        {
            // Without a saved UCS one named Welt with world origin and axes is added and made
            // active; otherwise the UCS saved by show_BE becomes active again.
            if (originalUCS == null)
            {
                dwg.ActiveUCS = dwg.UserCoordinateSystems.Add(new double[3], new double[] { 1, 0, 0 }, new double[] { 0, 1, 0 }, "Welt");
            }
            else
            {
                dwg.ActiveUCS = originalUCS;
                dwg.Utility.Prompt(Environment.NewLine);
            }
        }

        /// <summary>
        /// Go Recursiv through the Block-Structure of the loaded drawing.
        /// </summary>
        /// <param name="modus"></param>
        /// <param name="Node"></param>
        public static void GoThroughTheStructure(RecurseModesEnum modus, TreeNode Node)
        {
            TreeNode oNode;
            // bottom_up renames the given node and then each ancestor up to the root, nearest
            // first, so the whole chain above it gets new names; BlockRef, loaded by the first
            // rename, is made visible again in between.
            if (modus == RecurseModesEnum.bottom_up)
            {
                GoThroughTheStructure_action(RecurseModesEnum.rename_block, Node);
                BlockRef.Visible = true;
                BlockRef.Update();
                if (Node.Parent != null)
                {
                    TreeNode _node = Node.Parent;
                    while (_node != null)
                    {
                        GoThroughTheStructure_action(RecurseModesEnum.rename_block, _node); // work_on_block
                        _node = _node.Parent;
                    }
                }
            }
            else
            {
                oNode = Node;
                // write_log covers the given node and each following sibling with their subtrees;
                // the other modes cover the given node's subtree only.
                if (modus == RecurseModesEnum.write_log)
                {
                    do
                    {
                        GoThroughTheStructure_SUB(modus, oNode);
                        oNode = oNode.NextNode;
                    }
                    while (oNode != null);
                }
                else
                {
                    GoThroughTheStructure_SUB(modus, oNode);
                }
            }
        }

        /// <summary>
        /// Submethod of GoThroughTheStructure
        /// </summary>
        /// <param name="modus"></param>
        /// <param name="oNode"></param>
        public static void GoThroughTheStructure_SUB(RecurseModesEnum modus, TreeNode oNode)
        {
            // Pre-order walk: a node is handled before its children, e.g. for A containing B
            // containing C the order is A, B, C. In explode_block mode root nodes are skipped, but
            // their children are still visited.
            if (modus != RecurseModesEnum.explode_block || oNode.Parent != null)
            {
                GoThroughTheStructure_action(modus, oNode);
            }
            // In Search mode the action has just added this node's children, so the loop descends
            // into them and the whole nesting gets loaded.
            if (oNode.Nodes.Count > 0)
            {
                foreach (TreeNode cNode in oNode.Nodes)
                {
                    GoThroughTheStructure_SUB(modus, cNode);
                }
            }
        }

        /// <summary>
        /// Result-Method for GoThroughTheStructure
        /// </summary>
        /// <param name="modus">
        /// The modus.
        /// </param>
        /// <param name="Node">
        /// The Node.
        /// </param>
        public static void GoThroughTheStructure_action(RecurseModesEnum modus, TreeNode Node)
        {
            string newname;
            // Nodes mark a locked reference by image index 2, as set_act_block reads it.
            var isLocked = Node.SelectedImageIndex == 2;
            if (modus == RecurseModesEnum.write_log)
            {
                Write2File(Node);
            }
            else if (modus == RecurseModesEnum.explode_block && !isLocked)
            {
                // References marked locked are not exploded; any failure resets the flag and is
                // otherwise ignored.
                try
                {
                    BlockRef = dwg.ObjectIdToObject((long)Node.Tag) as AutoCAD.AcadBlockReference;
                    autocad_prompt("Explodieren: " + BlockRef.Name, false);
                    BlockRef.Explode();
                    BE_Utility.SuppressEraseRule = true;
                    BlockRef.Delete();
                    BE_Utility.SuppressEraseRule = false;
                    dwg.Application.Update();
                    BlockRef = null;
                }
                catch
                {
                    BE_Utility.SuppressEraseRule = false;
                }
            }
            else if (modus == RecurseModesEnum.rename_block)
            {
                BlockRef = dwg.ObjectIdToObject((long)Node.Tag) as AutoCAD.AcadBlockReference;
                BlockDefinition = dwg.Blocks.Item(Node.Name);
                // Selecting the node first lets node_selected remove the previous step's
                // highlight copy while CurrentTreeNode still points at that step.
                MainForm.trvBlocksTree.SelectedNode = Node;
                CurrentTreeNode = Node;
                // New name: an 18-digit time stamp followed by the node's index among its
                // siblings, so siblings renamed within the same tick still differ.
                newname = DateTime.Now.ToString("yyyyMMddHHmmssffff") + Node.Index;
                autocad_prompt("Umbenennen: " + BlockRef.Name + " > " + newname, false);
                Node.Text = newname;
                // The tree's label-edit handler is called as if the user had typed the name, so
                // the actual rename runs there.
                MainForm.trvBlocksTree_AfterLabelEdit(null, new NodeLabelEditEventArgs(Node, newname));
            }
            else if (modus == RecurseModesEnum.Search)
            {
                get_node_struct(Node);
            }
        }

        /// <summary>
        /// Suche BlockInBlockInBlockInBlock ...
        /// </summary>
        /// <param name="Node">
        /// The Node.
        /// </param>
        /// <returns>
        /// The <see cref="long"/>.
        /// </returns>
        public static long get_node_struct(TreeNode Node)
        {
            TreeNode newNode = null;

            long _counter = 0;
            // Returns the number of child nodes added: 0 for a null node or when no definition has
            // the node's text as name.
            if (Node == null) return 0;
            try
            {
                BlockDefinition = dwg.Blocks.Item(Node.Text);
            }
            catch
            {
                return _counter;
            }
            // Each block reference in the definition becomes a child, keyed and labelled by its
            // name, with the entity's ObjectID as Tag; other entities are skipped. A second call
            // on one node adds the children again; node_selected calls it only for a node without
            // children.
            for (var i = 0; i < BlockDefinition.Count; i++)
            {
                if (BlockDefinition.Item(i) as AutoCAD.AcadBlockReference != null)
                {
                    tempBlockref = dwg.ObjectIdToObject(BlockDefinition.Item(i).ObjectID) as AutoCAD.AcadBlockReference;
                    if (dwg.Layers.Item(tempBlockref.Layer).Lock)
                    {
                        newNode = Node.Nodes.Add(tempBlockref.Name, tempBlockref.Name, 2, 2);
                    }
                    else
                    {
                        if (tempBlockref.HasAttributes)
                        {
                            newNode = Node.Nodes.Add(tempBlockref.Name, tempBlockref.Name, 19, 20);
                        }
                        else
                        {
                            newNode = Node.Nodes.Add(tempBlockref.Name, tempBlockref.Name, 12, 11);
                        }
                    }
                    newNode.Tag = BlockDefinition.Item(i).ObjectID;
                    _counter++;
                }
            }
            // The counter shows root nodes only.
            MainForm.lbl_1_Counter.Text = MainForm.trvBlocksTree.Nodes.Count.ToString();
            return _counter;
        }

        /// <summary>
        /// Write2File - Protokoll-Fenster
        /// </summary>
        /// <param name="oNode">
        /// The oNode.
        /// </param>
        public static void Write2File(TreeNode oNode)
        {
            int cnt;
            // Depth is the number of parts in the node's full path, split at backslashes: a root
            // "A" writes "1.A", its child "B" writes "2.B".
            string _path = oNode.FullPath;
            string[] pathArray = _path.Split(new string[] { "\\" }, System.StringSplitOptions.None);
            cnt = pathArray.Length;
            logfile.WriteLine(cnt + "." + oNode.Text);
        }

        public static void normal_form()
        {
            // The small form is hidden only if one was created; the main form is shown again.
            if (_SmallForm != null) SmallForm.Visible = false;
            MainForm.ShowForm(true);
        }

        public static void small_form()
        {
            // Reuses a live small form, otherwise shows a new one owned by the AutoCAD window,
            // then places it where the main form is and hides the main form. BlockDefinition and
            // CurrentTreeNode must be set.
            if (_SmallForm != null && !SmallForm.Disposing && !SmallForm.IsDisposed)
            {
                SmallForm.Visible = true;
            }
            else
            {
                SmallForm.Show(BE_Utility.AcadMainForm);
            }
            SmallForm.Location = MainForm.Location;
            SmallForm.Text = " -- I S O P E N --";
            SmallForm.txtBlockName.Text = BlockDefinition.Name;
            // Image 22 marks the open node, as in open_block.
            CurrentTreeNode.ImageIndex = CurrentTreeNode.SelectedImageIndex = 22;
            if (_MainForm != null) MainForm.HideForm();
        }

        /// <summary>
        /// Application init
        /// </summary>
        /// <returns>
        /// </returns>
        public static AutoCAD.AcadDocument GetActiveDrawing()
        {
            // Returns the document active at this moment; show_BE stores it in dwg.
            return BE_Utility.ThisApplication.ActiveDocument;
        }

        /// <summary>
        /// Win32 call that reads the asynchronous state of a virtual key.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetAsyncKeyState", CharSet = CharSet.Ansi)]
        public static extern short GetAsyncKeyState(int vKey);

        /// <summary>
        /// check key_code press
        /// </summary>
        /// <param name="KCode">
        /// The K code.
        /// </param>
        /// <param name="KText">
        /// The K text.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public static bool CompKey(int KCode, string KText)
        {
            // True only when the returned state equals this one value; other combinations of state
            // bits give false.
            return GetAsyncKeyState(KCode) == -32767;
        }

        /// <summary>
        /// create_new
        /// </summary>
        /// <param name="blockExists">
        /// Whether a block of that name exists already; its content is then replaced.
        /// </param>
        /// <param name="NewString">
        /// The new string.
        /// </param>
        public static void CREATE_NEW(bool blockExists, string NewString)
        {
            var list_of_entities = new List<AutoCAD.AcadEntity>();
            double[] _Point;
            SelectionSet.Clear();
            // The base point is picked without a rubber-band base, then the entities are selected;
            // viewports are dropped from the selection.
            _Point = dwg.Utility.GetPoint(Type.Missing, "Block-Basispunkt bitte Wählen:");
            SelectionSet.SelectOnScreen();
            list_of_entities.AddRange(SelectionSet.OfType<AutoCAD.AcadEntity>().Where(item => (item.ObjectName != "AcDbViewport")));
            // An existing definition is emptied first.
            if (blockExists)
            {
                BE_Utility.SuppressEraseRule = true;
                foreach (AutoCAD.AcadEntity element in dwg.Blocks.Item(NewString))
                {
                    element.Delete();
                }
                BE_Utility.SuppressEraseRule = false;
            }
            // Add returns the existing definition when the name is already taken, so with
            // blockExists true the new content replaces the old.
            tempBlockDefinition = dwg.Blocks.Add(origin, NewString);
            if (list_of_entities != null && list_of_entities.Count > 0)
            {
                // The selection is copied into the definition, the originals are deleted and the
                // copies moved by origin minus the base point, so the base point becomes the
                // definition's origin; e.g. base (50,20) and an entity at (55,20) give (5,0).
                var copies = (object[])dwg.CopyObjects(list_of_entities.ToArray(), tempBlockDefinition);
                BE_Utility.SuppressEraseRule = true;
                for (var i = 0; i < list_of_entities.Count; i++)
                {
                    list_of_entities[i].Delete();
                }
                BE_Utility.SuppressEraseRule = false;
                foreach (var copy in copies)
                {
                    var ent = copy as AutoCAD.AcadEntity;
                    ent.Move(_Point, origin);
                }
            }
            // A new reference at the base point on layer 0, unscaled and unrotated, puts the
            // content back where it was; the tree then shows this reference alone.
            BlockRef = insert_block(_Point, "0", NewString, 1.0, 1.0, 1.0, 0.0, null);
            autocad_prompt("Neuen Block erstellt:  " + NewString, true);
            MainForm.trvBlocksTree.Nodes.Clear();
            MainForm.ClearList();
            CurrentTreeNode = null;
            search_blocks_sub(BlockRef as AutoCAD.AcadEntity);
        }

        /// <summary>
        /// Prompt-Ausgabe in AutoCAD Command-Line
        /// </summary>
        /// <param name="msg">
        /// The msg.
        /// </param>
        /// <param name="cr">
        /// The cr.
        /// </param>
        public static void autocad_prompt(string msg, bool cr)
        {
            // cr adds a line break after the message, not before it.
            dwg.Utility.Prompt(cr ? msg + Environment.NewLine : msg);
        }

        /// <summary>
        /// Prüfen, ob Blockname in Zeichnung schon vorhanden ist
        /// </summary>
        /// <param name="NewString">
        /// Blockname
        /// </param>
        /// <returns>
        /// true oder false
        /// </returns>
        public static bool check_exist_block(string NewString)
        {
            // Exact, case-sensitive comparison against each definition name in the drawing,
            // layouts included.
            return dwg.Blocks.OfType<AutoCAD.AcadBlock>().Any(block => block.Name == NewString);
        }

        public static void node_selected(TreeNode Node)
        {
            try
            {
                MainForm.trvBlocksTree.SelectedNode = Node;
                Node.EnsureVisible();
                // Definition mode: model and paper space layouts are not treated as blocks; any
                // other definition is loaded and the definition buttons enabled.
                if (form_values.show_intern_blocks)
                {
                    if (!Node.Text.StartsWith("*Model") && !Node.Text.StartsWith("*Paper"))
                    {
                        ini_cmd(ApplicationInitModesEnum.selected_internblock);
                        BlockDefinition = dwg.Blocks.Item(Node.Text);
                    }
                    else
                    {
                        ini_cmd(ApplicationInitModesEnum.selected_nothing);
                    }
                    CurrentTreeNode = Node;
                }
                else
                {
                    // Before switching, the previous node goes back to a regular font and, if its
                    // highlight copy still exists, that copy is deleted and BlockRef shown again;
                    // this has to happen while BlockRef still holds the previous reference.
                    if (CurrentTreeNode != null)
                    {
                        if (CurrentTreeNode.NodeFont != null && CurrentTreeNode.NodeFont.Bold == true)
                        {
                            CurrentTreeNode.NodeFont = new Font(MainForm.trvBlocksTree.Font, FontStyle.Regular);
                            // Assigning the text again after a font change makes the tree lay the
                            // node out anew.
                            CurrentTreeNode.Text += string.Empty;
                            if (HighlightBlockref != null && HighlightBlockref.IsEntityErased() == false)
                            {
                                BE_Utility.SuppressEraseRule = true;
                                HighlightBlockref.Delete();
                                BE_Utility.SuppressEraseRule = false;
                                if (BlockRef.Visible == false)
                                {
                                    BlockRef.Visible = true;
                                    BlockRef.Update();
                                }
                                HighlightBlockref = null;
                            }
                        }
                    }
                    CurrentTreeNode = Node;
                    Node.NodeFont = new Font(MainForm.trvBlocksTree.Font, FontStyle.Bold);
                    Node.Text += string.Empty;
                    if (Node.PrevNode != null)
                    {
                        Node.PrevNode.NodeFont = new Font(MainForm.trvBlocksTree.Font, FontStyle.Regular);
                        Node.PrevNode.Text += string.Empty;
                    }
                    if (Node.Parent != null) // Update for parent node
                    {
                        Node.Parent.NodeFont = new Font(MainForm.trvBlocksTree.Font, FontStyle.Regular);
                        Node.Parent.Text += string.Empty;
                    }
                    // Children are loaded once per node, on its first selection: with
                    // all_struct_click the whole nesting below it, otherwise one level.
                    if (MainForm.trvBlocksTree.Tag != null)
                    {
                        if (MainForm.trvBlocksTree.Tag.ToString() == "SHOWALL" || MainForm.trvBlocksTree.Tag.ToString() == "SHOWBLOCKREF")
                        {
                            if (Node.Nodes.Count == 0)
                            {
                                if (form_values.all_struct_click)
                                {
                                    GoThroughTheStructure(RecurseModesEnum.Search, Node);
                                }
                                else
                                {
                                    get_node_struct(Node);
                                }
                            }
                        }
                    }
                    Node.Expand();
                    Node.EnsureVisible();
                    try
                    {
                        // Show Options of this Block
                        BlockDefinition = dwg.Blocks.Item(Node.Text);
                        BlockRef = dwg.ObjectIdToObject((long)Node.Tag) as AutoCAD.AcadBlockReference;
                        // GetCompoundTransformation also makes a temporary UCS at the reference
                        // active.
                        BlockRefTransform = GetCompoundTransformation(CurrentTreeNode);
                        // ParentBlockRef becomes the root node's reference, the top-level
                        // reference in model space; for a root node it is null.
                        if (Node.Parent != null)
                        {
                            var lastNode = Node;
                            while (lastNode.Parent != null)
                            {
                                lastNode = lastNode.Parent;
                            }
                            ParentBlockRef = dwg.ObjectIdToObject((long)lastNode.Tag) as AutoCAD.AcadBlockReference;
                        }
                        else
                        {
                            ParentBlockRef = null;
                        }

                        // Errors while loading the node are swallowed here; the tree still gets
                        // the focus.
                        set_act_block(CurrentBlockModesEnum.ToZoomHighlight, BlockRef);
                    }
                    catch
                    {
                        // -
                    }
                    MainForm.trvBlocksTree.Focus();
                }
            }
            catch (Exception E)
            {
                // Any other failure shows the exception, restores the UCS, warns and closes the
                // form.
                MessageBox.Show(E.ToString());
                set_ori_bks();
                MessageBox.Show("Fehler bei Selektieren des Blockes (ev. bereits gelöscht oder nicht mehr aktuell)", "Achtung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                MainForm.Close();
            }
        }
        #endregion From SELRADEX

        #endregion Public Methods

        internal static Autodesk.AutoCAD.ApplicationServices.Document dwg_net
        {
            get
            {
                // The .NET view of the active document, or null when none is active; GetTransform,
                // ApplyTransform and RenameBlockRef do nothing without it.
                if (Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument != null)
                {
                    return Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                }
                else
                {
                    return null;
                }
            }
        }

        #region Public Enums

        /// <summary>
        /// Button states applied by ini_cmd.
        /// </summary>
        public enum ApplicationInitModesEnum
        {
            selected_blockref = 1,
            selected_internblock = 2,
            selected_nothing = 3,
            is_open_mode = 4,
            selected_locked = 5
        }

        /// <summary>
        /// Display modes for set_act_block; ToZoomHighlight combines the zoom with the highlight
        /// copy, ToEdit hides the real reference.
        /// </summary>
        public enum CurrentBlockModesEnum
        {
            ToHighlight = 1,
            ToZoom = 2,
            ToZoomHighlight = 3,
            ToEdit = 4,
            ToOriState = 5
        }

        public enum ExternalBlockPropertiesEnum
        {
            xlayer = 1,
            xep = 2,
            xbp = 3,
            xrot = 4,
            xscalex = 5,
            xscaley = 6,
            xscalez = 7,
            xselection = 8,
            xattrib = 9,
            xmoon_sun = 10
        }

        /// <summary>
        /// Walk modes for GoThroughTheStructure; bottom_up follows parents, the others descend.
        /// </summary>
        public enum RecurseModesEnum
        {
            write_log = 1,
            explode_block = 2,
            rename_block = 3,
            Search = 4,
            bottom_up = 5
        }

        /// <summary>
        /// Mode for selection_set; Ask prompts for + or - at the command line.
        /// </summary>
        public enum SelectsetModesEnum
        {
            Add = 0,
            Remove = 1,
            Ask = 2
        }

        #endregion Public Enums

        #region Technic from AutoCAD .net to AutoCAD COM

        private static Autodesk.AutoCAD.Geometry.Matrix3d GetTransform(long objectID_com)
        {
            // Convert the external Id back to a ObjectId
            var objectID_net = new Autodesk.AutoCAD.DatabaseServices.ObjectId(new IntPtr(objectID_com));
            Matrix3d transform = default;

            // Kein aktives .net-Dokument: leere Matrix zurückgeben
            if (dwg_net == null)
            {
                return transform;
            }

            // Get the database
            var db = dwg_net.Database;

            // Get the block in the database
            using (var transaction = db.TransactionManager.StartTransaction())
            {
                // The reference's BlockTransform maps its definition's coordinates into its
                // owner's space, which for a nested reference is the parent definition. An erased
                // or non-reference object, like a missing document, leaves the default matrix.
                var oBlockRef = transaction.GetObject(objectID_net, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead, true) as Autodesk.AutoCAD.DatabaseServices.BlockReference;
                if (oBlockRef != null && !oBlockRef.IsErased)
                {
                    transform = oBlockRef.BlockTransform;
                }
                // The transaction only reads; committing ends it.
                transaction.Commit();
            }
            return transform;
        }

        /// <summary>
        /// Transformiert ein COM-Element über die .net-Schnittstelle
        /// </summary>
        /// <param name="Entity_com">
        /// The Entity_com.
        /// </param>
        /// <param name="transform_net">
        /// The transform_net.
        /// </param>
        private static void ApplyTransform(AutoCAD.AcadEntity Entity_com, Matrix3d transform_net)
        {
            // Convert the external Id back to a ObjectId
            var objectID_net = new Autodesk.AutoCAD.DatabaseServices.ObjectId(new IntPtr(Entity_com.ObjectID));

            // Kein aktives .net-Dokument: nichts tun
            if (dwg_net == null)
            {
                return;
            }

            // Get the database
            Autodesk.AutoCAD.DatabaseServices.Database db = dwg_net.Database;

            // Get the entity in the database
            using (var transaction = db.TransactionManager.StartTransaction())
            {
                // The entity is opened for write and transformed through the .NET API, then
                // refreshed through COM so the change shows.
                var Entity = transaction.GetObject(objectID_net, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite, true) as Autodesk.AutoCAD.DatabaseServices.Entity;
                if (Entity != null && !Entity.IsErased)
                {
                    Entity.TransformBy(transform_net);
                }
                transaction.Commit();
            }
            Entity_com.Update();
        }

        #endregion Technic from AutoCAD .net to AutoCAD COM

        #region ExternalBlock open and select Prop

        public static void node_click2(ExternalBlockPropertiesEnum prop, TreeNode node)
        {
            switch (prop)
            {
                case ExternalBlockPropertiesEnum.xlayer:
                    {
                        break;
                    }

                case ExternalBlockPropertiesEnum.xep:
                    {
                        break;
                    }

                case ExternalBlockPropertiesEnum.xbp:
                    {
                        break;
                    }

                case ExternalBlockPropertiesEnum.xselection:
                    {
                        break;
                    }

                case ExternalBlockPropertiesEnum.xmoon_sun:
                    {
                        break;
                    }

                case ExternalBlockPropertiesEnum.xattrib:
                    {
                        break;
                    }
            }
        }

        #endregion ExternalBlock open and select Prop

        #region Vector-Funktionen

        public static double[] SetVectorLength(double[] v, double d)
        {
            // Scales the vector to length d: e.g. (3,4,0) with d 10 has length 5 and scale 2,
            // giving (6,8,0). The input must not have zero length.
            double scale = d / Math.Sqrt(((v[0] * v[0]) + (v[1] * v[1]) + (v[2] * v[2])));
            return new double[] { v[0] * scale, v[1] * scale, v[2] * scale };
        }

        #endregion Vector-Funktionen

        #region Technic

        private static Matrix3d GetCompoundTransformation(TreeNode selectedNode)
        {
            try
            {
                long blockId = (long)selectedNode.Tag;

                // Starts from the selected reference's transform and pre-multiplies each
                // ancestor's, so the result is root × … × parent × selected and maps the selected
                // definition's coordinates to world coordinates.
                Matrix3d transformMatrix = GetTransform(blockId);

                // Go from node to node to calculate the transformations
                // The goal is show all Blocks in the Tree that the selected block is dependent to
                TreeNode node = selectedNode;
                while (node.Parent != null)
                {
                    node = node.Parent;
                    blockId = (long)node.Tag;
                    transformMatrix = transformMatrix.PreMultiplyBy(GetTransform(blockId));
                }
                var origin = transformMatrix.CoordinateSystem3d.Origin.ToArray();
                var xAxis = transformMatrix.CoordinateSystem3d.Xaxis.ToArray();
                // The UCS axes are turned to point toward positive X and Y and stretched to 10000
                // units, so the UCS follows the reference's rotation without taking on a mirror;
                // the stretched axis points only give direction.
                if (xAxis[0] < 0)
                {
                    xAxis[0] *= -1;
                    xAxis[1] *= -1;
                    xAxis[2] *= -1;
                }
                xAxis = SetVectorLength(xAxis, 10000);
                var yAxis = transformMatrix.CoordinateSystem3d.Yaxis.ToArray();
                if (yAxis[1] < 0)
                {
                    yAxis[0] *= -1;
                    yAxis[1] *= -1;
                    yAxis[2] *= -1;
                }
                yAxis = SetVectorLength(yAxis, 10000);
                // These locals hide the static xAxisPnt and yAxisPnt, which stay unchanged.
                double[] xAxisPnt, yAxisPnt;
                xAxisPnt = new double[] { origin[0] + xAxis[0], origin[1] + xAxis[1], origin[2] + xAxis[2] };
                yAxisPnt = new double[] { origin[0] + yAxis[0], origin[1] + yAxis[1], origin[2] + yAxis[2] };

                try
                {
                    // The UCS name is fixed and Add can fail on repeat calls, so any failure is
                    // swallowed and the previous UCS stays active. The matrix is returned either
                    // way.
                    // tempUCS is the one that the close cleanup deletes.
                    dwg.ActiveUCS = tempUCS = dwg.UserCoordinateSystems.Add(origin, xAxisPnt, yAxisPnt, "BEtmpUCS");
                }
                catch
                {
                    // ignored
                }
                return transformMatrix;
            }
            catch (Exception Ex)
            {
                // Errors show a message and return the default matrix.
                MessageBox.Show(Ex.ToString());
                return default;
            }
        }
        #endregion Technic

        #region RenameAllBlocks

        /// <summary>
        /// Benennt die Blockdefinition und rekursiv die enthaltenen Blockreferenzen neu
        /// </summary>
        /// <param name="parentName">String des Blocknamen</param>
        internal static void RenameBlocks(string parentName)
        {
            // Renames the given definition, which affects each reference to it, then gives each
            // nested reference its own copy; index counts up across the whole walk so names differ
            // even within one tick.
            AutoCAD.AcadBlock blkdef = dwg.Blocks.Item(parentName);
            int index = 0;
            string newName;
            string txtHolder = MainForm.Text;
            MainForm.Text = "Bitte Warten - Blöcke werden umbenannt!";
            // The form is disabled and retitled during the walk.
            MainForm.Enabled = false;
            // E.g. the top definition gets the time stamp with 0, the first nested reference 1,
            // and so on.
            newName = DateTime.Now.ToString("yyyyMMddHHmmssffff") + index;
            index++;
            autocad_prompt("Umbenennen: " + blkdef.Name + " > " + newName, false);
            blkdef.Name = newName;
            RecurseBlockDef(blkdef, ref index);
            // The highlight copy is dropped, then the tree is rebuilt and the first root selected.
            if (HighlightBlockref != null)
            {
                BE_Utility.SuppressEraseRule = true;
                HighlightBlockref.Delete();
                BE_Utility.SuppressEraseRule = false;
                HighlightBlockref = null;
                tempBlockref = null;
            }
            MainForm.Enabled = true;
            MainForm.Text = txtHolder;
            search_blocks();
            if (MainForm.trvBlocksTree.Nodes.Count > 0) MainForm.trvBlocksTree.SelectedNode = MainForm.trvBlocksTree.Nodes[0];
        }

        /// <summary>
        /// Die aktuelle Blockdefinition wird aufgenommen und ein Neuname zugeordnet, damit diese nicht mit Originaldata überschrieben wird
        /// Es wird geprüft ob sich eine ReferenzBlock in der Blockdefinition befindet, falls ja, wird die Blockdefiniton des ReferenzBlocks wieder aufgenommen
        /// und an einer Rekursiv-Funktion erneut aufgerufen.
        /// </summary>
        /// <param name="parent">Blockdefinition des Elterblockes</param>
        /// <param name="index">Index-Mängelvermeidung</param>
        [Obsolete]
        private static void RecurseBlockDef2(AutoCAD.AcadBlock parent, ref int index)
        {
            string _BlockRefName = "";
            _BlockRefName = DateTime.Now.ToString("yyyyMMddHHmmssffff") + index;
            index++;
            autocad_prompt("Umbenennen: " + parent.Name + " > " + _BlockRefName, false);
            parent.Name = _BlockRefName;
            for (var i = 0; i < parent.Count; i++)
            {
                if (form_values.rename_sub_struct)
                {
                    if (parent.Item(i).ObjectName == "AcDbBlockReference")
                    {
                        AutoCAD.AcadBlock parentChild = null;
                        try
                        {
                            parentChild = dwg.Blocks.Item((parent.Item(i) as AutoCAD.AcadBlockReference).Name);
                        }
                        catch
                        {
                            parentChild = null;
                        }
                        if (parentChild != null)
                        {
                            RecurseBlockDef(parentChild, ref index);
                        }
                    }
                    else
                    {
                        _BlockRefName = "";
                    }
                }
            }
        }

        /// <summary>
        /// Die in der Blockdefinition enthaltenen Blockreferenzen erhalten eine neue, eigene Blockdefinition,
        /// damit diese nicht mit Originaldaten überschrieben werden. Die neuen Blockdefinitionen werden rekursiv weiter bearbeitet.
        /// </summary>
        /// <param name="parent">Blockdefinition des Elterblockes</param>
        /// <param name="index">Index-Mängelvermeidung</param>
        private static void RecurseBlockDef(AutoCAD.AcadBlock parent, ref int index)
        {
            string _BlockRefName = "";
            AutoCAD.AcadBlockReference child;
            // For each entity of parent: with rename_sub_struct on, a block reference gets a copy
            // of its definition under a new name and is pointed at it, and the walk recurses into
            // that copy so deeper references get copies too. With the flag off, or for other
            // entities, the name stays empty and nothing recurses.
            for (int j = 0; j < parent.Count; j++)
            {
                if (form_values.rename_sub_struct)
                {
                    if (parent.Item(j).ObjectName == "AcDbBlockReference")
                    {
                        _BlockRefName = DateTime.Now.ToString("yyyyMMddHHmmssffff") + index;
                        index++;
                        child = parent.Item(j) as AutoCAD.AcadBlockReference;
                        autocad_prompt("Umbenennen: " + child.Name + " > " + _BlockRefName + " ", false);
                        BE_Utility.SuppressEraseRule = true;
                        RenameBlockRef(child.ObjectID, _BlockRefName);
                        BE_Utility.SuppressEraseRule = false;
                    }
                    else
                    {
                        _BlockRefName = "";
                    }
                }
                AutoCAD.AcadBlock parentChild = null;
                try
                {
                    // If the copy failed, Item throws, the lookup yields null and that branch is
                    // not followed.
                    if (_BlockRefName != "")
                        parentChild = dwg.Blocks.Item(_BlockRefName);
                }
                catch
                {
                    parentChild = null;
                }
                if (parentChild != null)
                {
                    RecurseBlockDef(parentChild, ref index);
                }
            }
        }

        /// <summary>
        /// Erstellt eine Kopie der Blockdefinition unter neuem Namen und weist sie der Blockreferenz zu
        /// </summary>
        /// <param name="objectID_com">ObjectID der Blockreferenz</param>
        /// <param name="newName">Neuer Blockname</param>
        private static void RenameBlockRef(long objectID_com, string newName)
        {
            if (dwg_net == null) return;
            // Convert the external Id back to a ObjectId
            var objectID_net = new Autodesk.AutoCAD.DatabaseServices.ObjectId(new IntPtr(objectID_com));

            // Get the database
            Autodesk.AutoCAD.DatabaseServices.Database db = dwg_net.Database;

            // Get the block in the database
            var transaction = db.TransactionManager.StartTransaction();
            try
            {
                // Acts only on a live block reference; anything else aborts the transaction.
                if (transaction.GetObject(objectID_net, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite, true) is Autodesk.AutoCAD.DatabaseServices.BlockReference oBlockRef && !oBlockRef.IsErased)
                {
                    var myTableId = oBlockRef.BlockTableRecord;
                    var oBtr = (Autodesk.AutoCAD.DatabaseServices.BlockTableRecord)transaction.GetObject(myTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead, true);
                    var blockTable = (Autodesk.AutoCAD.DatabaseServices.BlockTable)transaction.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite, true);
                    // The new record gets the given name, so that name must be unused, else Add
                    // throws and the transaction is aborted.
                    var newBlockTableRecord = new Autodesk.AutoCAD.DatabaseServices.BlockTableRecord();
                    newBlockTableRecord.Name = newName;
                    var newBlockTableRecordId = blockTable.Add(newBlockTableRecord);
                    transaction.AddNewlyCreatedDBObject(newBlockTableRecord, true);
                    var entityIds = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
                    // The entities of the old definition are deep-cloned into the new record, and
                    // only this reference is switched to it; other references keep the old
                    // definition.
                    foreach (var obj in oBtr)
                    {
                        entityIds.Add(obj);
                    }
                    var map = new Autodesk.AutoCAD.DatabaseServices.IdMapping();
                    db.DeepCloneObjects(entityIds, newBlockTableRecordId, map, true);
                    oBlockRef.BlockTableRecord = newBlockTableRecord.Id;
                    transaction.Commit();
                }
                else
                {
                    transaction.Abort();
                }
            }
            catch
            {
                transaction.Abort();
            }
            finally
            {
                // The transaction is disposed on each path.
                transaction?.Dispose();
            }
        }

        #endregion RenameAllBlocks
    }
}

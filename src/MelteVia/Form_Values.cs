/*
 * Groups integer, boolean and string settings as public fields with no methods. Fields without an
 * initializer start at zero, false or null.
 */
namespace MelteVia
{
    public class Form_Values
    {
        public int top;
        public int left;
        public int height;
        /// <summary>
        /// The zoom factor is kept as text, not a number, and starts as the string "1".
        /// </summary>
        public string zoomfactor = "1";
        public int splitter_X;
        public int splitter_Y;

        public bool autoname;
        /// <summary>
        /// These two are the only integer fields given non-zero starting values.
        /// </summary>
        public int act_function = 5;
        public int act_functionBL = 8;

        public bool listsort;
        public bool zoom2bloc;
        public bool all_struct_click;
        public bool rename_sub_struct;
        public bool rename_top_struct;
        public bool show_elements;
        public bool show_properties;

        public bool show_intern_blocks;
        public bool show_unnamed_blocks;

        public bool refresh_blockrefs;
        public bool close_after_close;
        public bool small_after_open;
        public bool show_dialog_modal;

        public string Tree_Font;
        public string Tree_FontSize;
        public string Tree2_Font;
        public string Tree2_FontSize;
        public string serial_number;
        public string license_key;
    }
}

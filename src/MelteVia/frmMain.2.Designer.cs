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
    }
}

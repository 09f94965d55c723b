using System.Linq;
using Xunit;

namespace MelteVia.Tests
{
    public class StartTests
    {
        [Fact]
        public void BE_GO_lists_top_level_references_layers_and_status() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                var form = editor.Form;
                Assert.True(form.Visible);
                Assert.Equal(new[] { "Frame", "Plate", "Tag", "Bolt", "Rack" }, form.trvBlocksTree.Nodes.Cast<System.Windows.Forms.TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "0", "Walls", "Fixed", "BEtmpLayer" }, form.cmbLayers.Items.Cast<object>().Select(i => i.ToString()));
                Assert.Equal(System.Environment.UserName + "@" + System.Environment.MachineName, form.lbl_0_Msg.Text);
                Assert.Equal("5", form.lbl_1_Counter.Text);
                Assert.Equal("7", form.lbl_2_Blocks.Text);
            }
        });
    }
}

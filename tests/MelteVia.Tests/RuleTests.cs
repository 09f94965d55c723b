/*
 * These tests cover the INI reader and writer on a temporary file, and registry reads and writes
 * under HKCU\Software\NEWBEBYMM, which is deleted first so every read starts from nothing.
 */
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace MelteVia.Tests
{
    /// <summary>The INI and registry rules that logging and the settings rest on.</summary>
    public class RuleTests
    {
        [Fact]
        public void Ini_keys_are_read_by_section_and_written_in_place() => Editor.Run(() =>
        {
            var file = Path.Combine(Path.GetTempPath(), "meltevia-rules.ini");
            try
            {
                // The file does not exist yet, so the default comes back.
                Assert.Equal("none", clsINI.GetIniKey("BE", "LOG", file, "none"));
                File.WriteAllLines(file, new[] { "; start", "[OTHER]", "LOG=2", "[be]", " log = 1 ", "[LAST]", "X=1" });
                // The section and key match regardless of case and of spaces around the key, so "
                // log = 1 " in [be] gives "1". LOG=2 in [OTHER] is ignored, and a missing key
                // gives the default.
                Assert.Equal("1", clsINI.GetIniKey("BE", "LOG", file, "0"));
                Assert.Equal("0", clsINI.GetIniKey("BE", "SERVER_PATH", file, "0"));

                clsINI.writeIniKey("BE", "LOG", "0", file);
                clsINI.writeIniKey("BE", "SERVER_PATH", "/srv", file);
                clsINI.writeIniKey("NEW", "A", "b", file);
                // An existing key is rewritten in place as KEY=value. A missing key is added at
                // the end of its section, before the next header. A missing section is appended at
                // the end of the file.
                Assert.Equal(new[] { "; start", "[OTHER]", "LOG=2", "[be]", "LOG=0", "SERVER_PATH=/srv", "[LAST]", "X=1", "[NEW]", "A=b" }, File.ReadAllLines(file));
            }
            finally
            {
                File.Delete(file);
            }
        });

        [Fact]
        public void Registry_values_that_are_missing_or_of_another_kind_read_as_the_default() => Editor.Run(() =>
        {
            // Passing false means no exception is thrown when the key tree is absent.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\NEWBEBYMM", false);
            Assert.Null(clsSysRegistry.GetRegValue<string>(@"Software\NEWBEBYMM\Window", "TOP"));
            clsSysRegistry.SetRegistryValue(@"Software\NEWBEBYMM\Window", "TOP", 12);
            clsSysRegistry.SetRegistryValue(@"Software\NEWBEBYMM\Window", "FLAG", 1, RegistryValueKind.DWord);
            Assert.Equal("12", clsSysRegistry.GetRegValue<string>(@"Software\NEWBEBYMM\Window", "TOP"));
            Assert.Null(clsSysRegistry.GetRegValue<string>(@"Software\NEWBEBYMM\Window", "LEFT"));
            Assert.Null(clsSysRegistry.GetRegValue<string>(@"Software\NEWBEBYMM\Window", "FLAG"));
            // TOP, written without a kind, reads back as the string "12" but as 0 for int. FLAG,
            // written as a DWord, reads as 1 for int but null for string. So a value of another
            // kind reads as the type's default, just as a missing one does.
            Assert.Equal(0, clsSysRegistry.GetRegValue<int>(@"Software\NEWBEBYMM\Window", "TOP"));
            Assert.Equal(1, clsSysRegistry.GetRegValue<int>(@"Software\NEWBEBYMM\Window", "FLAG"));
        });
    }
}

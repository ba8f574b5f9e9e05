/*
 * Builds a small GCF archive byte by byte, writes it to a temporary folder and drives a real
 * CGCFScape form through its private fields and methods to check what it shows and extracts.
 * WriteArchive lays out the tree and data blocks, Open writes and opens it, and Field and Call
 * reach the form's controls and methods by reflection. The tests check the tree, list and status
 * bar after opening, byte-for-byte extraction, red error lines for failures, and the console's
 * Select All, Copy and Clear All commands. Each test gets its own form and folder from the
 * constructor, and Dispose removes both.
 */
extern alias GCF;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;
using CGCFScape = GCF::GCFScape.CGCFScape;

public class GCFScapeTests : IDisposable
{
    /// <summary>
    /// 1300 bytes of (i * 7 + 3) truncated to a byte, so big.bin needs three 512-byte blocks in its
    /// first run and part of a fourth in its second.
    /// </summary>
    internal static readonly byte[] Big = Enumerable.Range(0, 1300).Select(i => (byte)(i * 7 + 3)).ToArray();
    internal static readonly byte[] Hello = Encoding.ASCII.GetBytes("hello");
    /// <summary>
    /// xUnit creates a new instance for each test, so every test gets its own folder and Dispose
    /// deletes it with all that was extracted into it.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "gcftest" + Guid.NewGuid().ToString("N"));
    readonly CGCFScape form = new CGCFScape();

    /// <summary>
    /// root: maps/ (sub/ (big.bin: 1300 bytes, run 1 over data blocks 4, 1, 3 and run 2 in
    /// block 0), a.txt: "hello" in block 2), readme.txt: empty.
    /// </summary>
    internal static void WriteArchive(string path, uint version)
    {
        const uint B = 512, E = 0xFFFF, F = 0xFFFFFFFF;
        // BinaryWriter writes each uint as four little-endian bytes, so ms.Position always counts
        // the bytes written so far.
        var ms = new MemoryStream();
        var w = new BinaryWriter(ms);
        Action<uint[]> u = v => { foreach (uint x in v) w.Write(x); };
        u(new uint[] { 1, 1, version, 7, 1, 0, 0, 0, B, 6, 0 });
        u(new uint[] { 3, 3, 0, 0, 0, 0, 0, 0 });
        u(new uint[] { 0, 0, 5, 2, 3, 3, 3, 0, 0, 1100, 4, 2, 3, 5, 0, 1100, 200, 0, 3, 1, 5 });
        u(new uint[] { 6, 5, 0, 0, E, 3, E, E, 1, E });
        byte[] names = Encoding.ASCII.GetBytes("\0maps\0sub\0a.txt\0readme.txt\0big.bin\0");
        u(new uint[] { 4, 7, 1, 6, 3, 0x8000, 0, (uint)names.Length, 0, 0, 0, 0, 0, 0 });
        u(new uint[] { 0, 0, F, 0, F, 0, 1, 1, 0, F, 0, 0, 4, 2, 6, 0, F, 0, 1, 3, 5,
                       10, 5, 0, 0x4000, 1, 0, 0, 16, 0, 1, 0x4000, 0, 0, 0, 27, 1300, 2, 0x4000, 2, 0, 0 });
        w.Write(names);
        u(new uint[] { 0, 0, 0, 0, 0, 0, 1, 0, 3, 3, 3, 0, 3, 1, 1, 4, 0 });
        // Six uints take 24 bytes, so ms.Position + 24 is the offset where the block data written
        // below begins.
        u(new uint[] { 1, 6, B, (uint)ms.Position + 24, 5, 0 });
        // Blocks start filled with 0xEE, so bytes outside the copied ranges differ from Big and
        // Hello; block 5 stays all 0xEE.
        byte[] data = Enumerable.Repeat((byte)0xEE, 6 * (int)B).ToArray();
        // Big is split as the summary describes: bytes 0 to 511 go to block 4, 512 to 1023 to
        // block 1, 1024 to 1099 (76 bytes) to block 3 and 1100 to 1299 (200 bytes) to block 0,
        // which adds up to 1300.
        Array.Copy(Big, 0, data, 4 * B, 512);
        Array.Copy(Big, 512, data, 1 * B, 512);
        Array.Copy(Big, 1024, data, 3 * B, 76);
        Array.Copy(Big, 1100, data, 0, 200);
        Array.Copy(Hello, 0, data, 2 * B, 5);
        w.Write(data);
        // Byte 28 is the eighth uint of the first header, written as 0 above. It is overwritten
        // with the final stream length, which is known only once the data is written.
        w.Seek(28, SeekOrigin.Begin);
        w.Write((uint)ms.Length);
        File.WriteAllBytes(path, ms.ToArray());
    }

    public GCFScapeTests()
    {
        Directory.CreateDirectory(dir);
        // Showing the form creates its window and control handles before any test drives it.
        form.Show();
    }

    public void Dispose()
    {
        form.Dispose();
        Directory.Delete(dir, true);
    }

    /// <summary>
    /// Both helpers reach private instance members by name. If a name does not match, GetField or
    /// GetMethod returns null and the call then throws.
    /// </summary>
    T Field<T>(string name) => (T)typeof(CGCFScape).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    void Call(string name, params object[] args) => typeof(CGCFScape).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
    string[] Names(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();

    string Open(uint version)
    {
        string path = Path.Combine(dir, "test.gcf");
        WriteArchive(path, version);
        Call("OpenGCFFile", path);
        return path;
    }

    [Fact]
    public void Open_ShowsTreeListStatusAndTitle()
    {
        string path = Open(6);
        TreeNode root = Field<TreeView>("treGCFFile").Nodes.Cast<TreeNode>().Single();
        Assert.Equal("root", root.Text);
        Assert.Equal(new[] { "maps", "readme.txt" }, Names(root.Nodes));
        Assert.Equal(new[] { "sub", "a.txt" }, Names(root.Nodes[0].Nodes));
        Assert.Equal(new[] { "big.bin" }, Names(root.Nodes[0].Nodes[0].Nodes));
        Assert.Equal(new[] { "GCFScape - test.gcf", path, new FileInfo(path).Length.ToString("N0") + " B", "5/6" },
            new[] { form.Text, Field<StatusBarPanel>("pnlFile").Text, Field<StatusBarPanel>("pnlFileSize").Text, Field<StatusBarPanel>("pnlUsedBlocks").Text });
        // Selecting maps fills the list with its children. A folder's size column is empty, which
        // gives "sub||Folder".
        Field<TreeView>("treGCFFile").SelectedNode = root.Nodes[0];
        var items = Field<ListView>("lstGCFFile").Items.Cast<ListViewItem>();
        Assert.Equal(new[] { "sub||Folder", "a.txt|5 B|TXT File" },
            items.Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));
    }

    [Fact]
    public void ExtractItem_WritesFileAndFolderByteForByte()
    {
        Open(6);
        // Item 5 is big.bin and item 1 is maps, as the assertions show. Extracting a folder
        // rebuilds its subfolders under the target.
        Call("ExtractItem", dir, 5);
        Call("ExtractItem", Path.Combine(dir, "out"), 1);
        Assert.Equal(Big, File.ReadAllBytes(Path.Combine(dir, "big.bin")));
        Assert.Equal(Big, File.ReadAllBytes(Path.Combine(dir, "out", "maps", "sub", "big.bin")));
        Assert.Equal(Hello, File.ReadAllBytes(Path.Combine(dir, "out", "maps", "a.txt")));

        // A file stands where the folder would go: the error is written in red.
        File.WriteAllText(Path.Combine(dir, "maps"), "");
        Call("ExtractItem", dir, 1);
        Assert.Equal(Color.Red.ToArgb(), LineColour("Error extracting " + Path.Combine(dir, "maps")));
    }

    /// <summary>
    /// Selects the first occurrence of start in the console and returns the colour of that
    /// selection.
    /// </summary>
    int LineColour(string start)
    {
        var console = Field<RichTextBox>("txtConsole");
        console.Select(console.Text.IndexOf(start), start.Length);
        return console.SelectionColor.ToArgb();
    }

    [Theory]
    [InlineData(0u)]
    [InlineData(5u)]
    public void Open_NoVersion6Archive_FailsInRedAndLeavesNothingOpen(uint version)
    {
        // A valid archive is opened first, so the failed open below must also leave it closed.
        Open(6);
        string path = Path.Combine(dir, "bad.gcf");
        if (version == 0)
            File.WriteAllText(path, "not an archive");
        else
            WriteArchive(path, version);
        Call("OpenGCFFile", path);
        Assert.Equal(Color.Red.ToArgb(), LineColour("Error opening " + path));
        var console = Field<RichTextBox>("txtConsole");
        // Only the first archive was open: closing again logs no second "closed." line.
        Call("CloseGCFFile");
        Assert.Single(console.Lines, l => l.EndsWith(" closed."));
        Assert.Empty(Field<TreeView>("treGCFFile").Nodes);
    }

    [Fact]
    public void ConsoleSelectAllCopiesItWholeAndClearAllEmptiesIt()
    {
        var console = Field<RichTextBox>("txtConsole");
        // Twelve lines give more text than the selection made below, so Clear All has to remove
        // text outside the selection too.
        for (int i = 0; i < 12; i++) Call("WriteLine", "line " + i, Color.Black);
        console.Focus();
        Application.DoEvents();
        Field<MenuItem>("btnSelectAllConsoleText").PerformClick();
        Assert.True(Field<MenuItem>("btnCopyConsoleText").Enabled);
        Field<MenuItem>("btnCopyConsoleText").PerformClick();
        Assert.Equal(console.Text, Clipboard.GetText());
        // Some lines selected with the mouse, then Clear All.
        console.Select(50, 40);
        // Pending window messages are processed before the click, so the menu acts on the new
        // selection.
        Application.DoEvents();
        Field<MenuItem>("btnClearConsoleText").PerformClick();
        Assert.Equal("", console.Text);
    }
}

/*
 * Tests several script helpers on their own: zip extraction into a folder, first-match string
 * replacement, the secure numeric types and their slots, the rectangle an UnMoveableArea builds
 * and draws, and the static object that ViewTree and Viewport keep.
 */
using System.IO;
using Assets.Plugins;
using com.game.module;
using ICSharpCode.SharpZipLib.Zip;
using UnityEngine;
using Xunit;

public class ScriptTests
{
    [Fact]
    public void DecompressWritesEntriesUnderTheTargetOnly()
    {
        // A random folder under the temp path holds the target, so an entry that escapes it can be
        // looked for one level up.
        string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        string target = Path.Combine(root, "target");
        Directory.CreateDirectory(target);
        File.WriteAllText(Path.Combine(target, "top.txt"), "old");

        MemoryStream zip = new MemoryStream();
        // IsStreamOwner false keeps the MemoryStream open after the zip writer is disposed, so it
        // can be rewound and read.
        using (ZipOutputStream output = new ZipOutputStream(zip) { IsStreamOwner = false })
        {
            // Covers overwriting an existing file, a nested path, a directory-only entry and one
            // that climbs above the target with ../.
            foreach (string name in new[] { "top.txt", "a/b.txt", "empty/", "../evil.txt" })
            {
                output.PutNextEntry(new ZipEntry(name));
                if (!name.EndsWith("/"))
                {
                    byte[] text = System.Text.Encoding.UTF8.GetBytes("new " + name);
                    output.Write(text, 0, text.Length);
                }
            }
        }
        zip.Position = 0;
        zip.DecompressToDirectory(target);

        Assert.Equal("new top.txt", File.ReadAllText(Path.Combine(target, "top.txt")));
        Assert.Equal("new a/b.txt", File.ReadAllText(Path.Combine(target, "a", "b.txt")));
        Assert.True(Directory.Exists(Path.Combine(target, "empty")));
        // The climbing entry must be written neither beside the target nor flattened inside it.
        Assert.False(File.Exists(Path.Combine(root, "evil.txt")));
        Assert.False(File.Exists(Path.Combine(target, "evil.txt")));
        Directory.Delete(root, true);

        Assert.Equal("a-b.c.d", "a.b.c.d".ReplaceFirst(".", "-"));
        // The count picks which match is replaced: 2 swaps only the second dot, and with no match
        // the text comes back unchanged.
        Assert.Equal("a.b-c.d", "a.b.c.d".ReplaceFirst(".", "-", 2));
        Assert.Equal("abc", "abc".ReplaceFirst(".", "-"));
    }

    [Fact]
    public void SecureDataTypesReadBackWhatWasWritten()
    {
        foreach (double value in new[] { 3.25, -1e300, 0 })
            Assert.Equal(value, (double)(TssSdtDouble)value);

        TssSdtDouble v = 3.25;
        TssSdtDouble up = v, down = v;
        // up and down start from v, yet changing them leaves v at 3.25.
        up++;
        down--;
        Assert.Equal(4.25, (double)up);
        Assert.Equal(2.25, (double)down);
        Assert.Equal(3.25, (double)v);
        TssSdtDouble none = null;
        // A null TssSdtDouble reads as 0, and incrementing it still reads 0.
        Assert.Equal(0, (double)none);
        none++;
        Assert.Equal(0, (double)none);

        TssSdtByteSlot bytes = new TssSdtByteSlot();
        TssSdtFloatSlot floats = new TssSdtFloatSlot();
        TssSdtDoubleSlot doubles = new TssSdtDoubleSlot();
        Assert.Equal(0, bytes.GetValue());
        // Writes run past twice the factory's array size, each read straight back.
        for (int i = 1; i <= 2 * TssSdtDataTypeFactory.GetValueArraySize() + 1; i++)
        {
            bytes.SetValue((byte)(200 + i));
            floats.SetValue(i * -1.5f);
            doubles.SetValue(i / 3.0);
            Assert.Equal(200 + i, bytes.GetValue());
            Assert.Equal(i * -1.5f, floats.GetValue());
            Assert.Equal(i / 3.0, doubles.GetValue());
        }
    }

    [Fact]
    public void UnmoveableAreaBuildsAndDrawsItsRectangle()
    {
        UnMoveableArea area = new GameObject("area").AddComponent<UnMoveableArea>();
        area.transform.position = new Vector3(10, 20, 0);
        area.CenterY = 2;
        area.Width = 4;
        area.Height = 2;
        UnMoveRect rect = area.InitUnMoveableRect();
        // From position (10,20) with CenterY 2 and Height 2, the Y span is 22±1, so 21 to 23;
        // Width 4 spans X from 9 to 13.
        Assert.Equal(new[] { 9f, 13f, 21f, 23f }, new[] { rect.MinX, rect.MaxX, rect.MinY, rect.MaxY });
        // Edges count as inside; points 0.1 beyond any side do not.
        Assert.True(rect.Contains(new Vector2(9, 21)));
        Assert.True(rect.Contains(new Vector2(13, 23)));
        Assert.False(rect.Contains(new Vector2(8.9f, 22)));
        Assert.False(rect.Contains(new Vector2(13.1f, 22)));
        Assert.False(rect.Contains(new Vector2(11, 20.9f)));
        Assert.False(rect.Contains(new Vector2(11, 23.1f)));

        Gizmos.drawnLines.Clear();
        area.gameObject.SendMessage("OnDrawGizmos");
        Assert.Equal(Color.green, Gizmos.color);
        // OnDrawGizmos draws in green, and the four line starts walk the corners (9,21), (9,23),
        // (13,23), (13,21) at z 0.
        Assert.Equal(new[] { new Vector3(9, 21, 0), new Vector3(9, 23, 0), new Vector3(13, 23, 0), new Vector3(13, 21, 0) },
            Gizmos.drawnLines.ConvertAll(line => line[0]));
    }

    [Fact]
    public void ViewTreeAndViewportKeepTheLastObject()
    {
        GameObject first = new GameObject("first"), second = new GameObject("second");
        first.AddComponent<ViewTree>();
        second.AddComponent<ViewTree>();
        // The static go holds the object of the most recently added component, not the first.
        Assert.Same(second, ViewTree.go);
        second.AddComponent<Viewport>();
        first.AddComponent<Viewport>();
        Assert.Same(first, Viewport.go);
    }
}

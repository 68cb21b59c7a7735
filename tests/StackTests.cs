/*
 * Checks StackReader, which joins several 3-by-2 PGM files into one view, and StackWriter, which
 * splits a view back into numbered files. The constructor writes s0.pgm to s2.pgm, each with its
 * own pixel run. Joined builds the expected bytes of a stack in a given file order, so a RAW dump
 * of a stacked view shows which files were taken and in what order. Inputs are wildcard patterns,
 * list files, URI lists and URI patterns; outputs are path or URI patterns in which the star
 * becomes the index.
 */
using System;
using System.IO;
using System.Linq;
using IOLink;
using Xunit;

namespace IOFormat.Tests {
  public class StackTests {
    static readonly byte[][] Pixels = { new byte[] { 1, 2, 3, 4, 5, 6 }, new byte[] { 7, 8, 9, 10, 11, 12 }, new byte[] { 13, 14, 15, 16, 17, 18 } };
    readonly string folder = TestFiles.NewFolder();
    readonly string[] paths;

    public StackTests() {
      paths = Pixels.Select((pixels, i) => TestFiles.Write(folder, $"s{i}.pgm", TestFiles.Pgm(3, 2, pixels))).ToArray();
    }

    /// <summary>
    /// Concatenates the chosen files' pixels; for example, Joined(2, 0) is 13 to 18 followed by 1
    /// to 6, twelve bytes.
    /// </summary>
    byte[] Joined(params int[] order) {
      return order.SelectMany(i => Pixels[i]).ToArray();
    }

    [Fact]
    public void ReadStacks() {
      using ImageView fromPattern = StackReader.ReadImageFromPattern(Path.Combine(folder, "s*.pgm"));
      // The pattern's files are stacked in name order: s0, s1, s2.
      Assert.Equal(Joined(0, 1, 2), TestFiles.Written(fromPattern, folder, "all.raw"));
      using ImageView opened = StackReader.OpenImageFromPattern(Path.Combine(folder, "s*.pgm"), ImageDimension.SEQUENCE);
      // Stacking along SEQUENCE gives the same flat bytes here as the default.
      Assert.Equal(Joined(0, 1, 2), TestFiles.Written(opened, folder, "all.raw"));

      // The list mixes a name relative to the list's folder, a blank line that is skipped, and an
      // absolute path; the order in the list sets the stack order.
      string list = TestFiles.Write(folder, "list.txt", System.Text.Encoding.ASCII.GetBytes("s2.pgm\n\n" + paths[0] + "\n"));
      Assert.Equal(Joined(2, 0), TestFiles.Written(StackReader.ReadImageFromListFile(list), folder, "all.raw"));
      Assert.Equal(Joined(2, 0), TestFiles.Written(StackReader.OpenImageFromListFile(list, ImageDimension.CHANNEL), folder, "all.raw"));

      string[] uris = paths.Select(path => "file://" + path).Reverse().ToArray();
      // The URIs are reversed, and with 2 as the second argument only the first two are read,
      // giving files 2 and 1.
      Assert.Equal(Joined(2, 1), TestFiles.Written(StackReader.ReadImageFromUriList(uris, 2), folder, "all.raw"));
      Assert.Equal(Joined(2, 1, 0), TestFiles.Written(StackReader.OpenImageFromUriList(uris, ImageDimension.CHANNEL), folder, "all.raw"));

      // Writes r0.raw, r1.raw and r2.raw, one slice per file with the star replaced by its index.
      StackWriter.WriteFromPattern(fromPattern, Path.Combine(folder, "r*.raw"));
      using var options = new GeneralOptions();
      // These are the same settings as RawOptions in ImageTests, but without the RAW prefix.
      options.SetInt("Shape", new long[] { 3, 2 });
      options.SetString("DataType", "UINT8");
      using ImageView fromUris = StackReader.ReadImageFromUriPattern("file://" + Path.Combine(folder, "r*.raw"), ImageDimension.SLICE, options);
      Assert.Equal(Joined(0, 1, 2), TestFiles.Written(fromUris, folder, "all.raw"));
      Assert.Equal(Joined(0, 1, 2), TestFiles.Written(StackReader.OpenImageFromUriPattern("file://" + Path.Combine(folder, "r*.raw"), options), folder, "all.raw"));
    }

    [Fact]
    public void WriteStacks() {
      using ImageView stack = StackReader.ReadImageFromPattern(Path.Combine(folder, "s*.pgm"));
      // Splitting the stack back to PGM reproduces each input file byte for byte.
      StackWriter.WriteFromPattern(stack, Path.Combine(folder, "o*.pgm"));
      for (int i = 0; i < 3; i++)
        Assert.Equal(File.ReadAllBytes(paths[i]), File.ReadAllBytes(Path.Combine(folder, $"o{i}.pgm")));

      using ImageView first = ViewIO.ReadImage(paths[0]);
      // Eleven slices need two-digit indices, so the names come out zero-padded from m00 to m10.
      using var multi = new MultiImageView(Enumerable.Repeat(first, 11).ToArray());
      StackWriter.WriteFromPattern(multi, Path.Combine(folder, "m*.pgm"));
      Assert.All(new[] { "m00.pgm", "m10.pgm" }, name => Assert.True(File.Exists(Path.Combine(folder, name))));

      using var options = new GeneralOptions();
      options.SetBool("PGM.Ascii", true);
      StackWriter.WriteFromUriPattern(stack, "file://" + Path.Combine(folder, "u*.pgm"), options);
      // u2.pgm holds the third slice, 13 to 18, written as text by the prefixed key.
      Assert.Equal("P2\n3 2\n255\n13 14 15\n16 17 18\n", File.ReadAllText(Path.Combine(folder, "u2.pgm")));
      StackWriter.WriteFromUriPattern(multi, "file://" + Path.Combine(folder, "v*.raw"));
      // v10.raw is the eleventh copy of the first file, so it holds the first file's pixels.
      Assert.Equal(Pixels[0], File.ReadAllBytes(Path.Combine(folder, "v10.raw")));
    }

    [Fact]
    public void StackErrorsRaise() {
      // A pattern that matches nothing raises an error instead of returning an empty stack.
      Assert.Contains("no file matches", Assert.Throws<ApplicationException>(() => StackReader.ReadImageFromPattern(Path.Combine(folder, "x*.pgm"))).Message);
      // s3.pgm is 2-by-1 but matches the pattern, and the size mismatch error names that file.
      string other = TestFiles.Write(folder, "s3.pgm", TestFiles.Pgm(2, 1, 1, 2));
      Assert.Contains(other, Assert.Throws<ApplicationException>(() => StackReader.ReadImageFromPattern(Path.Combine(folder, "s*.pgm"))).Message);
      // COLUMN is rejected as the dimension for stacking this URI list.
      Assert.Throws<ApplicationException>(() => StackReader.ReadImageFromUriList(new[] { "file://" + paths[0] }, ImageDimension.COLUMN));
      // A URI pattern over http is rejected, and the message names the scheme.
      Assert.Contains("http://", Assert.Throws<ApplicationException>(() => StackReader.OpenImageFromUriPattern("http://127.0.0.1/s*.pgm")).Message);
    }
  }
}

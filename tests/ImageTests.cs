/*
 * Checks ViewIO reading and writing of one 3-by-2, 8-bit image through file paths, file URIs,
 * IOLink.Uri objects, DataAccess, StreamAccess and RandomAccess objects, and Writer objects. Each
 * result is checked by writing the view back out through TestFiles.Written, whose format follows
 * the target name's extension. A ".pgm" name gives header plus pixels, and a ".raw" name gives
 * only the pixel bytes. RAW input has no header, so RawOptions supplies the shape and element
 * type. The last test pins which calls raise ApplicationException and what their messages name.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using IOLink;
using Xunit;

namespace IOFormat.Tests {
  public class ImageTests {
    /// <summary>
    /// Row-major samples of a 3-wide, 2-high image: the first row is 0, 10, 20 and the second is
    /// 30, 40, 255.
    /// </summary>
    static readonly byte[] Pixels = { 0, 10, 20, 30, 40, 255 };
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets a fresh temporary folder and
    /// can reuse names like b.pgm freely.
    /// </summary>
    readonly string folder = TestFiles.NewFolder();
    readonly byte[] pgm = TestFiles.Pgm(3, 2, Pixels);
    readonly string path;

    /// <summary>
    /// Runs before each test and writes the binary PGM that most tests read from path.
    /// </summary>
    public ImageTests() {
      path = TestFiles.Write(folder, "a.pgm", pgm);
    }

    /// <summary>
    /// A RAW file carries no dimensions, so the reader needs Shape 3,2 and DataType UINT8. With
    /// either one missing, it raises the "Shape and DataType" error seen in ImageErrorsRaise.
    /// </summary>
    GeneralOptions RawOptions() {
      var options = new GeneralOptions();
      options.SetInt("RAW.Shape", new long[] { 3, 2 });
      options.SetString("DataType", "UINT8");
      return options;
    }

    [Fact]
    public void OpenAndReadFromPath() {
      // The .pgm extension picks the reader and the writer, so reading and writing back reproduces
      // the file byte for byte.
      Assert.Equal(pgm, TestFiles.Written(ViewIO.OpenView(path), folder, "b.pgm"));
      Assert.Equal(pgm, TestFiles.Written(ViewIO.ReadImage(path), folder, "b.pgm"));
      // The .img extension names no format, so the next call passes "PGM" itself; writing to b.raw
      // leaves the six pixel bytes that the lines below read back as RAW.
      string unnamed = TestFiles.Write(folder, "a.img", pgm);
      Assert.Equal(Pixels, TestFiles.Written(ViewIO.OpenView(unnamed, "PGM"), folder, "b.raw"));

      // This file exists only because the call above wrote it, so the order of these steps
      // matters.
      string raw = Path.Combine(folder, "b.raw");
      using GeneralOptions options = RawOptions();
      // These three calls reach RAW by extension, by explicit name and through ReadImage; each
      // needs the options to rebuild the 3-by-2 shape.
      Assert.Equal(pgm, TestFiles.Written(ViewIO.OpenView(raw, options), folder, "c.pgm"));
      Assert.Equal(pgm, TestFiles.Written(ViewIO.OpenView(raw, "RAW", options), folder, "c.pgm"));
      Assert.Equal(pgm, TestFiles.Written(ViewIO.ReadImage(raw, options), folder, "c.pgm"));
    }

    [Fact]
    public void PgmReadsAsciiAndSixteenBits() {
      // The text (P2) file, comment line included, must read to the same image as the binary file,
      // so the comment is skipped.
      string ascii = TestFiles.Write(folder, "p2.pgm", Encoding.ASCII.GetBytes("P2\n# made by hand\n3 2\n255\n0 10 20\n30 40 255\n"));
      Assert.Equal(pgm, TestFiles.Written(ViewIO.ReadImage(ascii), folder, "b.pgm"));

      // A maxval of 65535 makes each sample two bytes, so these four bytes are two samples.
      byte[] wide = Encoding.ASCII.GetBytes("P5\n2 1\n65535\n").Concat(new byte[] { 1, 2, 255, 254 }).ToArray();
      string widePath = TestFiles.Write(folder, "wide.pgm", wide);
      using ImageView image = ViewIO.ReadImage(widePath);
      // PGM output gives back the input bytes unchanged.
      Assert.Equal(wide, TestFiles.Written(image, folder, "b.pgm"));
      // RAW output swaps the bytes within each sample, 1,2 to 2,1, so RAW and PGM store 16-bit
      // samples in opposite byte orders.
      Assert.Equal(new byte[] { 2, 1, 254, 255 }, TestFiles.Written(image, folder, "b.raw"));
      using var options = new GeneralOptions();
      options.SetBool("Ascii", true);
      ViewIO.WriteView(image, Path.Combine(folder, "c.pgm"), options);
      // The text values show that PGM reads its bytes high first: 1*256+2 = 258 and 255*256+254 =
      // 65534.
      Assert.Equal("P2\n2 1\n65535\n258 65534\n", File.ReadAllText(Path.Combine(folder, "c.pgm")));
    }

    [Fact]
    public void OpenFromUri() {
      string uri = "file://" + path;
      Assert.Equal(pgm, TestFiles.Written(ViewIO.OpenViewFromUri(uri), folder, "b.pgm"));
      Assert.Equal(pgm, TestFiles.Written(ViewIO.OpenViewFromUri(uri, "PGM"), folder, "b.pgm"));
      Assert.Equal(pgm, TestFiles.Written(ViewIO.ReadImageFromUri(uri), folder, "b.pgm"));
      // The disposable Uri object goes through its own OpenView overloads, with and without a
      // format name.
      using (var link = new IOLink.Uri(uri)) {
        Assert.Equal(pgm, TestFiles.Written(ViewIO.OpenView(link), folder, "b.pgm"));
        Assert.Equal(pgm, TestFiles.Written(ViewIO.OpenView(link, "PGM"), folder, "b.pgm"));
      }
      // RAW over a URI still needs the options, because a.raw holds only the six pixels.
      string raw = "file://" + TestFiles.Write(folder, "a.raw", Pixels);
      using GeneralOptions options = RawOptions();
      Assert.Equal(pgm, TestFiles.Written(ViewIO.OpenViewFromUri(raw, options), folder, "b.pgm"));
      Assert.Equal(pgm, TestFiles.Written(ViewIO.OpenViewFromUri(raw, "RAW", options), folder, "b.pgm"));
      Assert.Equal(pgm, TestFiles.Written(ViewIO.ReadImageFromUri(raw, options), folder, "b.pgm"));
    }

    [Fact]
    public void OpenFromDataAccess() {
      string raw = TestFiles.Write(folder, "a.raw", Pixels);
      using GeneralOptions options = RawOptions();
      using (var access = new DataAccess(path))
        Assert.Equal(pgm, TestFiles.Written(ViewIO.OpenView(access, "PGM"), folder, "b.pgm"));
      using (var stream = new StreamAccess(raw))
        Assert.Equal(pgm, TestFiles.Written(ViewIO.OpenView(stream, "RAW", options), folder, "b.pgm"));
      // With a null format, the RAW result still comes out, and the options supply the shape.
      using (var random = new IOLink.RandomAccess(raw))
        Assert.Equal(pgm, TestFiles.Written(ViewIO.OpenView(random, null, options), folder, "b.pgm"));
    }

    [Fact]
    public void WriteToPathsAndAccess() {
      using ImageView image = ViewIO.ReadImage(path);
      using var options = new GeneralOptions();
      // A format prefix limits a key to that format: this same options object makes PGM output
      // text while RAW output stays binary.
      options.SetBool("PGM.Ascii", true);
      options.SetBool("RAW.Ascii", false);
      string ascii = "P2\n3 2\n255\n0 10 20\n30 40 255\n";

      // The explicit "RAW" sets the format, because the .img name names none.
      ViewIO.WriteView(image, Path.Combine(folder, "b.img"), "RAW");
      Assert.Equal(Pixels, File.ReadAllBytes(Path.Combine(folder, "b.img")));
      ViewIO.WriteView(image, Path.Combine(folder, "c.img"), "PGM", options);
      Assert.Equal(ascii, File.ReadAllText(Path.Combine(folder, "c.img")));
      using (var access = new DataAccess(Path.Combine(folder, "d.img")))
        ViewIO.WriteView(image, access, "PGM");
      Assert.Equal(pgm, File.ReadAllBytes(Path.Combine(folder, "d.img")));
      // The same StreamAccess is written twice. The file then holds only the text PGM, so the
      // second write replaces the content and does not append.
      using (var stream = new StreamAccess(Path.Combine(folder, "e.img"))) {
        ViewIO.WriteView(image, stream, "RAW");
        Assert.Equal(Pixels, File.ReadAllBytes(Path.Combine(folder, "e.img")));
        ViewIO.WriteView(image, stream, "PGM", options);
        Assert.Equal(ascii, File.ReadAllText(Path.Combine(folder, "e.img")));
      }
    }

    [Fact]
    public void WriteToUri() {
      using ImageView image = ViewIO.ReadImage(path);
      using var options = new GeneralOptions();
      options.SetBool("Ascii", true);
      string uri = "file://" + Path.Combine(folder, "b.img");
      // The ".pgm" appended to the URI picks the format; without options the output is binary.
      ViewIO.WriteViewToUri(image, uri + ".pgm");
      Assert.Equal(pgm, File.ReadAllBytes(Path.Combine(folder, "b.img.pgm")));
      ViewIO.WriteViewToUri(image, uri, "RAW");
      Assert.Equal(Pixels, File.ReadAllBytes(Path.Combine(folder, "b.img")));
      ViewIO.WriteViewToUri(image, uri, "PGM", options);
      Assert.StartsWith("P2\n", File.ReadAllText(Path.Combine(folder, "b.img")));
      // Ascii is set, yet the RAW output is still the binary pixels, so that key changes nothing
      // for RAW.
      ViewIO.WriteViewToUri(image, uri + ".raw", options);
      Assert.Equal(Pixels, File.ReadAllBytes(Path.Combine(folder, "b.img.raw")));
    }

    [Fact]
    public void WriterWritesOnWrite() {
      using ImageView image = ViewIO.ReadImage(path);
      using var options = new GeneralOptions();
      options.SetBool("Ascii", true);
      string target = Path.Combine(folder, "b.pgm");
      // OpenWriter only prepares the write: the target file does not exist until Write runs.
      using (Writer writer = ViewIO.OpenWriter(image, target)) {
        Assert.False(File.Exists(target));
        writer.Write();
        Assert.Equal(pgm, File.ReadAllBytes(target));
      }
      using (var access = new DataAccess(Path.Combine(folder, "c.img")))
      using (Writer writer = ViewIO.OpenWriter(image, access, "RAW", "raw")) {
        writer.Write();
        Assert.Equal(Pixels, File.ReadAllBytes(Path.Combine(folder, "c.img")));
      }
      // Writes over the RAW c.img from the block above with binary PGM.
      using (var access = new DataAccess(Path.Combine(folder, "c.img")))
        ViewIO.OpenWriter(image, access, "PGM").Write();
      Assert.Equal(pgm, File.ReadAllBytes(Path.Combine(folder, "c.img")));
      ViewIO.OpenWriter(image, Path.Combine(folder, "d.img"), "PGM", options).Write();
      ViewIO.OpenWriter(image, Path.Combine(folder, "e.pgm"), options).Write();
      using (var stream = new StreamAccess(Path.Combine(folder, "f.img")))
        ViewIO.OpenWriter(image, stream, "PGM", options).Write();
      // An explicit format with options, an extension with options, and a stream all give the same
      // text output.
      foreach (string name in new[] { "d.img", "e.pgm", "f.img" })
        Assert.Equal("P2\n3 2\n255\n0 10 20\n30 40 255\n", File.ReadAllText(Path.Combine(folder, name)));
    }

    [Fact]
    public void ImageErrorsRaise() {
      using ImageView image = ViewIO.ReadImage(path);
      // A missing file raises an error whose message names the file.
      Assert.Contains("nothing.pgm", Assert.Throws<ApplicationException>(() => ViewIO.OpenView(Path.Combine(folder, "nothing.pgm"))).Message);
      // Asking for TIFF on a PGM file fails, and the message names the format asked for.
      Assert.Contains("TIFF", Assert.Throws<ApplicationException>(() => ViewIO.OpenView(path, "TIFF")).Message);
      // An unknown extension on a write target is rejected, and the message names it.
      Assert.Contains("xyz", Assert.Throws<ApplicationException>(() => ViewIO.WriteView(image, Path.Combine(folder, "b.xyz"))).Message);
      using (var access = new DataAccess(Path.Combine(folder, "b.pgm")))
        Assert.Contains("raw", Assert.Throws<ApplicationException>(() => ViewIO.OpenWriter(image, access, "PGM", "raw")).Message);
      // A target whose parent folder does not exist fails at OpenWriter, before any Write.
      Assert.Throws<ApplicationException>(() => ViewIO.OpenWriter(image, Path.Combine(folder, "none", "b.pgm")));
      // Five bytes do not fill the 3-by-2 UINT8 image's six, so with the options the error names
      // the five bytes that were found.
      string raw = TestFiles.Write(folder, "a.raw", new byte[5]);
      Assert.Contains("Shape and DataType", Assert.Throws<ApplicationException>(() => ViewIO.ReadImage(raw)).Message);
      using (GeneralOptions options = RawOptions())
        Assert.Contains("5 bytes", Assert.Throws<ApplicationException>(() => ViewIO.ReadImage(raw, options)).Message);
      // The device /dev/full opens but fails every write for lack of space, so the error comes
      // from writing, and the message names the path.
      Assert.Contains("/dev/full", Assert.Throws<ApplicationException>(() => ViewIO.WriteView(image, "/dev/full", "RAW")).Message);
      // A null view raises ArgumentNullException, not the ApplicationException used for I/O
      // failures.
      Assert.Throws<ArgumentNullException>(() => ViewIO.WriteView(null, Path.Combine(folder, "b.pgm")));
      // The header promises six samples but only two follow, and the message names the cut-short
      // file.
      Assert.Contains("truncated.pgm", Assert.Throws<ApplicationException>(() => ViewIO.ReadImage(TestFiles.Write(folder, "truncated.pgm", TestFiles.Pgm(3, 2, 1, 2)))).Message);
    }
  }
}

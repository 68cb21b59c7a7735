/*
 * Exercises the bindings end to end with xUnit: repeated initialization, version reporting and
 * compatibility rules, and how the log level filters native stderr output. It also covers typed
 * option storage in both OptionMap and GeneralOptions, option errors, key selection by plugin and
 * format, and extension lookup. Native stderr is captured by redirecting file descriptor 2 through
 * libc, since native writes bypass Console. The log-level test puts the level back to WARNING when
 * it ends.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using IOLink;
using Xunit;

namespace IOFormat.Tests {
  public class CoreTests {
    [Fact]
    public void InitVersionAndCompatibility() {
      Assert.True(ViewIO.Init());
      // A second Init still reports success.
      Assert.True(ViewIO.Init());
      using VersionInfo version = Versioning.Version();
      string text = $"{version.major}.{version.minor}.{version.patch}";
      Assert.Equal(text, Versioning.VersionString());
      Assert.Equal(text, ViewIO.IOFORMAT_VERSION_STRING);
      Assert.Equal(version.minor, ViewIO.IOFORMAT_VERSION.minor);
      Assert.Matches("^([0-9a-f]{40}|unknown)$", Versioning.Sha());
      Assert.Equal(Versioning.Sha(), ViewIO.IOFORMAT_SHA);
      Assert.True(Versioning.CheckCompatibility());

      using var other = new VersionInfo();
      Assert.Equal((0, 0, 0), (other.major, other.minor, other.patch));
      // Same major and minor with a higher patch stays compatible; raising minor alone or major
      // alone breaks compatibility.
      other.major = version.major;
      other.patch = version.patch + 9;
      Assert.True(Versioning.CheckCompatibility(other));
      other.minor = version.minor + 1;
      Assert.False(Versioning.CheckCompatibility(other));
      other.minor = version.minor;
      other.major = version.major + 1;
      Assert.False(Versioning.CheckCompatibility(other));
      Assert.Throws<ArgumentNullException>(() => Versioning.CheckCompatibility(null));
    }

    /// <summary>
    /// Raw descriptor calls, since native code writes to descriptor 2 directly rather than through
    /// Console.Error.
    /// </summary>
    [DllImport("libc")] static extern int dup(int fd);
    [DllImport("libc")] static extern int dup2(int fd, int fd2);
    [DllImport("libc")] static extern int close(int fd);

    /// <summary>
    /// What the native side prints to stderr while the action runs.
    /// </summary>
    static string Stderr(Action action) {
      string path = Path.GetTempFileName();
      using (FileStream file = File.OpenWrite(path)) {
        // dup keeps a second descriptor for the real stderr, and dup2 then points descriptor 2 at
        // the temp file; on Unix the handle value is the file descriptor.
        int saved = dup(2);
        dup2((int)file.SafeFileHandle.DangerousGetHandle(), 2);
        try {
          action();
        } finally {
          // Restored in finally, so a throwing action cannot leave later output going to the temp
          // file; the saved copy is then closed.
          dup2(saved, 2);
          close(saved);
        }
      }
      // Read only after the using block has closed the stream.
      return File.ReadAllText(path);
    }

    [Fact]
    public void LogLevelLetsInfoLinesThrough() {
      string path = TestFiles.Write(TestFiles.NewFolder(), "a.pgm", TestFiles.Pgm(1, 1, 7));
      try {
        Logger.Init(LogLevel.INFO);
        Assert.Equal(LogLevel.INFO, Logger.LogLevel());
        Assert.Contains("read " + path, Stderr(() => ViewIO.ReadImage(path).Dispose()));
        Logger.Init(LogLevel.WARNING);
        Assert.Equal(LogLevel.WARNING, Logger.LogLevel());
        Assert.DoesNotContain("read", Stderr(() => ViewIO.ReadImage(path).Dispose()));
      } finally {
        // The level outlives this test, so WARNING is put back for the tests that follow.
        Logger.Init(LogLevel.WARNING);
      }
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void OptionsKeepTypedValues(bool general) {
      // dynamic reaches GeneralOptions' own calls, which hide OptionMap's.
      dynamic options = general ? new GeneralOptions() : new OptionMap();
      Assert.True(options.Empty());
      options.SetBool("Flag", true);
      options.SetString("Name", "stack");
      options.SetInt("One", 7L);
      options.SetInt("Shape", new long[] { 3, 2 });
      options.SetFloat("Scale", 0.5);
      options.SetFloat("Range", new[] { 1.5, 2.5 });
      Assert.True(options.GetBool("Flag"));
      Assert.Equal("stack", options.GetString("Name"));
      Assert.Equal(7L, options.GetInt("One"));
      // Index 1 of Shape {3, 2} is 2.
      Assert.Equal(2L, options.GetInt("Shape", 1u));
      Assert.Equal(new long[] { 3, 2 }, options.GetIntArray("Shape"));
      Assert.Equal(0.5, options.GetFloat("Scale"));
      Assert.Equal(2.5, options.GetFloat("Range", 1u));
      Assert.Equal(new[] { 1.5, 2.5 }, options.GetFloatArray("Range"));
      Assert.Equal(2u, options.Count("Shape"));
      Assert.Equal(0u, options.Count("Missing"));
      Assert.Equal("BOOL STRING INT64 FLOAT64", string.Join(" ", new[] { "Flag", "Name", "One", "Range" }.Select(key => options.Dtype(key).ToString())));
      Assert.Equal(6u, options.Size());
      Assert.False(options.Empty());
      // Keys print sorted, not in insertion order: Range comes before Scale and Shape although it
      // was set last.
      Assert.Equal("Flag true\nName stack\nOne 7\nRange 1.5 2.5\nScale 0.5\nShape 3 2\n", options.ToString());
      Assert.Equal(options.ToString(), $"{options}");

      // Removing Flag and changing One in the copy leave the original with Flag present and One =
      // 7, and the copy's size drops from 6 to 5.
      dynamic copy = general ? new GeneralOptions((GeneralOptions)options) : new OptionMap((OptionMap)options);
      copy.Remove("Flag");
      copy.SetInt("One", 8L);
      Assert.False(copy.Has("Flag"));
      Assert.True(options.Has("Flag"));
      Assert.Equal(7L, options.GetInt("One"));
      Assert.Equal(5u, copy.Size());
      copy.SetFloat("Scale", 0.123456789);
      Assert.Contains("Scale 0.123456789\n", copy.ToString());
    }

    [Fact]
    public void OptionErrorsRaise() {
      using var options = new GeneralOptions();
      options.SetInt("Shape", new long[] { 3, 2 });
      Assert.Contains("Missing", Assert.Throws<ApplicationException>(() => options.GetBool("Missing")).Message);
      Assert.Contains("INT64", Assert.Throws<ApplicationException>(() => options.GetString("Shape")).Message);
      Assert.Contains("index 2", Assert.Throws<ApplicationException>(() => options.GetInt("Shape", 2)).Message);
      Assert.Throws<ApplicationException>(() => options.Dtype("Missing"));
      Assert.Throws<ArgumentNullException>(() => new OptionMap((OptionMap)null));
    }

    [Fact]
    public void SelectKeepsTheKeysOfAPluginAndFormat() {
      using var options = new GeneralOptions();
      options.SetInt("Level", 1);
      options.SetInt("PGM.Level", 2);
      options.SetBool("netpbm.Ascii", true);
      options.SetString("RAW.DataType", "UINT8");
      // Casting to OptionMap still reaches keys set on the GeneralOptions.
      Assert.Equal(1, ((OptionMap)options).GetInt("Level"));
      using OptionMap pgm = options.Select("netpbm", "PGM");
      Assert.Equal("Ascii true\nLevel 2\n", pgm.ToString());
      using OptionMap raw = options.Select("raw", "RAW");
      Assert.Equal("DataType UINT8\nLevel 1\n", raw.ToString());
    }

    [Fact]
    public void FormatFromExtension() {
      Assert.Equal("PGM", ViewIO.FormatFromExtension("pgm"));
      Assert.Equal("RAW", ViewIO.FormatFromExtension(".RAW"));
      // The error message names the unknown extension.
      Assert.Contains("tiff", Assert.Throws<ApplicationException>(() => ViewIO.FormatFromExtension("tiff")).Message);
    }
  }
}

using System.IO;
using System.Linq;
using System.Text;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IOFormat.Tests {
  /// <summary>
  /// Small images made as bytes, in a folder of the test's own.
  /// </summary>
  public static class TestFiles {
    public static string NewFolder() {
      return Directory.CreateTempSubdirectory("ioformat").FullName;
    }

    public static byte[] Pgm(int width, int height, params byte[] pixels) {
      return Encoding.ASCII.GetBytes($"P5\n{width} {height}\n255\n").Concat(pixels).ToArray();
    }

    public static string Write(string folder, string name, byte[] data) {
      string path = Path.Combine(folder, name);
      File.WriteAllBytes(path, data);
      return path;
    }

    /// <summary>
    /// The bytes of the view written as a file in the format of the name's extension.
    /// </summary>
    public static byte[] Written(IOLink.View view, string folder, string name) {
      string path = Path.Combine(folder, name);
      ViewIO.WriteView(view, path);
      return File.ReadAllBytes(path);
    }
  }
}

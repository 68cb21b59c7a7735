namespace IOFormat.Example {
  using System;

  /// <summary>
  /// Prints the library's version, reads the image named by the first argument (a stack when the
  /// name holds a *) and writes it to the second, the formats taken from the extensions.
  /// </summary>
  public static class Program {
    public static int Main(string[] args) {
      if (args.Length != 2) {
        Console.Error.WriteLine("usage: dotnet run --project example -- IN OUT");
        return 2;
      }
      Console.WriteLine("IOFormat " + Versioning.VersionString() + " (" + Versioning.Sha() + ")");
      try {
        using (IOLink.ImageView image = args[0].Contains('*') ? StackReader.ReadImageFromPattern(args[0]) : ViewIO.ReadImage(args[0])) {
          ViewIO.WriteView(image, args[1]);
        }
      } catch (ApplicationException e) {
        Console.Error.WriteLine(e.Message);
        return 1;
      }
      Console.WriteLine("read " + args[0] + ", wrote " + args[1]);
      return 0;
    }
  }
}

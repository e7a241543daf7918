using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;

namespace FileCompareByHashExtension
{
  /// <summary>
  /// The byte-for-byte comparison, the file hashes and the online version check.
  /// </summary>
  public static class MultiFileCompareByHash
  {
    /// <summary>When the online version check was last made.</summary>
    public static DateTime LastOnlineCheck { get; set; }

    /// <summary>
    /// True when both files hold the same bytes; files of different lengths differ without being read.
    /// </summary>
    public static bool FilesContentsAreEqual(FileInfo file1, FileInfo file2)
    {
      using (var stream1 = file1.OpenRead())
      using (var stream2 = file2.OpenRead())
      {
        if (stream1.Length != stream2.Length)
        {
          return false;
        }

        int value;
        do
        {
          value = stream1.ReadByte();
          if (value != stream2.ReadByte())
          {
            return false;
          }
        } while (value != -1);
        return true;
      }
    }

    /// <summary>The file's hash by the algorithm T, as a hex string.</summary>
    public static string CalcHash<T>(string fileName) where T : HashAlgorithm, new()
    {
      using (var algorithm = new T())
      using (var stream = File.OpenRead(fileName))
      {
        return BitConverter.ToString(algorithm.ComputeHash(stream)).Replace("-", String.Empty);
      }
    }

    /// <summary>
    /// Reads the version document named by the VersionDocumentUrl setting: the newest version on
    /// its first line and its download address on the second. True when that version is newer than
    /// this assembly's Major.Minor. A failure to read the document is thrown to the caller.
    /// </summary>
    public static bool NewOnlineVersionExists(out string downloadSite, out float newVer)
    {
      string document;
      using (var client = new WebClient())
      {
        document = client.DownloadString(ConfigurationManager.AppSettings["VersionDocumentUrl"]);
      }

      var lines = document.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
      var onlineVersion = new Version(lines[0].Trim());
      newVer = Single.Parse(lines[0].Trim(), System.Globalization.CultureInfo.InvariantCulture);
      downloadSite = lines[1].Trim();

      var ver = Assembly.GetExecutingAssembly().GetName().Version;
      return onlineVersion > new Version(ver.Major, ver.Minor);
    }
  }
}

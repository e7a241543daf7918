/*
 * Tests the byte-for-byte file comparison, hashing to hex, the online version check and the
 * Levenshtein distance. TempFile writes each input to a new temp file and is shared by the other
 * test classes; the files are left in place. The static constructor points the VersionDocumentUrl
 * application setting at one temp path. The version check therefore reads whatever the test last
 * wrote there.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using FileCompareByHash;
using FileCompareByHashExtension;
using Xunit;

namespace FileCompareByHash.Tests
{
  public class MultiFileCompareByHashTests
  {
    internal static string TempFile(string text)
    {
      // GetTempFileName creates an empty file with a unique name, so every call gets its own path.
      var path = Path.GetTempFileName();
      File.WriteAllText(path, text);
      return path;
    }

    [Fact]
    public void FilesAreEqualOnlyWithTheSameBytes()
    {
      var file = new FileInfo(TempFile("abcdef"));
      Assert.True(MultiFileCompareByHash.FilesContentsAreEqual(file, new FileInfo(TempFile("abcdef"))));
      // Same length with the last byte different; the next call differs only by one extra byte.
      Assert.False(MultiFileCompareByHash.FilesContentsAreEqual(file, new FileInfo(TempFile("abcdeX"))));
      Assert.False(MultiFileCompareByHash.FilesContentsAreEqual(file, new FileInfo(TempFile("abcdefg"))));
    }

    [Fact]
    public void CalcHashGivesTheDigestInHex()
    {
      // The expected digest is 32 uppercase hex digits, two for each byte of the 16-byte MD5 hash.
      Assert.Equal("900150983CD24FB0D6963F7D28E17F72", MultiFileCompareByHash.CalcHash<MD5CryptoServiceProvider>(TempFile("abc")));
    }

    // The setting is pointed once at a document that each check rewrites.
    static readonly string VersionDocument = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

    static MultiFileCompareByHashTests()
    {
      var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
      // Removing first avoids adding a second entry with the same key.
      config.AppSettings.Settings.Remove("VersionDocumentUrl");
      // A file URI, so the check reads the local document rather than a remote one.
      config.AppSettings.Settings.Add("VersionDocumentUrl", new Uri(VersionDocument).AbsoluteUri);
      config.Save();
      // Makes ConfigurationManager reread the saved section instead of its cached copy.
      ConfigurationManager.RefreshSection("appSettings");
    }

    [Fact]
    public void NewOnlineVersionExistsOnlyForANewerVersion()
    {
      string site;
      float version;
      // The first line is the version and the second is the download site.
      File.WriteAllText(VersionDocument, "99.5\nhttp://download.example/\n");
      Assert.True(MultiFileCompareByHash.NewOnlineVersionExists(out site, out version));
      Assert.Equal("http://download.example/", site);
      Assert.Equal(99.5f, version);

      // The assembly is version 1.0, so the same version is not newer.
      File.WriteAllText(VersionDocument, "1.0\r\nhttp://download.example/\r\n");
      Assert.False(MultiFileCompareByHash.NewOnlineVersionExists(out site, out version));

      File.Delete(VersionDocument);
      // With the document gone, the check throws WebException instead of returning false.
      Assert.Throws<WebException>(() => MultiFileCompareByHash.NewOnlineVersionExists(out site, out version));
    }

    [Fact]
    public void LevenshteinDistanceOfKnownPairs()
    {
      Assert.Equal(3, Levensthein.LD("kitten", "sitting"));
      // Against an empty string the distance is the other string's length, here 4, in either
      // order.
      Assert.Equal(4, Levensthein.LD("", "word"));
      Assert.Equal(4, Levensthein.LD("word", ""));
      // The rows of a longer earlier call are reused for a shorter one.
      Assert.Equal(1, Levensthein.LD("ab", "b"));
      Levensthein.Reset();
      Assert.Equal(2, Levensthein.LD("flaw", "lawn"));
    }
  }
}

/*
 * String and StringBuilder extension helpers for metadata records, null-or-empty checks, folder
 * existence and culture-fixed title casing.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Weltador.Application.Docman.OfficeAddinDomain.Helpers
{
  public static class HelperExtensionMethods
  {
    static char Char31 { get { return (char)31; } }
    static char Char30 { get { return (char)30; } }

    public static void AppendMetadata(this StringBuilder sb, string tag, string value)
    {
      // Control character 31 ends the tag and 30 ends the value, so AppendMetadata(sb, "Title",
      // "Q1") appends "Title", char 31, "Q1", char 30.
      sb.Append(tag + Char31 + value + Char30);
    }

    public static bool IsNullOrEmpty(this string s)
    {
      return String.IsNullOrEmpty(s);
    }

    public static bool IsNotNullNorEmpty(this string s)
    {
      return ! String.IsNullOrEmpty(s);
    }

    public static bool Exists(this string folderPath)
    {
      return Directory.Exists(folderPath);
    }

    public static string Capitalize(this string theString)
    {

      // The en-US culture is used whatever the current culture is, so "hello world" becomes "Hello
      // World". A null string makes ToTitleCase throw ArgumentNullException.
      TextInfo ThisTextInfo = new CultureInfo("en-US").TextInfo;
      return ThisTextInfo.ToTitleCase(theString);

    }
  }
}

/*
 * Outlook-specific file writing for AddinIOFacade. Each document is saved under DocumentsPath with
 * its shortened name and extension, and a UTF-8 .txt metadata file of the same shortened name is
 * written under MetadataPath.
 */
using Weltador.Application.Docman.OfficeAddinDomain.Model;
using System.IO;
using System.Text;

namespace Weltador.Application.Docman.OfficeAddinDomain.Infrastructure
{
  public class OutlookAddinIOFacade : AddinIOFacade
  {
    public OutlookAddinIOFacade(ExportSettings settings) : base(settings)
    {
    }

    public override void WriteMetadataFile(Document document)
    {
      // The cast selects the private OutlookDocument overload. Any other Document type becomes
      // null here and fails when its FileName is read.
      WriteMetadataFile(document as OutlookDocument);
    }

    public override void WriteFile(Document document)
    {
      var fullFileName = Path.Combine(DocumentsPath, getShortenedFileName(document.FileName, getExcatExt(document.FileExtension)) + '.' + getExcatExt(document.FileExtension));

      document.SaveAs(fullFileName);
    }

    void WriteMetadataFile(OutlookDocument outlookDocument)
    {
      var fullFileName = Path.Combine(MetadataPath, getShortenedFileName(outlookDocument.FileName,"txt")  + ".txt");

      // append is false, so an existing metadata file is overwritten. The content is the
      // document's ToString output for DocumentsPath.
      using (var sw = new StreamWriter(fullFileName, false, Encoding.UTF8))
      {
        sw.Write(outlookDocument.ToString(DocumentsPath));
      }
    }
  }
}

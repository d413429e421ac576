/*
 * Writes documents to disk through IAddinIOFacade. The add-in folders are set up once for each
 * instance, the random folder is refreshed on every call, and then a file index is written,
 * followed by a metadata file and the file itself for each document in turn. IOExceptions surface
 * as AddinIEEInterfaceException.
 */
using Weltador.Application.Docman.OfficeAddinDomain.Exceptions;
using Weltador.Application.Docman.OfficeAddinDomain.Interfaces;
using Weltador.Application.Docman.OfficeAddinDomain.Model;
using System.Collections.Generic;
using System.IO;
namespace Weltador.Application.Docman.OfficeAddinDomain.Infrastructure
{
  public class DocumentWriter : IDocumentWriter
  {
    private readonly IAddinIOFacade addinIOFacade;

    bool FoldersAreSetup { get; set; }


    public DocumentWriter(IAddinIOFacade addinIOFacade)
    {
      this.addinIOFacade = addinIOFacade;
    }

    void SetupAddinFileSystem()
    {
      addinIOFacade.SetupAddinFolders();
      FoldersAreSetup = true;
    }

    public virtual void Write(IEnumerable<Document> documents, string randomFolder)
    {
      try
      {
        PrepareFileSystemForWriting(randomFolder);
        WriteDocuments(documents);
      }
      catch (IOException ioEx)
      {
        // Only IOException is converted, keeping its message and inner exception. Any other
        // exception passes through unchanged.
        throw new AddinIEEInterfaceException(ioEx.Message, ioEx);
      }
    }

    void PrepareFileSystemForWriting(string randomFolder)
    {
      // The flag is set only after SetupAddinFolders returns, so if setup fails it is tried again
      // on the next Write.
      if (!FoldersAreSetup)
      {
        SetupAddinFileSystem();
      }

      UpdateFileSystem(randomFolder);
    }

    void WriteDocuments(IEnumerable<Document> documents)
    {
      WriteFileIndex(documents);
      foreach (var document in documents)
      {
        WriteMetadataFile(document);
        WriteFile(document);
      }
    }

    void UpdateFileSystem(string randomFolder)
    {
      addinIOFacade.UpdateAddinFolders(randomFolder);
    }

    void WriteFileIndex(IEnumerable<Document> documents)
    {
      addinIOFacade.WriteFileIndex(documents);
    }

    void WriteMetadataFile(Document document)
    {
      addinIOFacade.WriteMetadataFile(document);
    }

    void WriteFile(Document document)
    {
      addinIOFacade.WriteFile(document);
    }
  }
}

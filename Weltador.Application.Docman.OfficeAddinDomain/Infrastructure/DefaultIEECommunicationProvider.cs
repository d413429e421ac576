/*
 * Hands saved Office documents to the IEE. SaveAndPerformActions runs the steps in order on a
 * BackgroundWorker: it picks a fresh random temp folder, writes the documents through
 * IDocumentWriter, derives path, name, title and count into private state with getFilePath, and
 * then launches the IEE. The launch arguments are built from that shared state, so getFilePath
 * must run after RandomFolder is set and before SendSavedDocumentsToIEE. A ClickOnce-deployed IEE
 * gets a URL with URL-escaped arguments through webLauncher. Otherwise the configured executable
 * gets quoted arguments through exeLauncher.
 */
using Weltador.Application.Docman.OfficeAddinDomain.Interfaces;
using Weltador.Application.Docman.OfficeAddinDomain.Model;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Security.AccessControl;
using System.Text.RegularExpressions;
using Weltador.Application.Docman.OfficeAddinDomain.Exceptions;

namespace Weltador.Application.Docman.OfficeAddinDomain.Infrastructure
{
  public class DefaultIEECommunicationProvider : IIEECommunicationProvider
  {
    private readonly ILauncher exeLauncher;

    private readonly IRandomFolderGenerator randomFolderGenerator;
    protected readonly IDocumentWriter documentWriter;
    protected readonly ExportSettings exportSettings;
    private readonly ILauncher webLauncher;


    /// <summary>
    /// Whitespace around the configured base URL is trimmed before the fixed assistant path is
    /// appended.
    /// </summary>
    public string EnterpriseExplorerUrl => exportSettings.EntrepriseExplorerURL.Trim() + "/main/ifsapplications/web/assistant/CreateDocumentUsingAddin/CreateDocumentAssistant";
    public string EnterpriseExplorerUrlArguments
    {
      get {
        string attention = OutlookDocument.Attention;
        string docPostType = OutlookDocument.DocPostType;
        string letterDate = OutlookDocument.LetterDate;

        // The file name "Q1 #2.pdf" is sent as VarFileName:'Q1%20%232.pdf'. FileCount is added as
        // a bare number without quotes.
        return @"?$action=SetupSourceInfo{VarFilePath:'" + UrlQuoted(FilePath) + @"',VarFileName:'" + UrlQuoted(FileName) + @"',VarTitle:'" + UrlQuoted(FileNamewithoutExt) + @"',VarPostType:'" + UrlQuoted(docPostType) + @"',VarLetterDate:'" + UrlQuoted(letterDate) + @"',VarAttention:'" + UrlQuoted(attention) + @"',VarFileCount:" + FileCount + @"}";
      }
    }

    public string EnterpriseExplorerPath => exportSettings.EnterpriseExplorerPath.Trim();
    public string EnterpriseExplorerPathArguments
    {
      get {
        string attention = OutlookDocument.Attention;
        string docPostType = OutlookDocument.DocPostType;
        string letterDate = OutlookDocument.LetterDate;
        // This form reaches the executable as a process argument, so values are only quote-doubled
        // and not percent-encoded.
        return @"?$action=SetupSourceInfo{VarFilePath:'" + Quoted(FilePath)+ @"',VarFileName:'" + Quoted(FileName) + @"',VarTitle:'" + Quoted(FileNamewithoutExt) + @"',VarPostType:'"+Quoted(docPostType)+ @"',VarLetterDate:'" + Quoted(letterDate) + @"',VarAttention:'" + Quoted(attention)+ "',VarFileCount:" +FileCount+ @"}";
      }
    }

    // A quote inside a quoted value is doubled, so the value stays one value; in the URL each value
    // is also percent-encoded, so characters such as '#', '&' or '%' reach the IEE as typed.
    static string Quoted(string value) => (value ?? "").Replace("'", "''");
    static string UrlQuoted(string value) => Uri.EscapeDataString(Quoted(value));

    string TargetScreenParameter =>  exportSettings.TargetScreen == TargetScreen.DocumentRevision ? "DOCINFO_DEF" : "DOCINFO_ALT";

    /// <summary>
    /// A trailing backslash is guaranteed, so "C:\Co" and "C:\Co\" both give "C:\Co\".
    /// </summary>
    string LocalCheckOutPath => exportSettings.LocalCheckOutPath.EndsWith("\\") ? exportSettings.LocalCheckOutPath: exportSettings.LocalCheckOutPath + "\\";

    public string RandomFolder { get; set; }
    string ApplicationType { get; set; }
    string FileName { get; set; }
    string FilePath { get; set; }

    /// <summary>
    /// The result is LocalCheckOutPath\Temp\RandomFolder, which is the same parent that
    /// GetNewRandomFolder searches for a free name.
    /// </summary>
    string TempFolder => System.IO.Path.Combine(LocalCheckOutPath, "Temp", RandomFolder);
    string FileNamewithoutExt{ get; set; }

    int FileCount { get; set; }



    /// <summary>
    /// webLauncher and exeLauncher share the ILauncher type, so swapping them at the call site
    /// would compile but launch the IEE the wrong way.
    /// </summary>
    public DefaultIEECommunicationProvider(
      IDocumentWriter documentWriter,
      ExportSettings exportSettings, ILauncher webLauncher,
      ILauncher exeLauncher,
      IRandomFolderGenerator randomFolderGenerator)
    {
      this.documentWriter = documentWriter;
      this.exportSettings = exportSettings;
      this.webLauncher = webLauncher;
      this.exeLauncher = exeLauncher;
      this.randomFolderGenerator = randomFolderGenerator;

      RandomFolder = "";
    }

    public void SaveAndPerformActions(IEnumerable<Document> officeDocuments, BackgroundWorker bgWrk)
    {
      // Cancellation is checked before each step, so a cancel request skips every later step but
      // never interrupts a step already running.
      if (bgWrk.CancellationPending==false)
      {
        ReportOperationStatus(LocalizedStrings.ThreadOpGenerateTempFolderStructure, bgWrk);
        RandomFolder = GetNewRandomFolder();
      }
      if (bgWrk.CancellationPending == false)
      {
        ReportOperationStatus(LocalizedStrings.ThreadOpWritingFilesToDisk, bgWrk);
        documentWriter.Write(officeDocuments, RandomFolder);
      }
      if (bgWrk.CancellationPending == false)
      {
        ReportOperationStatus(LocalizedStrings.ThreadOpLaunchingWELTADOREnterpExplorer, bgWrk);

        // getFilePath uses the RandomFolder set in the first step, and its results feed the
        // argument strings that SendSavedDocumentsToIEE builds.
        this.getFilePath(officeDocuments);
        SendSavedDocumentsToIEE();
      }

      if (bgWrk.CancellationPending == false)
      {
        ReportOperationStatus(LocalizedStrings.ThreadOpCompletingRequest, bgWrk);
      }
    }

    public string GetNewRandomFolder()
    {
      return randomFolderGenerator.GetRandomFolder(
              System.IO.Path.Combine(exportSettings.LocalCheckOutPath, "Temp"));
    }

    public IDocumentWriter GetDocumentWriterValue()
    {
      return documentWriter;
    }

    public void SendSavedDocumentsToIEE()
    {
      // The choice comes only from the settings flag, and either launcher turns a start failure
      // into AddinIEEInterfaceException.
      if (exportSettings.EnterpriseExplorerIsClickOnceDeployed)
      {
        webLauncher.Launch(EnterpriseExplorerUrl, EnterpriseExplorerUrlArguments);
      }
      else
      {
        exeLauncher.Launch(EnterpriseExplorerPath, EnterpriseExplorerPathArguments);
      }
    }
    public void ReportOperationStatus(LocalizedStrings currentStatus, BackgroundWorker bgWorker)
    {
      // The percentage is always 0. The status travels as UserState, and the worker must have
      // WorkerReportsProgress set or ReportProgress throws.
      bgWorker.ReportProgress(0, currentStatus);
    }


    public void setApplicationType(string type)
    {
      this.ApplicationType = type;
    }


    public void getFilePath(IEnumerable<Document> documents)
    {
      OfficeAddinIOFacade facade = new OfficeAddinIOFacade(new ExportSettings { LocalCheckOutPath = @"thePath" });
      var shortenedDocumentNames = documents.Select(x => x.FileName).ToList();
      int numberOfFiles = facade.getFileCount(documents);

      // FileNamewithoutExt is reset so that a value from an earlier call cannot carry over. At
      // least one document is needed: with none, the list index or the final TrimStart throws.
      FileNamewithoutExt= null;
      if (numberOfFiles == 1)
      {
        this.FileName = facade.getFileName(documents);
        this.FilePath = this.TempFolder + "\\Office Add-In temp files\\" + this.FileName;
        // In .NET replacement text a backslash is literal, so each single backslash becomes two.
        // For example, C:\Co\Temp becomes C:\\Co\\Temp.
        this.FilePath = Regex.Replace(FilePath, @"[\\]", @"\\");
        FileNamewithoutExt = shortenedDocumentNames[0].ToString();
        FileCount = 1;
      }
      else
      {
        this.FilePath = this.TempFolder + "\\Office Add-In temp files";
        this.FilePath = Regex.Replace(FilePath, @"[\\]", @"\\");
        FileName = facade.getFileName(documents);
        foreach (string fileName in shortenedDocumentNames)
        {
          // Concatenating onto null gives ",a" for the first name, so the names "a" and "b" build
          // ",a,b" before the leading comma is trimmed to "a,b".
          FileNamewithoutExt = FileNamewithoutExt + ","+ fileName;
        }
        FileCount = numberOfFiles;
      }
      FileNamewithoutExt = FileNamewithoutExt.TrimStart(',');
    }


  }
}

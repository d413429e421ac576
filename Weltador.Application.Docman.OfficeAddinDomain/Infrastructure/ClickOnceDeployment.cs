/*
 * Answers version, build-date and folder questions and switches on
 * ApplicationDeployment.IsNetworkDeployed. When the add-in runs as a ClickOnce deployment, it uses
 * the deployment's version and data directory. Otherwise it falls back to the executing assembly's
 * version and folder.
 */
using Weltador.Application.Docman.OfficeAddinDomain.Interfaces;
using System.Deployment.Application;
using System.IO;
using System.Reflection;

namespace Weltador.Application.Docman.OfficeAddinDomain.Infrastructure
{
  /// <summary>
  /// Provides useful wrappers around the Addin environment
  /// </summary>
  public class ClickOnceDeployment : IClickOnceDeploymentWrapper
  {   
    public bool IsProductionEnvironment => ApplicationDeployment.IsNetworkDeployed;

    public string VersionNumber
    {
      get
      {
        // A ClickOnce deployment reports its published version, and any other run reports the
        // assembly version.
        string versionNumber = ApplicationDeployment.IsNetworkDeployed ? ApplicationDeployment.CurrentDeployment.CurrentVersion.ToString() : Assembly.GetExecutingAssembly().GetName().Version.ToString();
        return versionNumber;
      }
    }

    public string BuildDate
    {
      get
      {
        // The timestamp file is read whole from the assembly folder. If the file is missing,
        // StreamReader throws instead of returning an empty string.
        string timestampFilepath = Path.Combine(CodebaseFolder, TIMESTAMP_FILENAME);
        string timestamp = "";
        using (StreamReader reader = new StreamReader(timestampFilepath))
        {
          timestamp =  reader.ReadToEnd();
        }
        return timestamp;
      } 
    }

    const string TIMESTAMP_FILENAME = "BuildDateTime.txt";

    public string DataFolder
    {
      get
      {
        if (IsProductionEnvironment)
        {
          return ApplicationDeployment.CurrentDeployment.DataDirectory;
        }
        else
        {
          var assembly = Assembly.GetExecutingAssembly();
          // CodeBase is a file URI, so Uri.LocalPath turns it into a file-system path before the
          // directory name is taken.
          var uri = new System.Uri(assembly.CodeBase);
          return Path.GetDirectoryName(uri.LocalPath.ToString());
        }
      }
    }

    public string CodebaseFolder
    {
      get
      {
        var assembly = Assembly.GetExecutingAssembly();
        var uri = new System.Uri(assembly.CodeBase);
        return Path.GetDirectoryName(uri.LocalPath.ToString());
      }
    }


  }
}

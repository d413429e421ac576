using System.IO;
using Weltador.Application.Docman.OfficeAddinDomain.Interfaces;

namespace Weltador.Application.Docman.OfficeAddinDomain.Infrastructure
{
  public class RandomFolderGenerator : IRandomFolderGenerator
  {
    /// <summary>
    ///   Generates a random .
    /// </summary>
    /// <param name="path">Thepath where the command should attempt to create a unique folder path</param>
    /// <returns>Only the directory name</returns>
    public string GetRandomFolder(string path)
    {
      // Names look like "abcdefgh.xyz": eight characters, a dot and three more.
      var randomFolder = Path.GetRandomFileName();

      while (Directory.Exists(System.IO.Path.Combine(path, randomFolder)))
      {
        randomFolder = Path.GetRandomFileName();
      }

      return randomFolder;
    }
  }
}

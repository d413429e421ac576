using System.Linq;

namespace Weltador.Application.Docman.OfficeAddinDomain.Interfaces
{
    /// <summary>
    /// Generate the random folder path
    /// </summary>
    public interface IRandomFolderGenerator
    {
        /// <summary>
        /// Returns the random path from the base folder
        /// </summary>
        /// <param name="path">Base path to generate the random path</param>
        /// <returns>Returns the full path</returns>
        string GetRandomFolder(string path);
    }
}

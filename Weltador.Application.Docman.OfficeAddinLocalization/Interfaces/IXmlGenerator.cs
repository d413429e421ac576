/*
 * Turns the file at sourcePath into a new file at destinationPath.
 */
namespace Weltador.Application.Docman.OfficeAddinLocalization.Interfaces
{
    public interface IXmlGenerator
    {
        void Generate(string sourcePath, string destinationPath);
    }
}

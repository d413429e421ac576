/*
 * Reads the file at sourcePath into a dictionary that maps string keys to string values.
 */
using System.Collections.Generic;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;

namespace Weltador.Application.Docman.OfficeAddinLocalization.Interfaces
{
    public interface IXmlParser
    {
        IDictionary<string, string> Parse(string sourcePath);
    }
}

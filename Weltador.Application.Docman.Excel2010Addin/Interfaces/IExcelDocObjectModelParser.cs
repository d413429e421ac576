namespace Weltador.Application.Docman.Excel2010Addin.Interfaces
{
    using Weltador.Application.Docman.OfficeAddinDomain.Model;
    using Microsoft.Office.Interop.Excel;

    /// <summary>
    /// Defines the necessary method for parsing
    /// an Excel object into a Document multiplatform
    /// object.
    /// </summary>
    public interface IExcelDocObjectModelParser
    {
        /// <summary>
        /// Converts the Excel.Document to an IEE Document.
        /// </summary>
        /// <param name="workbook">the Excel.Document to be converted</param>
        /// <returns>the IEE Document representation of the Excel.Document</returns>
        Document ParseWorkbook(Workbook workbook);
    }
}

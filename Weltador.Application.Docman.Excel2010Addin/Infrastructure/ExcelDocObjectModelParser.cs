namespace Weltador.Application.Docman.Excel2010Addin.Infrastructure
{
    using System.IO;
    using Weltador.Application.Docman.Excel2010Addin.Interfaces;
    using Weltador.Application.Docman.OfficeAddinDomain.Model;
    using Microsoft.Office.Interop.Excel;

    /// <summary>
    /// Defines the necessary method for parsing
    /// an Excel object into a Document multiplatform
    /// object.
    /// </summary>
    public class ExcelDocObjectModelParser : IExcelDocObjectModelParser
    {
        /// <summary>
        /// Converts the Excel.Document to an IEE Document.
        /// </summary>
        /// <param name="workbook">the Excel.Document to be converted</param>
        /// <returns>the IEE Document representation of the Excel.Document</returns>
        public Document ParseWorkbook(Workbook workbook)
        { 
            OfficeDocument document = new OfficeDocument();

            //Common Document properties
            document.FilePath = workbook.FullName;
            // FullName holds the whole path and file name, so both parts come from it:
            // "C:\Docs\Budget.xlsx" gives extension ".xlsx" and name "Budget".
            document.FileExtension = Path.GetExtension(workbook.FullName);
            document.FileName = Path.GetFileNameWithoutExtension(workbook.FullName);
            // The delegate is bound to this workbook, so calling it later saves this same workbook
            // in place.
            document.SaveAsMethod = workbook.Save;

            return document;
        }
    }
}

namespace Weltador.Application.Docman.Excel2010Addin.Interfaces
{
    using Microsoft.Office.Interop.Excel;

    /// <summary>
    /// Defines the abstraction of a class
    /// that interacts with Excel application
    /// API in order to get selection.
    /// </summary>
    public interface IWorkbookSelector
    {
        /// <summary>
        /// Gets the active workbook of the Excel application.
        /// </summary>
        /// <returns>the Excel Workbook of the current document</returns>
        Workbook GetActiveWorkbook();
    }
}

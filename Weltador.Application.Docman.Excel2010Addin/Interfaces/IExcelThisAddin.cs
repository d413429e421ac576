namespace Weltador.Application.Docman.Excel2010Addin.Interfaces
{
    using Excel = Microsoft.Office.Interop.Excel;

    /// <summary>
    /// Interfaces which defines a representation of
    /// the excel ThisAddIn class.
    /// </summary>
    public interface IExcelThisAddin
    {
        /// <summary>
        /// Gets the excel app, in order to be visible able to test easier.
        /// </summary>
        Excel.Application ExcelApplication { get; }
    }
}

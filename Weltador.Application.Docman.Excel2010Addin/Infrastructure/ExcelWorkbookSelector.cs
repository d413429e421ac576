namespace Weltador.Application.Docman.Excel2010Addin.Infrastructure
{
    using Weltador.Application.Docman.OfficeAddinDomain.Exceptions;
    using Weltador.Application.Docman.OfficeAddinLocalization.Model;
    using System;
    using Weltador.Application.Docman.Excel2010Addin.Interfaces;
    using Microsoft.Office.Interop.Excel;

    /// <summary>
    /// Defines an facade for the Excel application
    /// for interaction with the OfficeInterop.
    /// </summary>
    public class ExcelWorkbookSelector : IWorkbookSelector
    {
        private readonly IExcelThisAddin thisAddin;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExcelWorkbookSelector" /> class.
        /// </summary>
        /// <param name="thisAddin">The excel this add in</param>
        public ExcelWorkbookSelector(IExcelThisAddin thisAddin)
        {
            // The application is read through the add-in on each call, not captured here.
            this.thisAddin = thisAddin;
        }

        /// <summary>
        /// Gets the excel app.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Application Application { get { return thisAddin.ExcelApplication; } }
        
        /// <summary>
        /// Gets the active workbook of the Excel application.
        /// </summary>
        /// <returns>the Excel Workbook of the current document</returns>
        public Microsoft.Office.Interop.Excel.Workbook GetActiveWorkbook()
        {
            if (ThereIsAnActiveWorkbook())
            {
                return Application.ActiveWorkbook;
            }
            else
            {
                // Callers get an exception, never a null workbook, when nothing is active.
                throw new OfficeInteropException(LocalizedStrings.DlgErrorMsgNoDocumentsWereSelected);
            }
        }

        /// <summary>
        /// Checks if there are open documents.
        /// </summary>
        /// <returns>Boolean result that tells if there is an opened document</returns>
        private bool ThereIsAnActiveWorkbook()
        {
            // Workbooks.Count is checked first, so ActiveWorkbook is read only when at least one
            // workbook is open.
            return ThereAreOpenDocuments() && Application.ActiveWorkbook != null;
        }

        /// <summary>
        /// Checks if there are any open documents in the Excel's application. 
        /// </summary>
        /// <returns>Boolean result that checks if there are any opened documents</returns>
        private bool ThereAreOpenDocuments()
        {
            return Application.Workbooks.Count > 0;
        }
    }
}

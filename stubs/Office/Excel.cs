// Stand-in for Microsoft Excel's object model (Microsoft.Office.Interop.Excel): workbooks are
// files (see Documents.cs); the application raises NewWorkbook, WorkbookOpen and
// WorkbookBeforeClose.
using System.Collections;
using Microsoft.Office.Tools;

namespace Microsoft.Office.Interop.Excel
{
    public delegate void AppEvents_NewWorkbookEventHandler(Workbook Wb);

    public delegate void AppEvents_WorkbookOpenEventHandler(Workbook Wb);

    public delegate void AppEvents_WorkbookBeforeCloseEventHandler(Workbook Wb, ref bool Cancel);

    public interface AppEvents_Event
    {
        event AppEvents_NewWorkbookEventHandler NewWorkbook;

        event AppEvents_WorkbookOpenEventHandler WorkbookOpen;

        event AppEvents_WorkbookBeforeCloseEventHandler WorkbookBeforeClose;
    }

    public interface Application : AppEvents_Event
    {
        Workbook ActiveWorkbook { get; }

        Workbooks Workbooks { get; }
    }

    public interface Workbooks : IEnumerable
    {
        int Count { get; }
    }

    public interface Workbook
    {
        Application Application { get; }

        string FullName { get; }

        string Path { get; }

        void Save();

        void Close(object SaveChanges, object Filename, object RouteWorkbook);
    }

    public class ExcelApplication : HostFiles, Application, Workbooks
    {
        public event AppEvents_NewWorkbookEventHandler NewWorkbook;

        public event AppEvents_WorkbookOpenEventHandler WorkbookOpen;

        public event AppEvents_WorkbookBeforeCloseEventHandler WorkbookBeforeClose;

        public Workbook ActiveWorkbook => (Workbook)Active;

        public Workbooks Workbooks => this;

        protected override string NewName => "Book";

        protected override HostFile Create(string name, string fullName) => new ExcelWorkbook(this, name, fullName);

        protected override void OnNew(HostFile file) => NewWorkbook?.Invoke((Workbook)file);

        protected override void OnOpen(HostFile file) => WorkbookOpen?.Invoke((Workbook)file);

        protected override bool OnBeforeClose(HostFile file)
        {
            var cancel = false;
            WorkbookBeforeClose?.Invoke((Workbook)file, ref cancel);
            return !cancel;
        }
    }

    public class ExcelWorkbook : HostFile, Workbook
    {
        private readonly ExcelApplication application;

        public ExcelWorkbook(ExcelApplication application, string name, string fullName) : base(name, fullName)
        {
            this.application = application;
        }

        public Application Application => application;

        protected override string DefaultExtension => ".xlsx";

        /// <summary>
        /// All three arguments are ignored in this stub, so the workbook closes without being saved
        /// whatever SaveChanges says, unlike Excel, which saves the changes when SaveChanges is
        /// true and asks the user when it is omitted.
        /// </summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook) => application.Close(this);
    }
}

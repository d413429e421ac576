// Stand-in for Microsoft Word's object model (Microsoft.Office.Interop.Word): documents are files
// (see Documents.cs).
using Microsoft.Office.Tools;

namespace Microsoft.Office.Interop.Word
{
    public interface Application
    {
        Document ActiveDocument { get; }

        Documents Documents { get; }
    }

    public interface Documents : System.Collections.IEnumerable
    {
        int Count { get; }
    }

    public interface Document
    {
        string FullName { get; }

        string Path { get; }

        void Save();

        /// <summary>
        /// Close here takes no arguments, unlike Word's Document.Close, which has optional
        /// SaveChanges, OriginalFormat and RouteDocument arguments.
        /// </summary>
        void Close();
    }

    public class WordApplication : HostFiles, Application, Documents
    {
        public Document ActiveDocument => (Document)Active;

        public Documents Documents => this;

        protected override string NewName => "Document";

        protected override HostFile Create(string name, string fullName) => new WordDocument(this, name, fullName);
    }

    public class WordDocument : HostFile, Document
    {
        private readonly WordApplication application;

        public WordDocument(WordApplication application, string name, string fullName) : base(name, fullName)
        {
            this.application = application;
        }

        protected override string DefaultExtension => ".docx";

        public void Close() => application.Close(this);
    }
}

// Stand-in for the part that Excel and Word share: the application's open files, the last one
// activated being the active one. A file is a file on disk: Open reads it, Save writes it (a new
// one is saved under its name in the user's documents folder, as the Save As dialog proposes),
// Close closes it. The host (OfficeHost) drives it through New, Open, Activate and Close.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Tools
{
    public abstract class HostFile
    {
        protected HostFile(string name, string fullName)
        {
            Name = name;
            FullName = fullName;
        }

        public string Name { get; private set; }

        /// <summary>The file's full path, or only its name while it has never been saved.</summary>
        public string FullName { get; private set; }

        /// <summary>The file's folder; empty while the file has never been saved.</summary>
        public string Path => System.IO.Path.GetDirectoryName(FullName) ?? string.Empty;

        public void Save()
        {
            if (Path == string.Empty)
            {
                Name += DefaultExtension;
                FullName = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Name);
            }
            // The content is the file's own; saving writes it back as it stands.
            File.WriteAllBytes(FullName, File.Exists(FullName) ? File.ReadAllBytes(FullName) : new byte[0]);
        }

        protected abstract string DefaultExtension { get; }
    }

    public abstract class HostFiles : IEnumerable
    {
        private readonly object sync = new object();
        private readonly List<HostFile> files = new List<HostFile>();
        private int created;

        /// <summary>Raised whenever a file is opened, activated or closed; possibly on another thread.</summary>
        public event EventHandler Changed;

        public int Count
        {
            get { lock (sync) { return files.Count; } }
        }

        public HostFile Active
        {
            get { lock (sync) { return files.LastOrDefault(); } }
        }

        public IList<HostFile> Files
        {
            get { lock (sync) { return files.ToList(); } }
        }

        public IEnumerator GetEnumerator() => Files.GetEnumerator();

        protected abstract HostFile Create(string name, string fullName);

        protected virtual void OnNew(HostFile file) { }

        protected virtual void OnOpen(HostFile file) { }

        protected virtual bool OnBeforeClose(HostFile file) => true;

        /// <summary>A new, never saved file, as File > New makes it.</summary>
        public HostFile New()
        {
            return Add(Create(NewName + ++created, NewName + created), OnNew);
        }

        public HostFile Open(string fileName)
        {
            return Add(Create(System.IO.Path.GetFileName(fileName), System.IO.Path.GetFullPath(fileName)), OnOpen);
        }

        protected abstract string NewName { get; }

        private HostFile Add(HostFile file, Action<HostFile> raise)
        {
            lock (sync) { files.Add(file); }
            raise(file);
            Changed?.Invoke(this, EventArgs.Empty);
            return file;
        }

        public void Activate(HostFile file)
        {
            lock (sync) { files.Remove(file); files.Add(file); }
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void Close(HostFile file)
        {
            if (OnBeforeClose(file))
            {
                lock (sync) { files.Remove(file); }
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}

// Part of the Office window stand-in (see Program.cs): the main window, with the WELTADOR ribbon
// group and backstage button, and the host's content: the open files of Excel and Word, with New,
// Open and Close, or Outlook's mail folders (MailPane.cs).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Core;
using Microsoft.Office.Tools;

namespace OfficeHost
{
    public class HostWindow : Form
    {
        /// <summary>Per host: its application object, the add-in's assembly and the ribbon id asked for.</summary>
        public static readonly Dictionary<string, Func<(object Application, string AddIn, string RibbonId)>> Hosts =
            new Dictionary<string, Func<(object, string, string)>>
            {
                ["excel"] = () => (new Microsoft.Office.Interop.Excel.ExcelApplication(), "Weltador.Application.Docman.Excel2010Addin", "Microsoft.Excel.Workbook"),
                ["word"] = () => (new Microsoft.Office.Interop.Word.WordApplication(), "Weltador.Application.Docman.Word2010Addin", "Microsoft.Word.Document"),
                ["outlook"] = () => (new Microsoft.Office.Interop.Outlook.OutlookApplication(), "Weltador.Application.Docman.Outlook2010Addin", "Microsoft.Outlook.Explorer"),
            };

        private readonly List<RibbonBar> bars = new List<RibbonBar>();
        private readonly AddInBase addIn;
        private readonly Action refreshContent;

        public HostWindow(string host, IEnumerable<string> fileNames)
        {
            var (application, addInName, ribbonId) = Hosts[host]();
            Text = "Microsoft " + char.ToUpper(host[0]) + host.Substring(1) + " (stand-in)";
            Size = new Size(900, 520);

            addIn = VstoRuntime.Load(Assembly.Load(addInName), application);
            Ribbon = VstoRuntime.CreateRibbon(addIn);
            Xml = XDocument.Parse(Ribbon.GetCustomUI(ribbonId));
            if (application is Microsoft.Office.Interop.Outlook.OutlookApplication outlook)
            {
                var pane = new MailPane(this, outlook, fileNames);
                Controls.Add(pane);
                refreshContent = pane.RefreshMails;
                AddBar(new RibbonBar(Ribbon, Xml, outlook.ActiveExplorer));
                // Outlook activates its explorer when its window is shown.
                Shown += (s, e) => Command(() => ((Microsoft.Office.Interop.Outlook.OutlookExplorer)outlook.ActiveExplorer()).Activate());
            }
            else
            {
                var files = (HostFiles)application;
                foreach (var fileName in fileNames)
                {
                    files.Open(fileName);
                }
                var list = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
                Controls.Add(FilePane(files, list));
                refreshContent = () => RefreshFiles(files, list);
                files.Changed += (s, e) => BeginInvoke(refreshContent);
                // Buttons in Excel and Word get a null Context here, unlike Office, which passes
                // the window that holds the ribbon as IRibbonControl.Context.
                AddBar(new RibbonBar(Ribbon, Xml, () => null));
            }
            bars[0].Call(Xml.Root.Attribute("onLoad")?.Value, new RibbonUI(this));
            VstoRuntime.Start(addIn);
            FormClosed += (s, e) => VstoRuntime.Shutdown(addIn);
            RefreshAll();
        }

        public IRibbonExtensibility Ribbon { get; }

        public XDocument Xml { get; }

        /// <summary>The main window's ribbon.</summary>
        public RibbonBar MainBar => bars[0];

        /// <summary>Shows a ribbon in this window, or in another window such as an inspector.</summary>
        public void AddBar(RibbonBar bar)
        {
            bars.Add(bar);
            if (bar.Parent == null)
            {
                Controls.Add(bar);
            }
            bar.Disposed += (s, e) => bars.Remove(bar);
        }

        /// <summary>Runs a host command; an error from it is shown, and the window is read again.</summary>
        public void Command(Action action)
        {
            RibbonBar.Guard(this, action);
            // The callbacks of every ribbon are read again after each command, unlike Office,
            // which keeps a control's values until the add-in invalidates it through IRibbonUI.
            RefreshAll();
        }

        public void RefreshAll()
        {
            refreshContent();
            foreach (var bar in bars.ToList())
            {
                bar.RefreshAll();
            }
        }

        /// <summary>The IRibbonUI that onLoad hands to the add-in: InvalidateControl re-reads a control.</summary>
        private class RibbonUI : IRibbonUI
        {
            private readonly HostWindow window;

            public RibbonUI(HostWindow window)
            {
                this.window = window;
            }

            public void InvalidateControl(string ControlID)
            {
                window.BeginInvoke(new Action(() => window.bars.ToList().ForEach(bar => bar.Refresh(ControlID))));
            }
        }

        private Control FilePane(HostFiles files, ListBox list)
        {
            var pane = new Panel { Dock = DockStyle.Fill };
            var commands = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36 };
            commands.Controls.Add(Button("New", () => files.New()));
            commands.Controls.Add(Button("Open...", () =>
            {
                using (var dialog = new OpenFileDialog())
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        files.Open(dialog.FileName);
                    }
                }
            }));
            commands.Controls.Add(Button("Close", () =>
            {
                if (files.Active != null)
                {
                    files.Close(files.Active);
                }
            }));
            list.DoubleClick += (s, e) =>
            {
                if (list.SelectedIndex >= 0)
                {
                    files.Activate(files.Files[list.SelectedIndex]);
                }
            };
            pane.Controls.Add(list);
            pane.Controls.Add(commands);
            return pane;
        }

        public Button Button(string text, Action action)
        {
            var button = new Button { Text = text, AutoSize = true };
            button.Click += (s, e) => Command(action);
            return button;
        }

        private static void RefreshFiles(HostFiles files, ListBox list)
        {
            var active = files.Active;
            list.Items.Clear();
            foreach (var file in files.Files)
            {
                list.Items.Add((file == active ? "* " : "  ") + file.FullName);
            }
        }
    }
}

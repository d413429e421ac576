// Stand-in for the Office window (see Program.cs): the WELTADOR ribbon tab and backstage button
// as the add-in's XML declares them, and the host's open files with New, Open and Close.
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
            };

        private static readonly XNamespace CustomUI = "http://schemas.microsoft.com/office/2009/07/customui";

        private readonly IRibbonExtensibility ribbon;
        private readonly Dictionary<string, Control> controls = new Dictionary<string, Control>();
        private readonly ToolTip toolTip = new ToolTip();
        private readonly ListBox fileList = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        private readonly HostFiles files;
        private readonly AddInBase addIn;

        public HostWindow(string host, IEnumerable<string> fileNames)
        {
            var (application, addInName, ribbonId) = Hosts[host]();
            Text = "Microsoft " + char.ToUpper(host[0]) + host.Substring(1) + " (stand-in)";
            Size = new Size(760, 480);
            files = (HostFiles)application;
            foreach (var fileName in fileNames)
            {
                files.Open(fileName);
            }

            addIn = VstoRuntime.Load(Assembly.Load(addInName), application);
            ribbon = VstoRuntime.CreateRibbon(addIn);
            var xml = XDocument.Parse(ribbon.GetCustomUI(ribbonId));
            Controls.Add(BuildFilePane());
            BuildRibbon(xml);
            Call(xml.Root.Attribute("onLoad")?.Value, new RibbonUI(this));
            VstoRuntime.Start(addIn);
            files.Changed += (s, e) => BeginInvoke(new Action(RefreshFiles));
            FormClosed += (s, e) => VstoRuntime.Shutdown(addIn);
            RefreshFiles();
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
                window.BeginInvoke(new Action(() => window.Refresh(ControlID)));
            }
        }

        /// <summary>The IRibbonControl that Office hands to a callback.</summary>
        private class RibbonControl : IRibbonControl
        {
            public RibbonControl(string id, object context)
            {
                Id = id;
                Context = context;
            }

            public string Id { get; }

            public object Context { get; }
        }

        private static string IdOf(XElement element) => (string)element.Attribute("id") ?? (string)element.Attribute("idQ");

        private void BuildRibbon(XDocument xml)
        {
            var bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 120, WrapContents = false };
            foreach (var group in xml.Descendants(CustomUI + "tabs").Descendants(CustomUI + "group"))
            {
                bar.Controls.Add(Group(group, IdOf(group.Parent) + "|" + IdOf(group)));
            }
            foreach (var task in xml.Descendants(CustomUI + "task"))
            {
                bar.Controls.Add(Group(task, IdOf(task)));
            }
            Controls.Add(bar);
        }

        private GroupBox Group(XElement container, string ids)
        {
            var box = new GroupBox { Tag = ids, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
            var buttons = new FlowLayoutPanel { Location = new Point(6, 18), AutoSize = true, WrapContents = false };
            foreach (var element in container.Descendants(CustomUI + "button"))
            {
                var id = IdOf(element);
                var button = new Button { Tag = element, Size = new Size(140, 76), TextImageRelation = TextImageRelation.ImageAboveText };
                button.Click += (s, e) => Call((string)element.Attribute("onAction"), new RibbonControl(id, ActionContext()));
                controls[id] = button;
                buttons.Controls.Add(button);
            }
            box.Controls.Add(buttons);
            foreach (var id in ids.Split('|'))
            {
                controls[id] = box;
            }
            return box;
        }

        /// <summary>What a callback's control names as its window: nothing for Excel and Word.</summary>
        protected virtual object ActionContext() => null;

        private Control BuildFilePane()
        {
            var pane = new Panel { Dock = DockStyle.Fill };
            var commands = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36 };
            commands.Controls.Add(Command("New", () => files.New()));
            commands.Controls.Add(Command("Open...", () =>
            {
                using (var dialog = new OpenFileDialog())
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        files.Open(dialog.FileName);
                    }
                }
            }));
            commands.Controls.Add(Command("Close", () =>
            {
                if (files.Active != null)
                {
                    files.Close(files.Active);
                }
            }));
            fileList.DoubleClick += (s, e) =>
            {
                if (fileList.SelectedIndex >= 0)
                {
                    files.Activate(files.Files[fileList.SelectedIndex]);
                }
            };
            pane.Controls.Add(fileList);
            pane.Controls.Add(commands);
            return pane;
        }

        private Button Command(string text, Action action)
        {
            var button = new Button { Text = text, AutoSize = true };
            button.Click += (s, e) => Guard(action);
            return button;
        }

        private void RefreshFiles()
        {
            var active = files.Active;
            fileList.Items.Clear();
            foreach (var file in files.Files)
            {
                fileList.Items.Add((file == active ? "* " : "  ") + file.FullName);
            }
            foreach (var id in controls.Keys.ToList())
            {
                Refresh(id);
            }
        }

        /// <summary>Reads a control's label, tip, image, enabled and visible state through its callbacks.</summary>
        private void Refresh(string id)
        {
            if (!controls.TryGetValue(id, out var control))
            {
                return;
            }
            if (control is GroupBox box)
            {
                var ids = ((string)box.Tag).Split('|');
                box.Text = string.Join(" | ", ids.Select(i => (string)Invoke("GetLabel", new RibbonControl(i, null))));
                return;
            }
            var element = (XElement)control.Tag;
            var ribbonControl = new RibbonControl(id, ActionContext());
            control.Text = (string)Get(element, "getLabel", ribbonControl) ?? id;
            control.Enabled = (bool)(Get(element, "getEnabled", ribbonControl) ?? true);
            control.Visible = (bool)(Get(element, "getVisible", ribbonControl) ?? true);
            ((Button)control).Image = (Image)Get(element, "getImage", ribbonControl);
            toolTip.SetToolTip(control, (string)Get(element, "getSupertip", ribbonControl));
        }

        private object Get(XElement element, string callback, IRibbonControl control)
        {
            var name = (string)element.Attribute(callback);
            return name == null ? null : Invoke(name, control);
        }

        private object Invoke(string callback, object argument)
        {
            return ribbon.GetType().GetMethod(callback).Invoke(ribbon, new[] { argument });
        }

        /// <summary>Calls a callback; an exception from it is shown as Office shows add-in errors.</summary>
        private void Call(string callback, object argument)
        {
            if (callback != null)
            {
                Guard(() => Invoke(callback, argument));
            }
        }

        private void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                var error = exception is TargetInvocationException && exception.InnerException != null ? exception.InnerException : exception;
                MessageBox.Show(this, error.GetType().Name + ": " + error.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            RefreshFiles();
        }
    }
}

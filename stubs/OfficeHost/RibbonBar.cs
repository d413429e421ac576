// Part of the Office window stand-in (see Program.cs): the ribbon controls that the add-in's XML
// declares, read and called through the callbacks that the XML names, as Office does.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Core;

namespace OfficeHost
{
    /// <summary>The IRibbonControl that Office hands to a callback.</summary>
    public class RibbonControl : IRibbonControl
    {
        /// <summary>
        /// Office's IRibbonControl also gives the control's tag attribute through Tag, and this
        /// class carries only Id and Context.
        /// </summary>
        public RibbonControl(string id, object context)
        {
            Id = id;
            Context = context;
        }

        public string Id { get; }

        public object Context { get; }
    }

    /// <summary>The WELTADOR tab's groups and the backstage task, for one window.</summary>
    public class RibbonBar : FlowLayoutPanel
    {
        public static readonly XNamespace CustomUI = "http://schemas.microsoft.com/office/2009/07/customui";

        private readonly IRibbonExtensibility ribbon;
        private readonly Func<object> context;
        private readonly Dictionary<string, Control> controls = new Dictionary<string, Control>();
        private readonly ToolTip toolTip = new ToolTip();

        /// <param name="context">What a callback's control names as its window, such as the Outlook explorer.</param>
        public RibbonBar(IRibbonExtensibility ribbon, XDocument xml, Func<object> context)
        {
            this.ribbon = ribbon;
            this.context = context;
            Dock = DockStyle.Top;
            Height = 120;
            WrapContents = false;
            foreach (var group in xml.Descendants(CustomUI + "tabs").Descendants(CustomUI + "group"))
            {
                Controls.Add(Group(group, IdOf(group.Parent) + "|" + IdOf(group)));
            }
            foreach (var task in xml.Descendants(CustomUI + "task"))
            {
                Controls.Add(Group(task, IdOf(task)));
            }
        }

        private static string IdOf(XElement element) => (string)element.Attribute("id") ?? (string)element.Attribute("idQ");

        private GroupBox Group(XElement container, string ids)
        {
            var box = new GroupBox { Tag = ids, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
            var buttons = new FlowLayoutPanel { Location = new Point(6, 18), AutoSize = true, WrapContents = false };
            foreach (var element in container.Descendants(CustomUI + "button"))
            {
                var id = IdOf(element);
                var button = new Button { Tag = element, Size = new Size(140, 76), TextImageRelation = TextImageRelation.ImageAboveText };
                button.Click += (s, e) => Call((string)element.Attribute("onAction"), new RibbonControl(id, context()));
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

        /// <summary>The context menu's buttons of one menu (idMso) of the XML, read as Office reads them on a right click.</summary>
        public ContextMenuStrip ContextMenu(XDocument xml, string menu, object menuContext)
        {
            var strip = new ContextMenuStrip();
            var elements = xml.Descendants(CustomUI + "contextMenu").Where(m => (string)m.Attribute("idMso") == menu).Descendants(CustomUI + "button");
            foreach (var element in elements)
            {
                var control = new RibbonControl(IdOf(element), menuContext);
                var item = new ToolStripMenuItem((string)Get(element, "getLabel", control) ?? control.Id)
                {
                    Enabled = (bool)(Get(element, "getEnabled", control) ?? true),
                    Visible = (bool)(Get(element, "getVisible", control) ?? true),
                    Image = (Image)Get(element, "getImage", control),
                };
                item.Click += (s, e) => Call((string)element.Attribute("onAction"), control);
                strip.Items.Add(item);
            }
            return strip;
        }

        public void RefreshAll()
        {
            foreach (var id in controls.Keys.ToList())
            {
                Refresh(id);
            }
        }

        /// <summary>Reads a control's label, tip, image, enabled and visible state through its callbacks.</summary>
        public void Refresh(string id)
        {
            if (!controls.TryGetValue(id, out var control))
            {
                return;
            }
            if (control is GroupBox box)
            {
                // A group's label comes from a method named GetLabel with a null Context, whatever
                // the group's getLabel attribute names, unlike Office, which calls the callback
                // that the attribute names and passes the window as Context.
                box.Text = string.Join(" | ", ((string)box.Tag).Split('|').Select(i => (string)Invoke("GetLabel", new RibbonControl(i, null))));
                return;
            }
            var element = (XElement)control.Tag;
            var ribbonControl = new RibbonControl(id, context());
            // Static attributes such as label, enabled and visible are not read, so a button
            // without a getLabel callback shows its id and stays enabled and visible, unlike
            // Office, which uses those attributes.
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
        public void Call(string callback, object argument)
        {
            if (callback != null)
            {
                Guard(FindForm(), () => Invoke(callback, argument));
            }
        }

        public static void Guard(Form window, Action action)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                var error = exception is TargetInvocationException && exception.InnerException != null ? exception.InnerException : exception;
                MessageBox.Show(window, error.GetType().Name + ": " + error.Message, window?.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

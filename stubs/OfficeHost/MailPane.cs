// Part of the Office window stand-in (see Program.cs): Outlook's explorer, a folder's mails
// (Inbox first) whose selection is the explorer's Selection, a right click's context menu, Open
// (an inspector on the selected mail) and New mail (an inspector on an unsent mail), each
// inspector a window with its own ribbon.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;

namespace OfficeHost
{
    public class MailPane : Panel
    {
        private readonly HostWindow window;
        private readonly OutlookApplication outlook;
        private readonly ListView mails = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
        private readonly ComboBox folders = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
        private bool refreshing;

        public MailPane(HostWindow window, OutlookApplication outlook, IEnumerable<string> emlFiles)
        {
            this.window = window;
            this.outlook = outlook;
            Dock = DockStyle.Fill;
            foreach (var file in emlFiles)
            {
                outlook.LoadEml(file);
            }

            foreach (var column in new[] { "From", "Subject", "Received", "Categories" })
            {
                mails.Columns.Add(column, column == "Subject" ? 300 : 160);
            }
            mails.SelectedIndexChanged += (s, e) =>
            {
                if (!refreshing)
                {
                    window.Command(() => Explorer.Select(Selected.ToArray()));
                }
            };
            mails.MouseUp += (s, e) =>
            {
                if (e.Button == MouseButtons.Right)
                {
                    outlook.ShowItemContextMenu(Explorer);
                    var menu = Selected.Count > 1 ? "ContextMenuMultipleItems" : "ContextMenuMailItem";
                    window.MainBar.ContextMenu(window.Xml, menu, Explorer.Selection).Show(mails, e.Location);
                }
            };

            folders.Items.AddRange(outlook.DefaultStore.Folders.Cast<object>().ToArray());
            folders.SelectedItem = outlook.DefaultStore.Inbox;
            folders.SelectedIndexChanged += (s, e) => window.Command(() => Explorer.CurrentFolder = (MAPIFolder)folders.SelectedItem);

            var commands = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36 };
            commands.Controls.Add(folders);
            commands.Controls.Add(window.Button("Open", () =>
            {
                if (Selected.Count > 0)
                {
                    Inspect(outlook.OpenInspector(Selected[0]));
                }
            }));
            commands.Controls.Add(window.Button("New mail", () => Inspect(outlook.OpenInspector(outlook.CreateItem(OlItemType.olMailItem)))));
            Controls.Add(mails);
            Controls.Add(commands);

            // Exports tag mails on a background thread; the list shows what the store holds now.
            var timer = new Timer { Interval = 1000 };
            timer.Tick += (s, e) => RefreshMails();
            timer.Start();
        }

        private OutlookExplorer Explorer => (OutlookExplorer)outlook.ActiveExplorer();

        private List<object> Selected => mails.SelectedItems.Cast<ListViewItem>().Select(item => item.Tag).ToList();

        /// <summary>Shows the folder's mails; only a change of the folder's items rebuilds the list.</summary>
        public void RefreshMails()
        {
            var items = ((MAPIFolder)Explorer.CurrentFolder).Items.Cast<OutlookItem>().ToList();
            if (!items.SequenceEqual(mails.Items.Cast<ListViewItem>().Select(row => row.Tag)))
            {
                refreshing = true;
                mails.Items.Clear();
                foreach (var item in items)
                {
                    var message = item.Message;
                    mails.Items.Add(new ListViewItem(new[] { message.From.ToString(), item.Subject, message.Date.LocalDateTime.ToString("g"), string.Empty }) { Tag = item });
                }
                refreshing = false;
            }
            foreach (ListViewItem row in mails.Items)
            {
                row.SubItems[3].Text = (row.Tag as MailItem)?.Categories;
            }
        }

        private void Inspect(OutlookInspector inspector)
        {
            var mail = inspector.CurrentItem as MailItem;
            var form = new Form { Text = "Message (stand-in)", Size = new Size(760, 460), StartPosition = FormStartPosition.Manual, Location = new Point(window.Left + 60, window.Top + 60) };
            // The inspector's ribbon reuses the XML that GetCustomUI gave for
            // Microsoft.Outlook.Explorer, unlike Outlook, which asks GetCustomUI again with an
            // inspector ribbon id such as Microsoft.Outlook.Mail.Read or
            // Microsoft.Outlook.Mail.Compose.
            var bar = new RibbonBar(window.Ribbon, window.Xml, () => inspector);
            var fields = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true };
            var body = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Vertical };
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70));
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            if (mail != null)
            {
                var editable = !mail.Sent;
                Field(fields, "From", mail.Sent ? mail.SenderEmailAddress : string.Empty, false, null);
                Field(fields, "To", mail.To, editable, text => mail.To = text);
                Field(fields, "Cc", mail.CC, editable, text => mail.CC = text);
                Field(fields, "Subject", mail.Subject, editable, text => mail.Subject = text);
                body.Text = mail.Body;
                body.ReadOnly = !editable;
                body.Leave += (s, e) => mail.Body = body.Text;
            }
            form.Controls.Add(body);
            form.Controls.Add(fields);
            form.Controls.Add(bar);
            window.AddBar(bar);
            var open = true;
            form.Activated += (s, e) => inspector.Activate();
            // Sending the mail closes its inspector; the window goes with it.
            ((InspectorEvents_10_Event)inspector).Close += () =>
            {
                open = false;
                form.BeginInvoke(new Action(form.Close));
            };
            form.FormClosed += (s, e) =>
            {
                bar.Dispose();
                if (open)
                {
                    inspector.Close();
                }
                window.RefreshAll();
            };
            form.Show(window);
            bar.RefreshAll();
        }

        private static void Field(TableLayoutPanel fields, string name, string value, bool editable, Action<string> change)
        {
            var box = new TextBox { Text = value, ReadOnly = !editable, Dock = DockStyle.Fill };
            if (change != null)
            {
                // Read when the field is left, as Outlook reads an address line.
                box.Leave += (s, e) => RibbonBar.Guard(box.FindForm(), () => change(box.Text));
            }
            fields.Controls.Add(new Label { Text = name, AutoSize = true });
            fields.Controls.Add(box);
        }
    }
}

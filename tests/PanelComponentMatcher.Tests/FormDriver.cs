/*
 * Builds Form1, shows it on the test thread, and reaches into it the way a user and a test need
 * to. It finds controls and strip items by name, reads private fields through reflection, writes
 * PNG files to a temporary folder owned by each driver, and raises protected Control events such
 * as drag-drop and mouse moves. Drop raises the drop and then pumps messages until the form's drop
 * provider's BackgroundWorker is idle, so the asserts that follow see the finished result.
 * DropExpectingDialog adds a timer that closes whatever other form the drop opens. The assembly
 * attribute turns off xUnit parallel runs, since every test drives a real form on shared
 * Application state and user settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PanelComponentMatcher.Tests
{
    /// <summary>
    /// Builds Form1 as Program.Main does, shows it, and drives it the way a user does.
    /// </summary>
    public sealed class FormDriver : IDisposable
    {
        /// <summary>
        /// The form under test; the constructor creates and shows it, and Dispose disposes it.
        /// </summary>
        public readonly Form1 Form;
        /// <summary>
        /// A fresh GUID gives each driver its own folder, so drivers never share files; Dispose
        /// deletes it with everything Save wrote.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "pcm-tests-" + Guid.NewGuid().ToString("N"));

        public FormDriver()
        {
            // Application.Run installs this context; the drop finishes through it.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Directory.CreateDirectory(folder);
            Form = new Form1();
            Form.Show();
            // Pumps the messages queued by Show so the form has finished showing before a test
            // touches it.
            Application.DoEvents();
        }

        public T Get<T>(string name) where T : Control
        {
            // Searches nested controls too; indexing [0] throws when no control has the name, so a
            // wrong name fails the test at the lookup.
            return (T)Form.Controls.Find(name, true)[0];
        }

        public ToolStripItem Item(string name)
        {
            // Only the status strip's items, the menu strip's top-level items and their direct
            // drop-down items are searched; deeper submenus are not reached.
            foreach (ToolStrip strip in new ToolStrip[] { Get<StatusStrip>("statusStrip"), Get<MenuStrip>("menuStrip") })
            {
                foreach (ToolStripItem item in strip.Items)
                {
                    if (item.Name == name) return item;
                    var menu = item as ToolStripMenuItem;
                    if (menu != null && menu.DropDownItems.ContainsKey(name)) return menu.DropDownItems[name];
                }
            }
            // An unknown name throws, with the name as the message.
            throw new ArgumentException(name);
        }

        public object Field(string name)
        {
            // Reads a private instance field of Form1 by name; an unknown name makes GetField
            // return null, and GetValue then throws.
            return typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public string Save(Bitmap bitmap, string name)
        {
            var path = Path.Combine(folder, name);
            // Always PNG whatever the extension, so a name such as notes.txt gives a real image
            // under another extension.
            bitmap.Save(path, ImageFormat.Png);
            return path;
        }

        /// <summary>Drops the file on the window and waits until the drop is handled.</summary>
        public void Drop(string path)
        {
            var data = new DataObject(DataFormats.FileDrop, new[] { path });
            // OnDragDrop is protected, so it goes through Raise; the point is (10, 10) in client
            // coordinates, and Copy is both the allowed and the chosen effect.
            Raise(Form, "OnDragDrop", new DragEventArgs(data, 0, 10, 10, DragDropEffects.Copy, DragDropEffects.Copy));
            var provider = Field("fddp");
            // The drop is handled on the provider's BackgroundWorker, read from its private bw
            // field, so the driver can poll IsBusy.
            var worker = (BackgroundWorker)provider.GetType().GetField("bw", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(provider);
            var until = DateTime.Now.AddSeconds(20);
            // Pumps messages while waiting so that work the worker posts through the
            // synchronization context can run; after 20 seconds it stops waiting rather than
            // hanging.
            while (worker.IsBusy && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            // One more pump handles anything posted just as the worker finished.
            Application.DoEvents();
        }

        /// <summary>Drops the file and closes the dialog that the drop opens; returns its caption.</summary>
        public string DropExpectingDialog(string path)
        {
            string caption = null;
            // A WinForms timer ticks on this thread while Drop pumps messages or a modal dialog
            // runs its own loop, so it can find and close the dialog.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    // The first open form other than the main one is taken as the dialog; its
                    // caption is stored before it is closed.
                    if (open != Form)
                    {
                        caption = open.Text;
                        timer.Stop();
                        open.Close();
                        return;
                    }
                }
            };
            timer.Start();
            Drop(path);
            timer.Dispose();
            // Null when no dialog appeared.
            return caption;
        }

        public static void Raise(Control control, string method, EventArgs e)
        {
            // Picks the protected method on Control whose single parameter is exactly e's runtime
            // type, so a MouseEventArgs with "OnMouseMove" selects OnMouseMove(MouseEventArgs).
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        public void Dispose()
        {
            Form.Dispose();
            // The recursive delete removes every file written by Save.
            Directory.Delete(folder, true);
        }
    }

    /// <summary>Generated test images.</summary>
    public static class Images
    {
        /// <summary>Opaque pixels of random colours, the same for the same seed.</summary>
        public static Bitmap Noise(int width, int height, int seed = 1)
        {
            // A seeded Random repeats its sequence, so the same size and seed give the same
            // pixels.
            var random = new Random(seed);
            var bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            for (int x = 0; x < width; x++)
                for (int y = 0; y < height; y++)
                    bitmap.SetPixel(x, y, Color.FromArgb(255, random.Next(256), random.Next(256), random.Next(256)));
            return bitmap;
        }

        /// <summary>The part of source at area, in the middle of a border of one colour.</summary>
        public static Bitmap Cut(Bitmap source, Rectangle area, int border = 0, Color background = default(Color))
        {
            // Size is the area plus the border on each side; e.g. a 20×20 area with border 5 gives
            // 30×30, with the area's corner at (5, 5).
            var bitmap = new Bitmap(area.Width + 2 * border, area.Height + 2 * border, PixelFormat.Format32bppArgb);
            for (int x = 0; x < bitmap.Width; x++)
                for (int y = 0; y < bitmap.Height; y++)
                {
                    bool inside = x >= border && x < border + area.Width && y >= border && y < border + area.Height;
                    // Inside pixels map back to source by taking away the border and adding the
                    // area's corner. Outside pixels take background, which defaults to
                    // Color.Empty, that is, transparent black.
                    bitmap.SetPixel(x, y, inside ? source.GetPixel(area.X + x - border, area.Y + y - border) : background);
                }
            return bitmap;
        }
    }
}

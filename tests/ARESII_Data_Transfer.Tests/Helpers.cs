/*
 * Helpers shared by the test classes: reflection access to the forms' private handlers and fields,
 * a timer that answers dialogs, main window setup and file selection, ordered timed steps,
 * temporary folders, builders of binary files, and Instrument, which starts a local StandIn
 * server. Handlers called here run modal loops that keep pumping messages. The WinForms timers of
 * Dialogs and Steps therefore tick on the UI thread while a handler still waits, which is how
 * dialogs get answered. Parallel runs are off because every case shares Application.OpenForms, the
 * default settings and a process environment variable.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ARESII_Data_Transfer.Tests
{
    /// <summary>
    /// Reaches the forms' private members the way their events do.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Instance members of any visibility; static members are not found.
        /// </summary>
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                // Matches by name and argument count only. Two overloads with the same count make
                // Single throw, and the arguments must fit the one method found.
                return target.GetType().GetMethods(All).Single(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the handler's own exception, so callers and assertions see it instead
                // of the reflection wrapper.
                throw e.InnerException;
            }
        }

        public static void Click(Form form, string handler, string sender)
        {
            // Passes the control stored in the sender field as the sender, as the event itself
            // would.
            Call(form, handler, Get<object>(form, sender), EventArgs.Empty);
        }

        public static T Get<T>(object target, string field)
        {
            // GetField returns null for an unknown name, so a wrong name ends in a
            // NullReferenceException here.
            return (T)target.GetType().GetField(field, All).GetValue(target);
        }

        public static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, All).SetValue(target, value);
        }
    }

    /// <summary>
    /// Answers the message boxes a call shows, with Answer, and keeps their texts.
    /// </summary>
    class Dialogs : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        /// <summary>
        /// The result given to every message box; it stays OK unless a case sets another.
        /// </summary>
        public DialogResult Answer = DialogResult.OK;
        /// <summary>
        /// Fills and closes the other dialogs that are shown.
        /// </summary>
        public Action<Form> Other;
        /// <summary>
        /// Forms already handed to Other. Each modal form is handled only once, even though it may
        /// stay open over several ticks.
        /// </summary>
        readonly List<Form> answered = new List<Form>();
        /// <summary>
        /// A WinForms timer, so Tick runs on the UI thread whenever a message loop, modal ones
        /// included, pumps.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 50 };

        public Dialogs()
        {
            this.timer.Tick += (s, e) =>
            {
                // Copied with ToList because closing forms changes OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name != "MessageBoxForm")
                    {
                        // Only modal forms go to Other; modeless ones such as the main window are
                        // left alone.
                        if (f.Modal && this.Other != null && !this.answered.Contains(f))
                        {
                            this.answered.Add(f);
                            this.Other(f);
                        }
                        continue;
                    }
                    // The message box's text is read from its private msgbox_text field before the
                    // form is closed with Answer.
                    this.Texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    f.DialogResult = this.Answer;
                    f.Close();
                }
            };
            this.timer.Start();
        }

        public void Dispose()
        {
            // Stops the ticks, so no further dialogs are answered.
            this.timer.Dispose();
        }
    }

    static class MainWindow
    {
        /// <summary>
        /// The main window shown on folder as its measurement folders' root.
        /// </summary>
        public static Form1 Open(string folder)
        {
            // folderString is set before Show so the window loads the temporary folder. DoEvents
            // then handles the messages that showing it queued.
            var form = new Form1();
            Ui.Set(form, "folderString", folder);
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static TreeNode Node(Form1 form, params string[] path)
        {
            // Starts at the first root node and expands each level before looking up the next name
            // by key. A missing name gives null and fails on the next Expand.
            TreeNode node = Ui.Get<TreeView>(form, "FolderTreeView").Nodes[0];
            node.Expand();
            foreach (string name in path)
            {
                node = node.Nodes[name];
                node.Expand();
            }
            return node;
        }

        /// <summary>
        /// The measuring interface opened by the menu item on a method file written into the
        /// root folder.
        /// </summary>
        public static Form4 Measurement(Form1 form, string folder, string method, string text, string item)
        {
            File.WriteAllText(System.IO.Path.Combine(folder, method), text);
            Ui.Get<TreeView>(form, "FolderTreeView").SelectedNode = null;
            Ui.Get<TreeView>(form, "FolderTreeView").SelectedNode = Node(form);
            Files(form, method);
            Ui.Click(form, "createNewMeasurementToolStripMenuItem_Click", item);
            // The measuring form is taken as the newest Form4 open after the click.
            return Application.OpenForms.OfType<Form4>().Last();
        }

        public static ListView Files(Form1 form, params string[] names)
        {
            var list = Ui.Get<ListView>(form, "listViewFiles");
            // Every item is set: named ones are selected and all others deselected. Calling with
            // no names therefore clears the selection and just returns the list.
            foreach (ListViewItem item in list.Items) item.Selected = names.Contains(item.Text);
            return list;
        }
    }

    /// <summary>
    /// Runs its steps in turn while the form's own loops pump events: each acts once its
    /// condition holds.
    /// </summary>
    class Steps : IDisposable
    {
        /// <summary>
        /// At most one step runs per 50 ms tick.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 50 };
        readonly Queue<Tuple<Func<bool>, Action>> steps = new Queue<Tuple<Func<bool>, Action>>();

        public Steps When(Func<bool> condition, Action action)
        {
            this.steps.Enqueue(Tuple.Create(condition, action));
            // Returns itself so that calls to When can be chained.
            return this;
        }

        public Steps()
        {
            this.timer.Tick += (s, e) =>
            {
                // Only the head of the queue is checked, so a condition that stays false holds
                // back every step behind it.
                if (this.steps.Count != 0 && this.steps.Peek().Item1())
                {
                    this.steps.Dequeue().Item2();
                }
            };
            this.timer.Start();
        }

        public void Dispose()
        {
            this.timer.Dispose();
        }
    }

    class TempFolder : IDisposable
    {
        /// <summary>
        /// A fresh folder for each instance under the system temp path, named with a GUID in its
        /// 32-digit form.
        /// </summary>
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ares_" + Guid.NewGuid().ToString("N"));

        public TempFolder()
        {
            Directory.CreateDirectory(this.Path);
        }

        public void Dispose()
        {
            // The recursive delete also removes whatever the case wrote into the folder.
            Directory.Delete(this.Path, true);
        }
    }

    /// <summary>
    /// Builds the instrument's binary files with DataEncoding's own writers.
    /// </summary>
    static class BinaryFiles
    {
        public static readonly CultureInfo En = CultureInfo.CreateSpecificCulture("en-US");

        public static DataEncoding NewFile(int type_code, int mode = 0, int ip_windows = 0)
        {
            // Built with the given type code. The header fields are set and written by
            // Encode_Header, and the file is then rebuilt from its bytes so that it is read back
            // like a stored file.
            var file = new DataEncoding(type_code, null, "TEST");
            file.locality = "Hill";
            file.operator_string = "Ann";
            file.el_dist_x = 2;
            file.el_dist_y = 2;
            file.pulse_length = 500;
            file.measurement_mode_index_lim3 = mode;
            file.ip_windows_count = ip_windows;
            // Each IP window gets a length of 100.
            for (int w = 0; w < ip_windows; w++) file.Set_IP_window_length(w, 100);
            file.start_time = new DateTime(2026, 5, 4, 10, 20, 30);
            file.Encode_Header();
            return new DataEncoding(file.ToArray(), "TEST");
        }

        /// <summary>
        /// Appends a data line of electrodes (C1, C2, P1, P2...) with the receivers' U [mV] and I [mA].
        /// </summary>
        public static int AddLine(DataEncoding file, string[] electrodes, float[] u, float[] i, int array = 1, int set = 0, string[] y = null)
        {
            file.encoded_data.meas_set_No = set;
            // The low bits hold the array number and receiver r adds bit 4 + r. One receiver with
            // array 4 gives 4 | 16 = 20.
            uint code = (uint)array;
            for (int r = 0; r < u.Length; r++) code |= 16u << r;
            file.encoded_data.array_code = code;
            // All 13 position slots are set. Those past the given electrodes, or without a y
            // value, get POSITION_UNUSED, so values from a previous line never carry over.
            for (int k = 0; k < 13; k++)
            {
                file.encoded_data.x_pos[k] = k < electrodes.Length ? Methodfile.Parse_Position(electrodes[k], En) : Methodfile.POSITION_UNUSED;
                file.encoded_data.y_pos[k] = y != null && k < y.Length ? Methodfile.Parse_Position(y[k], En) : Methodfile.POSITION_UNUSED;
            }
            // The line starts at the current length. This offset is where the readings are stored,
            // and it is returned.
            int offset = file.length;
            byte[] line = file.Encode_Data_Line();
            file.AppendData(line, 0, line.Length);
            Measure(file, offset, u, i);
            return offset;
        }

        public static void Measure(DataEncoding file, int offset, float[] u, float[] i)
        {
            for (int r = 0; r < u.Length; r++)
            {
                file.encoded_data.u[r] = u[r];
                file.encoded_data.i[r] = i[r];
                file.encoded_data.r[r] = float.NaN;
                file.encoded_data.u_out[r] = 50;
                // Stores receiver r's values into the line at offset, flagged with the same bit 4
                // + r used in the array code.
                file.Store_MeasVal_To_DFlash_Or_Mem((uint)offset, (ushort)(16 << r), r, true, false);
            }
        }

        /// <summary>
        /// An electrode position record (GPS single), as the instrument writes it.
        /// </summary>
        public static void AddPosition(DataEncoding file, double x, double y, double z)
        {
            // A 34-byte record. A 16-bit header holds the kind in its top four bits and the record
            // length in the rest. x, y and z follow as doubles at bytes 8, 16 and 24, and the
            // other bytes stay zero.
            byte[] b = new byte[34];
            DataEncoding.Write(b, 0, (ushort)((DataEncoding.KIND_POSITION << 12) | b.Length));
            DataEncoding.Write(b, 8, x);
            DataEncoding.Write(b, 16, y);
            DataEncoding.Write(b, 24, z);
            file.AppendData(b, 0, b.Length);
        }

        public static string Save(DataEncoding file, string folder, string name = "TEST.bin")
        {
            string path = Path.Combine(folder, name);
            // fileName takes the name without its extension, so P1.bin gives P1.
            file.fileName = Path.GetFileNameWithoutExtension(name);
            File.WriteAllBytes(path, file.ToArray());
            return path;
        }
    }
}

namespace ARESII_Data_Transfer.Tests
{
    /// <summary>
    /// The instrument stand-in on 127.0.0.1 with its two memories in temporary folders, the
    /// FTDI replacement pointed at it and chosen as the connection port.
    /// </summary>
    class Instrument : IDisposable
    {
        public readonly TempFolder Data = new TempFolder(), Methods = new TempFolder();
        public readonly InstrumentStandIn.StandIn StandIn;

        public Instrument()
        {
            this.StandIn = new InstrumentStandIn.StandIn(this.Data.Path, this.Methods.Path);
            int port = this.StandIn.Start(0);
            Environment.SetEnvironmentVariable("FTD2XX_STANDIN", "127.0.0.1:" + port);
            ARESII_Data_Transfer.Properties.Settings.Default.connection_port = "usb";
        }

        public void Dispose()
        {
            // Stops the server before clearing the variable and deleting both memory folders.
            this.StandIn.Stop();
            Environment.SetEnvironmentVariable("FTD2XX_STANDIN", null);
            this.Data.Dispose();
            this.Methods.Dispose();
        }
    }
}

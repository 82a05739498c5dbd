using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SSChanEdit.Tests
{
    // One UI thread runs every test body, as the editor's message loop would.
    public static class UI
    {
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static UI()
        {
            var thread = new Thread(() => { foreach (var action in work.GetConsumingEnumerable()) action(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            Exception failure = null;
            using (var done = new ManualResetEventSlim())
            {
                work.Add(() => { try { body(); } catch (Exception e) { failure = e; } finally { done.Set(); } });
                done.Wait();
            }
            if (failure != null)
            {
                throw new TargetInvocationException(failure.Message, failure);
            }
        }

        public static void Pump(int milliseconds)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }

    // A modal dialog answered as a user would; called on each tick until it returns true.
    public delegate bool Answer(Form dialog);

    public static class Answers
    {
        private static object Field(object target, string name)
        {
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return field.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        public static string TextOf(Form dialog)
        {
            return dialog.GetType().Name == "MessageBoxForm" ? (string)Field(dialog, "msgbox_text") : dialog.Text;
        }

        // A message box, answered with the button of that caption (Yes, No, Cancel, OK).
        public static Answer Message(string button, List<string> seen = null)
        {
            return dialog =>
            {
                seen?.Add(TextOf(dialog));
                ((Button[])Field(dialog, "buttons")).First(b => b != null && b.Text == button).PerformClick();
                return true;
            };
        }

        // A file dialog (open or save), answered with a path.
        public static Answer File(string path)
        {
            return dialog =>
            {
                var owner = Field(dialog, "owner");
                ((ComboBox)Field(owner, "fileNameComboBox")).Text = path;
                ((Button)Field(owner, "openSaveButton")).PerformClick();
                return true;
            };
        }

        public static Answer Folder(string path)
        {
            return dialog =>
            {
                var owner = (FolderBrowserDialog)Field(dialog, "owner");
                owner.SelectedPath = path;
                ((Button)Field(owner, "okButton")).PerformClick();
                return true;
            };
        }

        // The font dialog, answered by picking a size from its list.
        public static Answer FontSize(int size)
        {
            return dialog =>
            {
                var owner = Field(dialog, "owner");
                var sizes = (ListBox)Field(owner, "fontsizeListBox");
                sizes.SelectedIndex = sizes.FindStringExact(size.ToString());
                ((Button)Field(owner, "okButton")).PerformClick();
                return true;
            };
        }

        // The editor's own InputDialog: the boxes are filled, then OK is pressed.
        public static Answer Input(Action<InputDialog> fill)
        {
            return dialog =>
            {
                fill((InputDialog)dialog);
                ((Button)Field(dialog, "InputOK")).PerformClick();
                return true;
            };
        }

        public static T Control<T>(object form, string name)
        {
            return (T)Field(form, name);
        }

        // Presses the form's button of that name.
        public static void Press(Form form, string button)
        {
            Control<Button>(form, button).PerformClick();
        }
    }

    // The editor's main window as the program builds it, driven through its handlers.
    public sealed class Editor : IDisposable
    {
        public readonly sscEditMain Form;
        public readonly List<string> Messages = new List<string>();
        private readonly List<Answer> answers = new List<Answer>();
        private readonly List<string> unexpected = new List<string>();
        private readonly System.Windows.Forms.Timer watcher = new System.Windows.Forms.Timer { Interval = 50 };
        private bool answering;

        public Editor(bool resetSettings = true)
        {
            if (resetSettings) Settings.Reset();
            Form = new sscEditMain();
            watcher.Tick += Watch;
            watcher.Start();
            // The test host's own first argument reaches Form1_Shown as a project file, which can't
            // be read: that is reported.
            if (Environment.GetCommandLineArgs().Length > 1) answers.Add(Answers.Message("OK"));
            Form.Show();
            UI.Pump(100);
            // A fresh project, whatever the test host's command line made of the first argument.
            Do("CreateNewProject_Click");
        }

        public static ApplicationSettingsBase Settings
        {
            get { return (ApplicationSettingsBase)typeof(sscEditMain).Assembly.GetType("SSChanEdit.Properties.Settings").GetProperty("Default").GetValue(null); }
        }

        // The answer runs after the tick, so that a dialog it opens in turn is answered too.
        private void Watch(object sender, EventArgs e)
        {
            if (answering || !Application.OpenForms.Cast<Form>().Any(f => f.Modal && f.Visible)) return;
            answering = true;
            Form.BeginInvoke((Action)(() =>
            {
                answering = false;
                var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog == null) return;
                if (answers.Count == 0)
                {
                    unexpected.Add(Answers.TextOf(dialog));
                    dialog.DialogResult = DialogResult.Cancel;
                    if (dialog.GetType().Name == "MessageBoxForm") Answers.Message(Answers.Control<Button[]>(dialog, "buttons").Last(b => b != null).Text)(dialog);
                    return;
                }
                var answer = answers[0];
                answers.RemoveAt(0);
                if (!answer(dialog)) answers.Insert(0, answer);
            }));
        }

        public T Get<T>(string field)
        {
            return (T)typeof(sscEditMain).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
        }

        public void Set(string field, object value)
        {
            typeof(sscEditMain).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Form, value);
        }

        public DataGridView Grid { get { return Get<DataGridView>("ProjectData"); } }

        public DataTable Table { get { return Get<DataSet>("dataSet1").Tables["SSCData"]; } }

        public bool Edited { get { return Get<bool>("isEdited"); } }

        // Runs a handler as its menu item, button or key would, answering the dialogs it opens.
        public object Do(string handler, params Answer[] replies)
        {
            return Call(handler, new object[] { Form, EventArgs.Empty }, replies);
        }

        public object Call(string method, object[] arguments, params Answer[] replies)
        {
            var target = typeof(sscEditMain).GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == method && m.GetParameters().Length == arguments.Length);
            object result = null;
            Run(method, () =>
            {
                try
                {
                    result = target.Invoke(Form, arguments);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }, replies);
            return result;
        }

        public void Run(string what, Action action, params Answer[] replies)
        {
            answers.AddRange(replies);
            action();
            UI.Pump(100);
            Assert.True(answers.Count == 0, what + ": a dialog expected was not shown");
            Assert.True(unexpected.Count == 0, what + ": unexpected dialog: " + string.Join(" / ", unexpected));
        }

        // Clicks a menu item of the window, as a user would.
        public void Menu(string item, params Answer[] replies)
        {
            Run(item, () => Get<ToolStripMenuItem>(item).PerformClick(), replies);
        }

        public object Socket(string member, params object[] arguments)
        {
            object socket = Get<object>("SoundSocket");
            var flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            var field = socket.GetType().GetField(member, flags);
            if (field != null) return field.GetValue(socket);
            return socket.GetType().GetMethods(flags).First(m => m.Name == member && m.GetParameters().Length == arguments.Length).Invoke(socket, arguments);
        }

        public void Key(Keys keys)
        {
            Call("ProjectData_KeyDown", new object[] { Grid, new KeyEventArgs(keys) });
        }

        public void Select(int row, int column)
        {
            Grid.CurrentCell = Grid.Rows[row].Cells[column];
        }

        // Real input from the X server, as a user gives it: the pointer is put on the cell, then
        // xdotool's words run (e.g. "click --repeat 2 --delay 60 1", "key shift+Return") and the
        // grid handles them with its own mouse and key processing.
        public void Input(int row, int column, string words, params Answer[] replies)
        {
            var cell = Grid.GetCellDisplayRectangle(column, row, false);
            var at = Grid.PointToScreen(new System.Drawing.Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2));
            Grid.Focus();
            Run(words, () =>
            {
                System.Diagnostics.Process.Start("xdotool", "mousemove " + at.X + " " + at.Y + " sleep 0.3 " + words).WaitForExit();
                UI.Pump(500);
            }, replies);
        }

        // Replaces the project's rows; each is a new row (as inserted) with the given cells.
        public void Rows(params Line[] lines)
        {
            Table.Clear();
            foreach (var line in lines)
            {
                var row = Table.NewRow();
                row["ID"] = line.ID;
                row["StartTime"] = TimeSpan.FromSeconds(line.Start);
                row["EndTime"] = TimeSpan.FromSeconds(line.End);
                row["msgType"] = line.Type;
                row["Text"] = line.Text;
                row["Wave"] = line.Wave;
                row["VoiceType"] = line.Voice;
                row["Enabled"] = line.Enabled;
                Table.Rows.Add(row);
            }
            Table.AcceptChanges();
        }

        public string Title
        {
            get { UI.Pump(150); return Form.Text; }
        }

        public void Dispose()
        {
            watcher.Dispose();
            Form.Dispose();
        }
    }

    // The built program, started as a user would, seen through the X server's window list and
    // driven by keys.
    public static class Desktop
    {
        public static readonly string Program = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SSChanEdit.exe");

        // The started program keeps its settings here, apart from the user's.
        public static readonly string Data = Files.Folder();

        public static System.Diagnostics.Process Start(string arguments = "")
        {
            var start = new System.Diagnostics.ProcessStartInfo("mono", "\"" + Program + "\" " + arguments) { UseShellExecute = false };
            start.EnvironmentVariables["XDG_DATA_HOME"] = Data;
            return System.Diagnostics.Process.Start(start);
        }

        public static bool Shown(string title)
        {
            for (int i = 0; i < 100; i++)
            {
                var list = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xwininfo", "-root -tree") { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = System.Text.Encoding.UTF8 });
                string windows = list.StandardOutput.ReadToEnd();
                list.WaitForExit();
                Thread.Sleep(500);
                if (windows.Contains("\"" + title + "\"")) return true;
            }
            return false;
        }

        // Clicks into the window, then types the keys (xdotool's words, e.g. "key alt+f sleep 0.5 key x").
        public static void Type(string keys)
        {
            System.Diagnostics.Process.Start("xdotool", "mousemove 400 300 click 1 sleep 1 " + keys).WaitForExit();
        }

        // File > Exit, confirmed.
        public static void Exit()
        {
            Type("key alt+f sleep 1 key x");
            Assert.True(Shown("終了前の確認"));
            Type("key Return");
        }
    }

    public class Line
    {
        public string ID = "", Type = "音声ガイド", Text = "", Wave = "", Voice = "";
        public double Start, End;
        public bool Enabled = true;
    }

    public static class Files
    {
        // A project file as the editor writes it (the DataSet's XML), one row a text.
        public static string Project(string path, params string[] texts)
        {
            var lines = texts.Select((text, i) => string.Format(
                "<SSCData><Enabled>true</Enabled><ID>{0}</ID><StartTime>PT{0}S</StartTime><EndTime>PT0S</EndTime><msgType>字幕</msgType><Text>{1}</Text><VoiceType /><Wave /></SSCData>", i + 1, text));
            System.IO.File.WriteAllText(path, "<?xml version=\"1.0\" standalone=\"yes\"?><NewDataSet>" + string.Concat(lines) + "</NewDataSet>");
            return path;
        }

        public static int RowsIn(string project)
        {
            var data = new DataSet();
            data.ReadXml(project);
            return data.Tables["SSCData"].Rows.Count;
        }

        public static string Folder()
        {
            string path = Path.Combine(Path.GetTempPath(), "ssc-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        // A 16-bit PCM WAV of the given length, filled with a constant sample value.
        public static string Wave(string path, double seconds, int rate = 44100, int channels = 1, short value = 1000)
        {
            using (var writer = new NAudio.Wave.WaveFileWriter(path, new NAudio.Wave.WaveFormat(rate, 16, channels)))
            {
                int samples = (int)(seconds * rate) * channels;
                for (int i = 0; i < samples; i++) writer.WriteSample(value / 32768f);
            }
            return path;
        }
    }
}

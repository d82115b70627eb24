using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Welvevia.Tests
{
    /// <summary>
    /// Opens the program's windows the way a test needs them, behind the licence gate: no licence
    /// is faked, Form_Main is made ready by the steps FormMain_Load takes after the gate.
    /// </summary>
    public static class TestApp
    {
        /// <summary>Empties every table of the program's database and the photo folder.</summary>
        public static void ResetDb()
        {
            Assert.True(Konfiguracja.DbOK);
            foreach (var t in new[] { "szkola", "bazy", "osoby", "outsourcing", "legitymacje", "legitymacje_details", "pule_blankietow", "blankiety", "hologramy" })
                Sql("delete from " + t);
            foreach (var f in Directory.GetFiles(Konfiguracja.ImgPath))
                File.Delete(f);
        }

        /// <summary>Runs one statement on the program's database; values go in as @p0, @p1, ...</summary>
        public static object Sql(string sql, params object[] values)
        {
            using (var conn = new SQLiteConnection(Konfiguracja.DbConnectionString))
            using (var cmd = conn.CreateCommand())
            {
                conn.Open();
                cmd.CommandText = sql;
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                return cmd.ExecuteScalar();
            }
        }

        public static long Count(string table, string where = "1=1", params object[] values) =>
            Convert.ToInt64(Sql("select count(1) from " + table + " where " + where, values));

        /// <summary>Adds a person straight to the database and gives back the id.</summary>
        public static long AddOsoba(string imie, string nazwisko, string pesel = "01234567890", string rodzaj = "U1", string zdjecie = null, bool archiwalna = false)
        {
            Sql("insert into osoby (imie, nazwisko, pesel, rodzaj, data_urodz, zdjecie, archiwalna) values (@p0, @p1, @p2, @p3, '2010-05-01', @p4, @p5)",
                imie, nazwisko, pesel, rodzaj, zdjecie, archiwalna);
            return (long)Sql("select max(id) from osoby");
        }

        /// <summary>
        /// Form_Main with its connection, adapters and grids set up as FormMain_Load sets them
        /// after the licence gate.
        /// </summary>
        public static Form_Main OpenMain()
        {
            var form = new Form_Main();
            var connection = new SQLiteConnection(Konfiguracja.DbConnectionString);
            Set(form, "connection", connection);
            Set(form, "osobyAdapter", Call(form, "SetOsobyAdapter", connection));
            Set(form, "legitymacjeAdapter", Call(form, "SetLegitymacjeAdapter", connection));
            Set(form, "hologramyAdapter", Call(form, "SetHologramyAdapter", connection));
            Call(form, "OptimizeDatagrids");
            form.CreateControl();
            Call(form, "FillOsoby");
            Call(form, "UstawKolumnyOsob", true);
            Call(form, "ColorOsoby", false);
            Call(form, "SetCheckBoxColors");
            Set(form, "mainGridViews", new DataGridView[] { Grid(form, "osobyDataGridView"), Grid(form, "legitymacjeDataGridView"), Grid(form, "hologramyDataGridView") });
            Call(form, "SwitchIndywidualPersonControls", null, null, null);
            Call(form, "SwitchIndywidualLegitControls", null, -1, false, false);
            return form;
        }

        public static DataGridView Grid(Form form, string name) => Get<DataGridView>(form, name);

        /// <summary>Selects the grid rows whose cell <paramref name="column"/> holds one of the values.</summary>
        public static void Select(DataGridView grid, string column, params object[] values)
        {
            grid.ClearSelection();
            foreach (DataGridViewRow r in grid.Rows)
                if (values.Any(v => Equals(Convert.ToString(r.Cells[column].Value), Convert.ToString(v))))
                {
                    if (grid.SelectedRows.Count == 0)
                        grid.CurrentCell = r.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    r.Selected = true;
                }
        }

        // ---- reflection on the program's private members

        public static object Call(object target, string method, params object[] args)
        {
            var type = target as Type ?? target.GetType();
            var m = type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                        .Where(x => x.Name == method && x.GetParameters().Length == args.Length).ToArray();
            if (m.Length != 1)
                m = m.Where(x => x.GetParameters().Select((p, i) => args[i] == null ? !p.ParameterType.IsValueType || Nullable.GetUnderlyingType(p.ParameterType) != null : p.ParameterType.IsInstanceOfType(args[i])).All(b => b)).ToArray();
            Assert.True(m.Length == 1, "no single method " + method + " with " + args.Length + " arguments");
            try
            {
                return m[0].Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>Runs an event handler of the form as a click would.</summary>
        public static void Click(object form, string handler) => Call(form, handler, form, EventArgs.Empty);

        public static T Get<T>(object target, string field)
        {
            var type = target as Type ?? target.GetType();
            for (var t = type; t != null; t = t.BaseType)
            {
                var f = t.GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return (T)f.GetValue(target is Type ? null : target);
                var p = t.GetProperty(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (p != null) return (T)p.GetValue(target is Type ? null : target);
            }
            throw new MissingMemberException(type.Name, field);
        }

        public static void Set(object target, string field, object value)
        {
            for (var t = target.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) { f.SetValue(target, value); return; }
            }
            throw new MissingMemberException(target.GetType().Name, field);
        }

        // ---- answering modal windows the way a person would

        private static readonly Queue<(Func<Form, bool> match, Action<Form> act)> answers = new Queue<(Func<Form, bool>, Action<Form>)>();
        private static Timer timer;

        /// <summary>
        /// The next modal window of type T that opens gets <paramref name="act"/>: fill its controls and
        /// click its buttons. Call before the handler that opens it; answers are given in order.
        /// </summary>
        public static void Answer<T>(Action<T> act) where T : Form => Enqueue(f => f is T, f => act((T)f));

        /// <summary>The next message box is closed with <paramref name="result"/>; its text goes to <paramref name="seen"/>.</summary>
        public static void AnswerMessageBox(DialogResult result, List<string> seen = null) =>
            Enqueue(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                seen?.Add(MessageText(f));
                f.DialogResult = result;
            });

        /// <summary>The next open or save file dialog gets <paramref name="path"/> typed in and confirmed.</summary>
        public static void AnswerFileDialog(string path) =>
            Enqueue(f => f.GetType().Name == "DialogForm" && Get<object>(f, "owner") is FileDialog, f =>
            {
                var dialog = Get<FileDialog>(f, "owner");
                Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
                Get<Button>(dialog, "openSaveButton").PerformClick();
            });

        /// <summary>The text a message box shows.</summary>
        public static string MessageText(Form box)
        {
            var field = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return field?.GetValue(box) as string ?? box.Text;
        }

        public static void Click(Control button) => button.GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });

        /// <summary>Every answer set up was given.</summary>
        public static void AssertAllAnswered()
        {
            int left = answers.Count;
            answers.Clear();
            Assert.Equal(0, left);
        }

        private static void Enqueue(Func<Form, bool> match, Action<Form> act)
        {
            answers.Enqueue((match, act));
            if (timer == null)
            {
                timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    if (answers.Count == 0) return;
                    var open = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && answers.Peek().match(f));
                    if (open == null) return;
                    var a = answers.Dequeue();
                    // posted, so that a window the answer opens (a message box) is answered in turn
                    open.BeginInvoke((Action)(() => a.act(open)));
                };
            }
            timer.Start();
        }
    }
}

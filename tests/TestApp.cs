/*
 * Gives each test its own temp folder holding copies of DB.xml, H0391MT.ini and a possibly edited
 * H0391MT.xml, then runs the program's init on it. Tests then open the main form, answer modal
 * dialogs from a timer, and read DB.xml back as a DataSet. Parallel runs are disabled because the
 * program keeps its settings in static state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using H0391MT;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace H0391MT.Tests
{
    // A temp folder with the shipped settings and DB, changed as a test asks, read by the program's init.
    internal static class TestApp
    {
        public static readonly System.Text.Encoding SJIS = System.Text.Encoding.GetEncoding("shift_jis");
        public const string Header = "SDATE,TENPO,KUBN,SIIRE,DENP,GYO,TANTO,BUMON,JAN,KOSU,DKIN,UKIN,DKEI,TAXKUBN,NEBIKI,SORYO";

        public static string Init(string strCsv, Dictionary<string, string> xml = null)
        {
            // A new GUID folder per call keeps runs from sharing a DB or output files.
            string dir = Path.Combine(Path.GetTempPath(), "H0391MT_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            File.Copy(Path.Combine(bin, "DB.xml"), Path.Combine(dir, "DB.xml"));
            File.Copy(Path.Combine(bin, "H0391MT.ini"), Path.Combine(dir, "H0391MT.ini"));
            var doc = XDocument.Load(Path.Combine(bin, "H0391MT.xml"));
            foreach (var kv in xml ?? new Dictionary<string, string>())
            {
                // XContainer.Element returns null for a missing element, so a key with no Xml
                // element throws here.
                doc.Root.Element("Xml" + kv.Key).Value = kv.Value;
            }
            doc.Save(Path.Combine(dir, "H0391MT.xml"));
            if (strCsv != null)
            {
                // Turns CRLF into LF, so the lines end with LF alone.
                File.WriteAllText(Path.Combine(dir, "SIIRE.csv"), strCsv.Replace("\r\n", "\n"));
            }
            // This must run before Show, since the form takes its settings from this static init.
            ModH0391MT_Main.subH0391MT_Init(dir);
            return dir;
        }

        public static mFrmH0391MT Show()
        {
            var frm = new mFrmH0391MT();
            frm.Show();
            // Processes pending messages so the form's start-up work is done before the test reads
            // it.
            Application.DoEvents();
            return frm;
        }

        // Runs the action on the next modal window opened by the click, from a timer.
        public static void OnDialog(Button btn, Action<Form> action)
        {
            // PerformClick blocks while the modal dialog runs, and the timer still ticks in that
            // loop. Polling every 200 ms finds the dialog, and stopping the timer first runs the
            // action only once. The dialog closing lets PerformClick return, after which the timer
            // is disposed.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialog != null)
                {
                    timer.Stop();
                    action(dialog);
                }
            };
            timer.Start();
            btn.PerformClick();
            timer.Dispose();
        }

        public static DataTable Table(string dir, string strTable)
        {
            var ds = new DataSet();
            ds.ReadXml(Path.Combine(dir, "DB.xml"));
            // A table never saved gives an empty table, so tests can expect a count of 0.
            return ds.Tables.Contains(strTable) ? ds.Tables[strTable] : new DataTable();
        }

        public static decimal Dec(DataRow dr, string strColumn)
        {
            // Values are stored as invariant-culture strings, so they are parsed the same way.
            return decimal.Parse((string)dr[strColumn], System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}

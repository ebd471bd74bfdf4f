using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;
using Syncfusion.UI.Xaml.Grid;

namespace Rallafen
{
    /// <summary>
    /// Helpers called by the start-up code, the kept jobs of MainWindow.xaml.cs and the import dialogs.
    /// </summary>
    public static class Functions
    {
        /// <summary>
        /// Reads the recent list, one entry per line. A missing file gives an empty list.
        /// </summary>
        public static RecentSave LoadRecentFromFile(string path)
        {
            RecentSave recent = new RecentSave();
            recent.Path = path;
            if (File.Exists(path))
            {
                recent.Recent = new ObservableCollection<string>(File.ReadAllLines(path));
            }
            return recent;
        }

        /// <summary>
        /// Puts the applied project at the top of the recent list (once) and writes the list back to
        /// its file, one entry per line.
        /// </summary>
        public static void ProjectInfoWrite(string company, string client, string project, string projectno, string location, RecentSave recentSave)
        {
            recentSave.Recent.Remove(project);
            recentSave.Recent.Insert(0, project);
            File.WriteAllLines(recentSave.Path, recentSave.Recent);
        }

        /// <summary>
        /// Whole text of a file; null when the file is missing or cannot be read.
        /// </summary>
        public static string Readtext(string path)
        {
            try
            {
                return File.ReadAllText(path);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The lines of a text file, read with write sharing, so that a file still open in a
        /// spreadsheet program can be read.
        /// </summary>
        public static IEnumerable<string> ReadLinesShared(string path)
        {
            using (StreamReader reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    yield return line;
                }
            }
        }

        /// <summary>
        /// MD5 of the UTF-8 bytes of the text as 32 lower-case hex digits; null counts as "".
        /// </summary>
        public static string MD5HASH(string text)
        {
            byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes(text ?? ""));
            return Convert.ToHexString(hash).ToLowerInvariant();
        }

        /// <summary>
        /// Writes a string value under HKEY_CURRENT_USER\Software\Rallafen; does nothing off Windows.
        /// </summary>
        public static void Setregvalues(string name, string value)
        {
            if (!OperatingSystem.IsWindows()) return;
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Rallafen"))
            {
                key.SetValue(name, value);
            }
        }

        /// <summary>
        /// Saves the rows of a grid bound to a DataView as a CSV file (opens in Excel).
        /// </summary>
        public static void exporttoexcel(SfDataGrid grid)
        {
            SaveFileDialog dlg = new SaveFileDialog() { Filter = "CSV (Excel)|*.csv", FileName = grid.Name };
            if (dlg.ShowDialog() != true) return;
            List<DataRowView> rows = (grid.ItemsSource as IEnumerable)?.OfType<DataRowView>().ToList() ?? new List<DataRowView>();
            DataTable table = (grid.ItemsSource as DataView)?.Table ?? rows.FirstOrDefault()?.Row.Table;
            StringBuilder sb = new StringBuilder();
            if (table != null)
            {
                sb.AppendLine(string.Join(",", table.Columns.Cast<DataColumn>().Select(c => Csvfield(c.ColumnName))));
                foreach (DataRowView row in rows)
                {
                    sb.AppendLine(string.Join(",", table.Columns.Cast<DataColumn>().Select(c => Csvfield(Convert.ToString(row[c.ColumnName], CultureInfo.InvariantCulture)))));
                }
            }
            File.WriteAllText(dlg.FileName, sb.ToString(), new UTF8Encoding(true));
        }

        static string Csvfield(string s)
        {
            if (s.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0) return s;
            return "\"" + s.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Asks for an image file; null when cancelled.
        /// </summary>
        public static string openimagedlg()
        {
            OpenFileDialog dlg = new OpenFileDialog() { Filter = "Images|*.png;*.jpg;*.jpeg;*.bmp" };
            return dlg.ShowDialog() == true ? dlg.FileName : null;
        }
    }

    /// <summary>
    /// Recently used entries shown in the start page's recent list.
    /// </summary>
    public class RecentSave
    {
        public ObservableCollection<string> Recent { get; set; } = new ObservableCollection<string>();

        /// <summary>The file the list is read from and written to.</summary>
        public string Path { get; set; }
    }
}

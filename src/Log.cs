using System;
using System.IO;
using System.Windows.Forms;

namespace EvnoMex
{
    /// <summary>
    /// A run's log file: opened beside the output, written line by line, shown when asked.
    /// </summary>
    public class Log
    {
        private StreamWriter _writer;
        private string _fileName;

        /// <summary>
        /// Starts "name without extension".log in path, with the title as its first line.
        /// </summary>
        public void Open(string path, string name, string title)
        {
            Close(false);
            _fileName = Path.Combine(path, Path.GetFileNameWithoutExtension(name) + ".log");
            _writer = new StreamWriter(new FileStream(_fileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite));
            _writer.AutoFlush = true;
            _writer.WriteLine(title);
            _writer.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        }

        /// <summary>
        /// Writes a line; dropped while no file is open.
        /// </summary>
        public void WriteLine(string text)
        {
            if (_writer != null) _writer.WriteLine(text);
        }

        /// <summary>
        /// Shows the log's text in a read-only window.
        /// </summary>
        public void Display()
        {
            if (_fileName == null || !File.Exists(_fileName)) return;
            string text;
            using (StreamReader r = new StreamReader(new FileStream(_fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                text = r.ReadToEnd();
            Form form = new Form { Text = _fileName, Width = 700, Height = 450 };
            TextBox box = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Text = text };
            form.Controls.Add(box);
            form.Shown += (s, e) => box.Select(0, 0);
            form.Show();
        }

        /// <summary>
        /// Closes the file, then shows it when display is set.
        /// </summary>
        public void Close(bool display)
        {
            if (_writer != null) _writer.Close();
            _writer = null;
            if (display) Display();
        }
    }
}

// Stand-in for the FastReport report engine and its printer: it cannot be had here. It reads the
// template, keeps the parameters and data the program gives it, and "prints" by writing the
// template name, the printer, every parameter and every data row as a text file into the folder
// "printed" under the current directory.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace FastReport
{
    public class PrintSettings
    {
        public bool ShowDialog { get; set; } = true;
        public string Printer { get; set; } = "";
    }

    /// <summary>Base of report objects; Report names the report an object belongs to.</summary>
    public abstract class Base
    {
        public Report Report { get { return this as Report; } }
    }

    public class Report : Base
    {
        private string templatePath;
        private string template;
        private bool prepared;
        private readonly List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();
        private readonly List<KeyValuePair<string, DataTable>> data = new List<KeyValuePair<string, DataTable>>();

        public PrintSettings PrintSettings { get; } = new PrintSettings();

        /// <summary>Reads the template; a missing file throws.</summary>
        public void Load(string path)
        {
            template = File.ReadAllText(path);
            templatePath = path;
        }

        public void SetParameterValue(string name, object value)
        {
            parameters.RemoveAll(p => p.Key == name);
            parameters.Add(new KeyValuePair<string, object>(name, value));
        }

        public void RegisterData(DataTable table, string name)
        {
            data.Add(new KeyValuePair<string, DataTable>(name, table));
        }

        public bool Prepare()
        {
            if (template == null)
            {
                throw new InvalidOperationException("no report loaded");
            }
            prepared = true;
            return true;
        }

        /// <summary>Prints what Prepare made; nothing before it.</summary>
        public void PrintPrepared()
        {
            if (!prepared)
            {
                return;
            }
            string folder = Path.Combine(Environment.CurrentDirectory, "printed");
            Directory.CreateDirectory(folder);
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("template=" + Path.GetFileName(templatePath.Replace('\\', '/')));
            sb.AppendLine("printer=" + PrintSettings.Printer);
            foreach (var p in parameters)
            {
                sb.AppendLine(p.Key + "=" + p.Value);
            }
            foreach (var d in data)
            {
                foreach (DataRow row in d.Value.Rows)
                {
                    sb.AppendLine(d.Key + ": " + string.Join(" | ", row.ItemArray));
                }
            }
            string name = Path.GetFileNameWithoutExtension(templatePath.Replace('\\', '/')) + "-" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".txt";
            File.WriteAllText(Path.Combine(folder, name), sb.ToString(), Encoding.UTF8);
        }

        public void Print()
        {
            Prepare();
            PrintPrepared();
        }
    }
}

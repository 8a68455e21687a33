// Reads the stand-ins' plain data file (StubData.txt): a section a row type, headed [TypeName], then a
// line of property names and one line a row, cells split by '|'; '#' starts a comment line and dates
// are written yyyyMMdd.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Stubs
{
    internal static class DataFile
    {
        public static List<T> Read<T>(string path) where T : new()
        {
            List<T> rows = new List<T>();
            bool inSection = false;
            PropertyInfo[] columns = null;
            foreach (string line in File.ReadAllLines(path).Select(l => l.Trim()))
            {
                if (line == "" || line.StartsWith("#"))
                {
                    continue;
                }
                if (line.StartsWith("["))
                {
                    inSection = line == "[" + typeof(T).Name + "]";
                    columns = null;
                    continue;
                }
                if (!inSection)
                {
                    continue;
                }
                string[] cells = line.Split('|').Select(c => c.Trim()).ToArray();
                if (columns == null)
                {
                    columns = cells.Select(name => typeof(T).GetProperty(name)).ToArray();
                    continue;
                }
                T row = new T();
                for (int i = 0; i < columns.Length; i++)
                {
                    columns[i].SetValue(row, columns[i].PropertyType == typeof(DateTime)
                        ? DateTime.ParseExact(cells[i], "yyyyMMdd", CultureInfo.InvariantCulture)
                        : Convert.ChangeType(cells[i], columns[i].PropertyType, CultureInfo.InvariantCulture));
                }
                rows.Add(row);
            }
            return rows;
        }
    }
}

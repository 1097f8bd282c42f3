/*
 * Reads and writes settings in the file at FilePath through profile calls. ParseSection splits a
 * section's 4096-byte block into IniEntry key/value pairs, decoded as Shift-JIS. A single key is
 * deleted by reading its section, clearing it and writing back every other entry.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Configuration
{
    internal class IniFile : IniStore
    {
        public IniFile(string path)
        {
            this.FilePath = path;
        }
        private List<IniEntry> ParseSection(byte[] buffer, string section)
        {
            List<IniEntry> entries = new List<IniEntry>();
            // Walks the buffer as zero-terminated lines: for "a=1\0b=2\0" the first pass takes
            // bytes 0 to 2, giving key "a" and value "1", then resumes at 4. Runs with no bytes
            // between zeros add nothing.
            for (int start = 0; start < 4096; )
            {
                int end = start;
                for (; buffer[end] != 0; end++)
                {
                    if (end == 4096) break;
                }
                if (start != end)
                {
                    string line = Encoding.GetEncoding("sjis").GetString(buffer, start, end - start);
                    // Splits at the first '=', so "k=x=y" gives key "k" and value "x=y".
                    entries.Add(new IniEntry(section, line.Substring(0, line.IndexOf('=')), line.Substring(line.IndexOf('=') + 1)));
                }
                start = end + 1;
            }
            return entries;
        }
        protected override string ReadValue(string key, string defaultValue, string section)
        {
            StringBuilder result = new StringBuilder(4096);
            GetPrivateProfileString(section, key, defaultValue, result, 4096, this.FilePath);
            return result.ToString();
        }
        protected override List<IniEntry> ReadSection(string section)
        {
            byte[] buffer = new byte[4096];
            GetPrivateProfileSection(section, buffer, 4096, this.FilePath);
            return this.ParseSection(buffer, section);
        }
        protected override void DeleteKey(string key, string section)
        {
            if (key == null)
            {
                WritePrivateProfileSection(section, null, this.FilePath);
            }
            else
            {
                // Entries are read before the section is cleared, because the rewrite below
                // depends on them; keys are matched ignoring case.
                List<IniEntry> entries = this.GetSection(section);
                WritePrivateProfileSection(section, null, this.FilePath);
                foreach (IniEntry entry in entries)
                {
                    if (entry.Key.ToLower() != key.ToLower()) this.WriteValue(entry.Key, entry.Value, section);
                }
            }
        }
        protected override void WriteValue(string key, string value, string section)
        {
            WritePrivateProfileString(section, key, value, this.FilePath);
        }
    }
}

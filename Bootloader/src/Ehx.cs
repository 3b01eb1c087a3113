using System;
using System.Collections.Generic;
using System.IO;

namespace Bootloader
{
    /// <summary>
    /// An EHX firmware file: the first line is the firmware version (for example L575V410R12:
    /// hardware before the 'V', major version right after it); every further line is one record,
    /// sent to the reader as it is.
    /// </summary>
    public class Ehx
    {
        private readonly string m_version;
        private readonly List<string> m_records = new List<string>();
        private string m_error;
        private int m_currentLine;

        public Ehx(string fileName)
        {
            string[] lines = File.ReadAllLines(fileName);
            m_version = lines.Length > 0 ? lines[0].Trim() : "";
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Trim().Length > 0)
                {
                    m_records.Add(lines[i].Trim());
                }
            }
        }

        /// <summary>
        /// False for a file without a version line or records, or with a record that is not hex
        /// digits; GetHexFileVersion then gives the reason.
        /// </summary>
        public bool CheckFile()
        {
            m_error = null;
            if (m_version.IndexOf('V') <= 0)
            {
                m_error = "The EHX file has no firmware version line";
            }
            else if (m_records.Count == 0)
            {
                m_error = "The EHX file holds no records";
            }
            else
            {
                for (int i = 0; i < m_records.Count && m_error == null; i++)
                {
                    foreach (char c in m_records[i])
                    {
                        if (!Uri.IsHexDigit(c))
                        {
                            m_error = string.Format("Record {0} of the EHX file is not hexadecimal", i + 1);
                            break;
                        }
                    }
                }
            }
            return m_error == null;
        }

        public string GetHexFileVersion()
        {
            return m_error ?? m_version;
        }

        /// <summary>The number of records handed out by GetNextLine so far.</summary>
        public int GetCurrentLineNumber()
        {
            return m_currentLine;
        }

        public int GetTotalNumberOfLines()
        {
            return m_records.Count;
        }

        public string GetNextLine()
        {
            return m_records[m_currentLine++];
        }
    }
}

namespace Ixreto.FolderConfig {
    /// <summary>
    /// The dialog that shows where the application keeps its data and saves the choice as
    /// PathType and Folder under [Settings.Section] of the ini file.
    /// </summary>
    internal partial class FormMain : System.Windows.Forms.Form {
        private readonly System.Windows.Forms.RadioButton[] radios;

        public FormMain() {
            InitializeComponent();
            radios = new System.Windows.Forms.RadioButton[] { radioType0, radioType1, radioType2, radioType3 };
            Text = Settings.Title;
            labelPath1.Text = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), Settings.Creator, Settings.AppName);
            labelPath2.Text = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), Settings.Creator, Settings.AppName);
            textPath0.Text = Settings.DefaultPath0;
            textPath3.Text = Settings.DefaultPath3;
            int type = Settings.DefaultPathType;
            System.Collections.Generic.List<string> lines = ReadIni();
            int section = FindSection(lines);
            int saved;
            // A saved choice wins over /defaultpathtype, with its folder in the box of its type.
            if (section >= 0 && int.TryParse(ReadKey(lines, section, "PathType"), out saved) && saved >= 0 && saved <= 3) {
                type = saved;
                string folder = ReadKey(lines, section, "Folder") ?? "";
                if (type == 0) {
                    textPath0.Text = folder;
                } else if (type == 3) {
                    textPath3.Text = folder;
                }
            }
            radios[type].Checked = true;
        }

        private unsafe void buttonOK_Click(object sender, System.EventArgs e) {
            int type = System.Array.FindIndex(radios, radio => radio.Checked);
            string folder = type == 0 ? textPath0.Text : type == 3 ? textPath3.Text : "";
            bool full;
            fixed (char* p = folder) {
                full = Module1.IsFullPath(p, true);
            }
            if (type == 3 && !full) {
                Ixreto.CppUtils.CenteredMessageBox(ResUtil.getString("Path type 3 needs a full path."), Settings.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }
            try {
                System.Collections.Generic.List<string> lines = ReadIni();
                int section = FindSection(lines);
                if (section < 0) {
                    lines.Add("[" + Settings.Section + "]");
                    section = lines.Count - 1;
                }
                // A missing key goes right after the section's header, so Folder is written first
                // to stand after PathType.
                WriteKey(lines, section, "Folder", folder);
                WriteKey(lines, section, "PathType", type.ToString());
                System.IO.File.WriteAllLines(Settings.UserIniFullpath, lines);
            } catch (System.Exception ex) {
                Module1.ShowError(ex);
                return;
            }
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private static System.Collections.Generic.List<string> ReadIni() {
            System.Collections.Generic.List<string> lines = new System.Collections.Generic.List<string>();
            if (System.IO.File.Exists(Settings.UserIniFullpath)) {
                lines.AddRange(System.IO.File.ReadAllLines(Settings.UserIniFullpath));
            }
            return lines;
        }
        /// <summary>
        /// The index of the line "[Settings.Section]", or -1. Names compare as in Windows ini files:
        /// case-insensitive, blanks around them ignored.
        /// </summary>
        private static int FindSection(System.Collections.Generic.List<string> lines) {
            return lines.FindIndex(line => string.Equals(line.Trim(), "[" + Settings.Section + "]", System.StringComparison.OrdinalIgnoreCase));
        }
        /// <summary>
        /// The index of the line "key=value" in the section whose header is at index section, or -1.
        /// </summary>
        private static int FindKey(System.Collections.Generic.List<string> lines, int section, string key) {
            for (int i = section + 1; i < lines.Count && !lines[i].TrimStart().StartsWith("["); i++) {
                int eq = lines[i].IndexOf('=');
                if (eq > 0 && string.Equals(lines[i].Substring(0, eq).Trim(), key, System.StringComparison.OrdinalIgnoreCase)) {
                    return i;
                }
            }
            return -1;
        }
        private static string ReadKey(System.Collections.Generic.List<string> lines, int section, string key) {
            int i = FindKey(lines, section, key);
            return i < 0 ? null : lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
        }
        private static void WriteKey(System.Collections.Generic.List<string> lines, int section, string key, string value) {
            int i = FindKey(lines, section, key);
            if (i < 0) {
                lines.Insert(section + 1, key + "=" + value);
            } else {
                lines[i] = key + "=" + value;
            }
        }
    }
}

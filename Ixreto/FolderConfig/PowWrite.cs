namespace Ixreto.FolderConfig {
    /// <summary>
    /// Whether the ini file can be written, and the command line for the relaunch with rights.
    /// </summary>
    internal static class PowWrite {
        internal static bool IsAdmin() {
            System.Security.Principal.WindowsPrincipal principal = new System.Security.Principal.WindowsPrincipal(System.Security.Principal.WindowsIdentity.GetCurrent());
            return principal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
        }
        /// <summary>
        /// Opens the file for writing, or creates it when it is missing, without changing its
        /// content; a file it created is deleted again.
        /// </summary>
        internal static bool CanWrite(string path) {
            bool existed = System.IO.File.Exists(path);
            try {
                using (new System.IO.FileStream(path, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write)) {
                }
            } catch (System.UnauthorizedAccessException) {
                return false;
            } catch (System.IO.IOException) {
                return false;
            }
            if (!existed) {
                System.IO.File.Delete(path);
            }
            return true;
        }
        /// <summary>
        /// Joins the arguments into one command line that parses back into the same array: an
        /// argument that is empty or holds a space, a tab or a double quote is quoted, its quotes
        /// escaped and the backslashes before them and before the closing quote doubled.
        /// </summary>
        internal static string getArgForCreate(string[] args) {
            System.Text.StringBuilder commandLine = new System.Text.StringBuilder();
            foreach (string arg in args) {
                if (commandLine.Length != 0) {
                    commandLine.Append(' ');
                }
                if (arg.Length != 0 && arg.IndexOfAny(new char[] { ' ', '\t', '"' }) < 0) {
                    commandLine.Append(arg);
                    continue;
                }
                commandLine.Append('"');
                int backslashes = 0;
                foreach (char c in arg) {
                    if (c == '\\') {
                        backslashes++;
                        continue;
                    }
                    commandLine.Append('\\', c == '"' ? backslashes * 2 + 1 : backslashes);
                    commandLine.Append(c);
                    backslashes = 0;
                }
                commandLine.Append('\\', backslashes * 2);
                commandLine.Append('"');
            }
            return commandLine.ToString();
        }
    }
}

namespace Ixreto.FolderConfig {
    /// <summary>
    /// The values of the process's command line, as Module1.GetUsage lists its options.
    /// </summary>
    internal static class Settings {
        internal static string Section = "Main";
        internal static string Title = "FolderConfig";
        internal static string UserIniFullpath;
        internal static int DefaultPathType;
        internal static string DefaultPath0 = "";
        internal static string DefaultPath3 = "";
        internal static string Creator = "";
        internal static string AppName = "";
        /// <summary>
        /// The culture /culture names, or null for the current UI culture.
        /// </summary>
        internal static System.Globalization.CultureInfo Culture;

        /// <summary>
        /// Reads the command line. On a refused one it shows the usage error and returns false.
        /// </summary>
        internal static unsafe bool init() {
            string[] args = System.Environment.GetCommandLineArgs();
            string inifile = "folder.ini";
            string pathType = null;
            string culture = null;
            // The reason is a resource key with {0} for the option or value it names; it is read
            // only once the culture is known, so that the box speaks the chosen language.
            string error = null;
            string subject = null;
            for (int i = 1; i < args.Length && error == null; i += 2) {
                subject = args[i];
                if (i + 1 == args.Length) {
                    error = "No value after option: {0}";
                    break;
                }
                string value = args[i + 1];
                switch (args[i]) {
                    case "/section": Section = value; break;
                    case "/title": Title = value; break;
                    case "/inifile": inifile = value; break;
                    case "/defaultpathtype": pathType = value; break;
                    case "/defaultpath0": DefaultPath0 = value; break;
                    case "/defaultpath3": DefaultPath3 = value; break;
                    case "/creator": Creator = value; break;
                    case "/appname": AppName = value; break;
                    case "/culture": culture = value; break;
                    default: error = "Unknown option: {0}"; break;
                }
            }
            if (culture != null) {
                try {
                    Culture = System.Globalization.CultureInfo.GetCultureInfo(culture);
                } catch (System.Globalization.CultureNotFoundException) {
                    if (error == null) {
                        error = "Unknown culture: {0}";
                        subject = culture;
                    }
                }
            }
            if (error == null && !(int.TryParse(pathType, out DefaultPathType) && DefaultPathType >= 0 && DefaultPathType <= 3)) {
                error = "/defaultpathtype must be 0, 1, 2 or 3.";
            }
            if (error != null) {
                Module1.ShowUsageError(string.Format(ResUtil.getString(error), subject));
                return false;
            }
            bool full;
            fixed (char* p = inifile) {
                full = Module1.IsFullPath(p, true);
            }
            UserIniFullpath = full ? inifile : System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), inifile);
            return true;
        }
    }
}

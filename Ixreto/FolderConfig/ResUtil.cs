namespace Ixreto.FolderConfig {
    /// <summary>
    /// The program's strings: the keys are the English texts, and ResUtil.ja.resx translates them.
    /// </summary>
    internal static class ResUtil {
        private static Ixreto.ResStringUtil strings;

        internal static string getString(string s) {
            // Made at the first call, once Settings.init has read /culture.
            if (strings == null) {
                strings = new Ixreto.ResStringUtil("Ixreto.FolderConfig.ResUtil", Settings.Culture);
            }
            return strings.getString(s);
        }
    }
}

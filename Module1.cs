internal partial class Module1 {
    [System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int MultiByteToWideChar(uint codePage, uint flags, sbyte* multiByteStr, int multiByteCount, char* wideCharStr, int wideCharCount);
    [System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int WideCharToMultiByte(uint codePage, uint flags, char* wideCharStr, int wideCharCount, sbyte* multiByteStr, int multiByteCount, sbyte* defaultChar, int* usedDefaultChar);
    [System.Runtime.InteropServices.DllImport("msvcrt.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* malloc(uint size);
    [System.Runtime.InteropServices.DllImport("msvcrt.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void free(void* memory);
    [System.Runtime.InteropServices.DllImport("msvcrt.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* wcsrchr(char* str, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char c);

    /// <summary>
    /// Maps one ASCII hex digit in either case to 0..15 and returns 16 for any other byte, so
    /// callers can test for the sentinel instead of using a second flag.
    /// </summary>
    private static int HexDigitValue(sbyte c) {
        if (c >= '0' && c <= '9') {
            return c - '0';
        }
        if (c >= 'A' && c <= 'F') {
            return c - 'A' + 10;
        }
        if (c >= 'a' && c <= 'f') {
            return c - 'a' + 10;
        }
        return 16;
    }

    /// <summary>
    /// Decodes a zero-terminated URL-encoded byte string into a new malloc buffer that the caller
    /// releases with free. A well-formed %XY escape becomes one byte and '+' becomes a space. Any
    /// other byte is copied as is. For "%41+b" the output is "A b" and *psize is 3.
    /// </summary>
    internal static unsafe byte* UrlDecode(sbyte* penc, uint* psize) {
        // Counts output bytes without the terminator. A decoded %00 puts a zero inside the data,
        // so callers need this count rather than a scan for the first zero.
        uint count = 0u;
        sbyte* end = penc;
        while (*end != 0) {
            end++;
        }
        // Each input byte produces at most one output byte, so input length plus one for the
        // terminator always fits.
        byte* result = (byte*)malloc((uint)(end - penc + 1));
        byte* pOut = result;
        while (*penc != 0) {
            sbyte c = *penc;
            if (c == '%') {
                sbyte* percent = penc;
                penc++;
                // A lone '%' at the very end is dropped and decoding stops.
                if (*penc == 0) {
                    break;
                }
                sbyte high = *penc;
                penc++;
                // With only one character after '%' before the end, that character is written, the
                // '%' is dropped, and decoding stops.
                if (*penc == 0) {
                    *pOut = (byte)high;
                    pOut++;
                    count++;
                    break;
                }
                sbyte low = *penc;
                int highValue = HexDigitValue(high);
                int lowValue = HexDigitValue(low);
                if (highValue != 16 && lowValue != 16) {
                    *pOut = (byte)(highValue << 4 | lowValue);
                } else {
                    // On a bad escape such as "%zz", only the '%' is written. penc goes back to
                    // it, so the step at the loop end resumes at "zz" and those characters are
                    // copied literally.
                    penc = percent;
                    *pOut = (byte)(*percent);
                }
            } else if (c == '+') {
                *pOut = (byte)' ';
            } else {
                *pOut = (byte)c;
            }
            penc++;
            pOut++;
            count++;
        }
        *pOut = 0;
        // psize is optional. When it is given, it receives the byte count that excludes the
        // trailing zero.
        if (psize != null) {
            *psize = count;
        }
        return result;
    }
    internal static unsafe byte* WideToMultiByte(uint cp, char* pIN, uint* pLenOut) {
        // With length -1 and no output buffer, the API returns the size the input needs, counting
        // its terminating zero. A result of 0 means the conversion failed.
        int size = WideCharToMultiByte(cp, 0u, pIN, -1, null, 0, null, null);
        if (size == 0) {
            return null;
        }
        byte* buffer = (byte*)malloc((uint)size);
        // The second call fills the buffer. Any size different from the first call's answer counts
        // as failure, and the buffer is freed.
        int written = WideCharToMultiByte(cp, 0u, pIN, -1, (sbyte*)buffer, size, null, null);
        if (written != 0 && written == size) {
            // The length reported through pLenOut includes the terminating zero byte. The returned
            // buffer belongs to the caller and is released with free.
            if (pLenOut != null) {
                *pLenOut = (uint)written;
            }
            return buffer;
        }
        free(buffer);
        return null;
    }
    internal static unsafe byte* WideToUtf8(char* pIN) {
        // Code page 65001 is UTF-8. The length is not reported.
        return WideToMultiByte(65001u, pIN, null);
    }
    internal static unsafe char* MultiByteToWide(uint cp, byte* pIN, uint cbLen) {
        // cbLen is cast to int, so uint.MaxValue becomes -1, which makes the API read up to and
        // including the terminating zero. With an explicit length, the output holds only the
        // converted characters and has no terminator added.
        int size = MultiByteToWideChar(cp, 0u, (sbyte*)pIN, (int)cbLen, null, 0);
        if (size == 0) {
            return null;
        }
        // size is counted in UTF-16 characters of two bytes each, so the byte count is doubled.
        // For example, 5 characters need 10 bytes.
        char* buffer = (char*)malloc((uint)(size << 1));
        int written = MultiByteToWideChar(cp, 0u, (sbyte*)pIN, (int)cbLen, buffer, size);
        if (written != 0 && written == size) {
            return buffer;
        }
        free(buffer);
        return null;
    }
    /// <summary>
    /// Stores in dest its own zero-terminated copy of count characters from p, so p may be freed
    /// afterwards. The copy comes from malloc and is released with free.
    /// </summary>
    internal static unsafe void AssignWideString(std.wstring* dest, char* p, uint count) {
        // count + 1 two-byte characters are reserved, the extra one for the terminator written
        // below.
        char* copy = (char*)malloc((count + 1u) << 1);
        for (uint i = 0u; i < count; i++) {
            copy[i] = p[i];
        }
        copy[count] = '\0';
        dest->p = copy;
        dest->count = count;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool Utf8ToWideString(byte* pIN, std.wstring* dest) {
        // uint.MaxValue reaches the API as -1, so pIN must be zero-terminated. The converted
        // buffer then ends with a zero, which the scan below relies on.
        char* wide = MultiByteToWide(65001u, pIN, uint.MaxValue);
        if (wide == null) {
            return false;
        }
        // Finds the character count without the terminator, as AssignWideString expects.
        char* end = wide;
        while (*end != 0) {
            end++;
        }
        // The wide buffer is freed right after this call, so AssignWideString must not keep the
        // pointer.
        AssignWideString(dest, wide, (uint)(end - wide));
        free(wide);
        return true;
    }
    internal static int Main(string[] args) {
        // If settings fail to initialise, the program exits with an error code before any window
        // is shown.
        if (!Ixreto.FolderConfig.Settings.init()) {
            return -1610612734;
        }
        // Without admin rights and without write access to the user ini file, the program starts
        // itself again with the "runas" verb and hands back that process's exit code.
        if (!Ixreto.FolderConfig.PowWrite.IsAdmin() && !Ixreto.FolderConfig.PowWrite.CanWrite(Ixreto.FolderConfig.Settings.UserIniFullpath)) {
            try {
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
                // The "runas" verb is only honoured when the shell starts the process, so
                // UseShellExecute must be true.
                startInfo.UseShellExecute = true;
                startInfo.WorkingDirectory = System.Environment.CurrentDirectory;
                startInfo.FileName = System.Windows.Forms.Application.ExecutablePath;
                startInfo.Arguments = Ixreto.FolderConfig.PowWrite.getArgForCreate(args);
                startInfo.Verb = "runas";
                System.Diagnostics.Process process = System.Diagnostics.Process.Start(startInfo);
                process.WaitForExit();
                return process.ExitCode;
            } catch (System.Exception ex) {
                Ixreto.CppUtils.CenteredMessageBox(ex.Message, Ixreto.FolderConfig.Settings.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return -1610612730;
            }
        }
        // Both calls must come before any form is created, since the text rendering default cannot
        // be changed after a window exists.
        System.Windows.Forms.Application.EnableVisualStyles();
        System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
        using (Ixreto.FolderConfig.FormMain form = new Ixreto.FolderConfig.FormMain()) {
            int result = form.ShowDialog() == System.Windows.Forms.DialogResult.Cancel ? 0 : 1;
            // The dialog outcome becomes 0 for Cancel and 1 otherwise, and a fixed flag is OR-ed
            // in. Cancel therefore returns 536870912 and any other result returns 536870913.
            return result | 536870912;
        }
    }
    internal static string GetUsage() {
        System.Text.StringBuilder e = new System.Text.StringBuilder();
        e.AppendLine(Ixreto.FolderConfig.ResUtil.getString("Usage:"));
        // The command-line syntax line is not passed through the resource lookup, while every
        // description line is.
        e.AppendLine("FolderConfig.exe [/section Section] [/title Title] [/inifile Inifile] /defaultpathtype Defaultpathtype [/defaultpath0 Defaultpath0] [/defaultpath3 Defaultpath3] [/creator Creator] [/appname Appname] [/culture Culture]");
        e.AppendLine();
        e.AppendLine(Ixreto.FolderConfig.ResUtil.getString("Section: Section name of config. (Default is [Main])"));
        e.AppendLine(Ixreto.FolderConfig.ResUtil.getString("Title: Title shown in Titlebar."));
        e.AppendLine(Ixreto.FolderConfig.ResUtil.getString("Inifile: filename user chosen data will be saved. (Default is folder.ini)"));
        e.AppendLine(Ixreto.FolderConfig.ResUtil.getString("Defaultpathtype: 0,1,2 or 3."));
        e.AppendLine(Ixreto.FolderConfig.ResUtil.getString("Defaultpath0: Default relative path from exe-resident folder for pathtype of 0. (Default is Exe-resident folder)"));
        e.AppendLine(Ixreto.FolderConfig.ResUtil.getString("Defaultpath3: Default full path for pathytpe of 3."));
        e.AppendLine(Ixreto.FolderConfig.ResUtil.getString("Creator: Creator name used as subfolder of roaming or local folder."));
        e.AppendLine(Ixreto.FolderConfig.ResUtil.getString("Appname: App name used as subfolder of Creator."));
        e.AppendLine(Ixreto.FolderConfig.ResUtil.getString("Culture: Culture string, (ex) \"ja-JP\"."));
        return e.ToString();
    }
    internal static void ShowUsageError(string s) {
        // The caller's message comes first, then a blank line, then the full usage text.
        Ixreto.CppUtils.CenteredMessageBox(s + "\r\n\r\n" + GetUsage(), "FolderConfig", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
    }
    internal static void ShowError(System.Exception ex) {
        Ixreto.CppUtils.CenteredMessageBox(ex.Message, "FolderConfig", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsFullPath(char* pD, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool allownetwork) {
        if (pD == null || *pD == 0) {
            return false;
        }
        char first = *pD;
        if (first == '/') {
            return true;
        }
        // A leading letter settles the result here, so allownetwork has no effect on drive paths.
        if ((first >= 'a' && first <= 'z') || (first >= 'A' && first <= 'Z')) {
            return pD[1] == ':';
        }
        if (!allownetwork) {
            return false;
        }
        char second = pD[1];
        // Checking the second character for zero first keeps the read of pD[2] inside the string.
        if (second == 0) {
            return false;
        }
        if (first == '\\' && second == '\\') {
            return pD[2] != 0;
        }
        return false;
    }
    /// <summary>
    /// Returns a pointer just past the last occurrence of any character in pOneof within pOriginal,
    /// or null if none occurs. With "a\\b/c" and "\\/", it points at "c". If the match is the final
    /// character, the result points at the terminator.
    /// </summary>
    internal static unsafe char* FindAfterLastOfAny(char* pOriginal, char* pOneof) {
        char* result = null;
        for (char* current = pOneof; *current != 0; current++) {
            char* found = wcsrchr(pOriginal, *current);
            if (found != null) {
                found++;
            }
            // result starts as null, so the first match always compares greater. A later,
            // further-right match replaces an earlier one.
            if (found > result) {
                result = found;
            }
        }
        return result;
    }
}

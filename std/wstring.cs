namespace std {
    /// <summary>
    /// A wide string that owns its characters: p is a zero-terminated copy from malloc, count the
    /// number of characters before the terminator. Module1.AssignWideString fills it.
    /// </summary>
    internal unsafe struct wstring {
        internal char* p;
        internal uint count;
    }
}

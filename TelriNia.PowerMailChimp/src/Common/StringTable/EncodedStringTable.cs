namespace Common.StringTable
{
    /// <summary>
    /// Reader of the assembly's hidden string table. The table is not part of the sources, so the
    /// strings stay hidden: every read returns null.
    /// </summary>
    public static class EncodedStringTable
    {
        public static string ReadPrefixedString(int offset)
        {
            return null;
        }
    }
}

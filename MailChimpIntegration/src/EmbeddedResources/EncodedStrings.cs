namespace EmbeddedResources
{
    /// <summary>
    /// Reader of the application's hidden string table. The table is not part of the sources, so the
    /// strings stay hidden: every read returns null.
    /// </summary>
    internal static class EncodedStrings
    {
        internal static string ReadString(int offset)
        {
            return null;
        }
    }
}

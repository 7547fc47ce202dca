namespace StringResources
{
    /// <summary>
    /// The program's hidden strings. Their encoded data is not part of this project, so nothing
    /// is decoded: every string answers empty, and what rests on one does not work.
    /// </summary>
    public static class Strings
    {
        public static string GetString(int index)
        {
            return "";
        }

        public static string A4I8VJMpTw(int index)
        {
            return "";
        }
    }
}

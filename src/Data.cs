namespace Hoot
{
    public static class Data
    {
        /// <summary>
        /// The kinds of database the program can open; Flags.databaseType holds one of them.
        /// </summary>
        public enum dbType { access = 0 }
    }
}

namespace Hoot
{
    /// <summary>
    /// The games' tile sets: letter counts and values for A to Z, with the blanks in slot 26.
    /// </summary>
    public static class Tiles
    {
        public static string[] setName = { "Scrabble", "Words with Friends" };

        static TileSet[] sets = {
            new TileSet(1, setName[0],
                new int[] { 9, 2, 2, 4, 12, 2, 3, 2, 9, 1, 1, 4, 2, 6, 8, 2, 1, 6, 4, 6, 4, 2, 2, 1, 2, 1, 2 },
                new int[] { 1, 3, 3, 2, 1, 4, 2, 4, 1, 8, 5, 1, 3, 1, 1, 3, 10, 1, 1, 1, 1, 4, 4, 8, 4, 10, 0 }, 100),
            new TileSet(2, setName[1],
                new int[] { 9, 2, 2, 5, 13, 2, 3, 4, 8, 1, 1, 4, 2, 5, 8, 2, 1, 6, 5, 7, 4, 2, 2, 1, 2, 1, 2 },
                new int[] { 1, 4, 4, 2, 1, 4, 3, 3, 1, 10, 5, 2, 4, 2, 1, 4, 10, 1, 1, 1, 2, 5, 4, 8, 3, 10, 0 }, 104)
        };

        /// <summary>
        /// The tile set chosen in Settings.usrTileSet (1-based).
        /// </summary>
        public static TileSet tiles
        {
            get { return sets[Properties.Settings.Default.usrTileSet - 1]; }
        }
    }
}

/*
 * Describes a numbered, named tile set by two parallel integer arrays plus a tile total. The
 * default constructor allocates both arrays with 27 zeroed slots. The full constructor keeps the
 * caller's arrays as references, so later changes to those arrays show through.
 */
namespace Hoot
{
    public class TileSet
    {
        public int SetNumber { get; set; }
        public string SetName { get; set; }
        public int[] chardist { get; set; }
        public int[] charvalue { get; set; }
        public int tilecount { get; set; }

        public TileSet()
        {
            SetNumber = 0;
            SetName = "";
            chardist = new int[27];
            charvalue = new int[27];
            tilecount = 0;
        }

        public TileSet(int ID, string name, int[] dist, int[] values, int total)
        {
            SetNumber = ID;
            SetName = name;
            chardist = dist;
            charvalue = values;
            tilecount = total;
        }
    }
}

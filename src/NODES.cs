namespace DEVS_DD
{
    /// <summary>
    /// One model of the tree in the main window. Index 0 is the root coordinator "R:" plus the
    /// first entry's name; index k is the k-th entry of the structure.
    /// </summary>
    public class NODES
    {
        public string name;
        public string parent;
        public string type;
        public int depth;
        public int x_location = 0;
        public int y_location = 0;

        public NODES(string name, string parent, string type, int depth)
        {
            this.name = name;
            this.parent = parent;
            this.type = type;
            this.depth = depth;
        }
    }
}

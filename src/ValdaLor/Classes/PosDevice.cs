namespace ValdaLor.Classes
{
    /// <summary>
    /// A card terminal model that Pos can drive: ID is the DeviceID stored in the Pos table.
    /// </summary>
    public class PosDevice
    {
        public int ID;
        public string Name;

        public PosDevice(int id, string name)
        {
            ID = id;
            Name = name;
        }
    }
}

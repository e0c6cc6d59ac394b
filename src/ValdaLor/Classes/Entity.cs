/*
 * Holds an integer ID and a name for one record, and shows that name when the object is turned
 * into text.
 */
namespace ValdaLor.Classes
{
    /// <summary>
    /// مدیریت کردن اطلاعات مربوط به هر موجودیت
    /// </summary>
    public class Entity:IEntity
    {
        int _id;
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public Entity()
        { }

        public Entity(int id,string name)
        {
            ID = id;
            Name = name;
        }

        /// <summary>
        /// Returns true for any text, even null, without looking at ID or Name.
        /// </summary>
        public bool Search(string text)
        {
            return true;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}

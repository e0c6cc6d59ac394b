/*
 * Declares the contract for an entity that has an integer ID and a name, both settable.
 */
namespace ValdaLor.Classes
{
    public interface IEntity
    {
        int ID { get; set; }
        string Name { get; set; }
    }
}

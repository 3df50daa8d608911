/*
 * Converts objects to bytes and back from a byte slice.
 */
namespace QMSData.Serilizer
{
    public interface ISerializer
    {
        byte[] SerializeObject(object obj);
        object DeserializeObject(string dataType, byte[] bytes, int index, int count);
    }
}

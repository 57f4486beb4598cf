/*
 * Plain holder of a value string, integer data type and description.
 */
namespace TalraLio.NetCommon
{
    public class ExtendedPropertyString
    {
        public string Value;
        public int DataType;
        public string Description;
    }
}

/*
 * Data contract that pairs a connection string with a MethodData, serialized as connection and
 * method.
 */
using System.Runtime.Serialization;

namespace eCon.DataSource
{
    [DataContract]
    public class KeyType
    {
        [DataMember]
        public string connection { get; set; }
        [DataMember]
        public MethodData method { get; set; }
    }
}

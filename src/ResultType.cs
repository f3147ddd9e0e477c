/*
 * Data contract whose single member d carries a MethodData result.
 */
using System.Runtime.Serialization;

namespace eCon.DataSource
{
    [DataContract]
    public class ResultType
    {
        [DataMember]
        public MethodData d { get; set; }
    }
}

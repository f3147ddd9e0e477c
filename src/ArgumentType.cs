/*
 * Data contract that wraps one MethodData under the member name method.
 */
using System.Runtime.Serialization;

namespace eCon.DataSource
{
    [DataContract]
    public class ArgumentType
    {
        [DataMember]
        public MethodData method { get; set; }
    }
}

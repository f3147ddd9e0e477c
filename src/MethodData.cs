using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace eCon.DataSource
{
    /// <summary>
    /// The values of one remote method call, looked up by name.
    /// </summary>
    [DataContract]
    public class MethodData
    {
        [DataMember]
        public List<MethodDataValue> Values { get; set; }

        /// <summary>
        /// The unindexed value of that name; null when there is none.
        /// </summary>
        private MethodDataValue GetValue(string name)
        {
            string key = MethodDataValue.GetKey(name, -1);
            return (Values ?? new List<MethodDataValue>()).FirstOrDefault(v => v.Key == key);
        }

        public string GetStringValue(string name)
        {
            var value = GetValue(name);
            return value != null ? value.StringValue : null;
        }

        public bool GetBooleanValue(string name)
        {
            var value = GetValue(name);
            return value != null && value.BooleanValue;
        }
    }
}

/*
 * Record of one reflected member: its info, whether it is a field, and its type.
 */
using System.Reflection;

namespace LitJson
{
    internal struct PropertyMetadata
    {
        public System.Reflection.MemberInfo Info;
        public bool IsField;
        public System.Type Type;
    }
}

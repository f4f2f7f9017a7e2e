/*
 * Checks each type named in a deserialization stream before it is used. BindToType points names of
 * the running assembly at the loaded copy, resolves the type, then asks IsDataType whether it is
 * allowed; arrays and List<> are checked down to their element types.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Reflection;

namespace LantaDor.Data
{
    public sealed class PreMergeToMergedDeserializationBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            string ExeAssembly = Assembly.GetExecutingAssembly().FullName;
            // The first comma-separated part is the simple name, for example "LantaDor" from
            // "LantaDor, Version=..., Culture=...".
            string[] asblparsing = ExeAssembly.Split(',');
            if(assemblyName.StartsWith(asblparsing[0]))
            {
                // This replaces the version and key written in the stream with those of the loaded
                // assembly.
                assemblyName = ExeAssembly;
            }
            Type type = Type.GetType(String.Format("{0}, {1}", typeName, assemblyName));
            // An unresolved name gives null and fails the same way as a type that is not allowed.
            if (type == null || !IsDataType(type))
            {
                throw new SerializationException("Unexpected type: " + typeName);
            }
            return type;
        }

        // The files hold LantaDor's own types, the schedule editor's range table, and the plain
        // values, arrays and lists these are made of. A System.Type is written as a
        // UnitySerializationHolder.
        private static bool IsDataType(Type type)
        {
            if (type.IsArray)
            {
                return IsDataType(type.GetElementType());
            }
            if (type.IsGenericType)
            {
                // Generic types other than List<T> are refused; for example, List<int[]> passes
                // through both checks.
                return type.GetGenericTypeDefinition() == typeof(List<>) && IsDataType(type.GetGenericArguments()[0]);
            }
            return type.Assembly == typeof(PreMergeToMergedDeserializationBinder).Assembly || type.IsPrimitive || type.IsEnum
                || type == typeof(string) || type == typeof(DateTime) || type == typeof(TimeSpan)
                || type.FullName == "System.UnitySerializationHolder"
                || type.FullName == "ScheduleEditor.CommClass.RangeItemSet" || type.FullName == "ScheduleEditor.CommClass.RangeItem";
        }
    }
}

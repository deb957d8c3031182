/*
 * The formatter calls BindToType for each type name in the stream. Names from assemblies other
 * than mscorlib and the data classes' assembly throw SerializationException, which ends the whole
 * Deserialize call. For mscorlib names, IsPlainCoreType checks arrays and generic arguments
 * recursively, so List<SdlRoom> passes while a delegate type fails.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;
using SPMS2CRS;

namespace SdlDefault
{
    /// <summary>
    ///     Lets a BinaryFormatter that reads the service's bytes build only this program's data classes and plain values and
    ///     collections of them; any other type the bytes name is refused.
    /// </summary>
    public sealed class SdlDataBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            // The short name drops version and key, so any version of either assembly matches.
            string shortName = new AssemblyName(assemblyName).Name;
            if (shortName != "mscorlib" && shortName != typeof(SdlRoom).Assembly.GetName().Name)
            {
                throw new SerializationException("Unexpected type in the service's data: " + typeName);
            }
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (shortName == "mscorlib" && (type == null || !IsPlainCoreType(type)))
            {
                throw new SerializationException("Unexpected type in the service's data: " + typeName);
            }
            return type;
        }

        private static bool IsPlainCoreType(Type type)
        {
            if (type.IsArray)
                return IsPlainCoreType(type.GetElementType());
            if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                || type == typeof(DateTime) || type == typeof(TimeSpan))
                return true;
            if (type.Assembly == typeof(SdlRoom).Assembly)
                return true;
            // Any other core type passes only if it is not a delegate, ISerializable or
            // IObjectReference type and each of its generic arguments passes too; Dictionary,
            // being ISerializable, is refused.
            if (type.Assembly != typeof(object).Assembly
                || typeof(Delegate).IsAssignableFrom(type)
                || typeof(ISerializable).IsAssignableFrom(type)
                || typeof(IObjectReference).IsAssignableFrom(type))
                return false;
            foreach (Type arg in type.GetGenericArguments())
            {
                if (!IsPlainCoreType(arg))
                    return false;
            }
            return true;
        }
    }
}

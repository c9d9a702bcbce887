using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

/// <summary>
/// Serialises [InternalUse] types field by field, in the order their [Order] attributes give.
/// A packet is the full name of its type followed by its fields.
/// </summary>
internal static partial class FieldInfoCache
{
    private static Dictionary<string, Type> typesByName;

    /// <summary>The [InternalUse] types of an assembly.</summary>
    private static IEnumerable<Type> GetInternalUseTypes(Assembly assembly)
    {
        return assembly.GetTypes().Where(type => type.IsDefined(typeof(InternalUseAttribute), false));
    }

    /// <summary>The [Order] fields of a type, in their order.</summary>
    private static FieldInfo[] GetOrderedFields(Type type)
    {
        FieldInfo[] fields = type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            .Where(field => field.IsDefined(typeof(OrderAttribute), true))
            .ToArray();
        Array.Sort(fields, new FieldOrderComparer());
        return fields;
    }

    /// <summary>Writes a packet: the type name of <paramref name="value"/>, then its fields.</summary>
    public static byte[] Serialize(object value)
    {
        using MemoryStream stream = new MemoryStream();
        using (BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8, true))
        {
            writer.Write(value.GetType().FullName);
            WriteObject(writer, value.GetType(), value);
        }
        return stream.ToArray();
    }

    /// <summary>Reads a packet written by <see cref="Serialize"/>.</summary>
    public static object Deserialize(byte[] data, int offset, int count)
    {
        using MemoryStream stream = new MemoryStream(data, offset, count, false);
        using BinaryReader reader = new BinaryReader(stream, Encoding.UTF8);
        return ReadObject(reader, FindType(reader.ReadString()));
    }

    public static T Deserialize<T>(byte[] data)
    {
        return (T)Deserialize(data, 0, data.Length);
    }

    private static Type FindType(string name)
    {
        Dictionary<string, Type> types = typesByName;
        if (types == null)
        {
            types = fieldsByType.Keys.ToDictionary(type => type.FullName);
            typesByName = types;
        }
        if (!types.TryGetValue(name, out Type type))
        {
            throw new InvalidDataException(name);
        }
        return type;
    }

    private static void WriteObject(BinaryWriter writer, Type type, object value)
    {
        if (!type.IsValueType)
        {
            writer.Write(value != null);
            if (value == null)
            {
                return;
            }
        }
        foreach (FieldInfo field in fieldsByType[type])
        {
            WriteValue(writer, field.FieldType, field.GetValue(value));
        }
    }

    private static object ReadObject(BinaryReader reader, Type type)
    {
        if (!type.IsValueType && !reader.ReadBoolean())
        {
            return null;
        }
        object value = type.IsValueType || type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes) == null
            ? RuntimeHelpers.GetUninitializedObject(type)
            : Activator.CreateInstance(type, true);
        foreach (FieldInfo field in fieldsByType[type])
        {
            field.SetValue(value, ReadValue(reader, field.FieldType));
        }
        return value;
    }

    private static void WriteValue(BinaryWriter writer, Type type, object value)
    {
        if (type.IsEnum)
        {
            writer.Write(Convert.ToInt64(value));
        }
        else if (type == typeof(string))
        {
            writer.Write(value != null);
            if (value != null)
            {
                writer.Write((string)value);
            }
        }
        else if (type == typeof(byte[]))
        {
            byte[] bytes = (byte[])value;
            writer.Write(bytes?.Length ?? -1);
            if (bytes != null)
            {
                writer.Write(bytes);
            }
        }
        else if (type == typeof(bool))
        {
            writer.Write((bool)value);
        }
        else if (type == typeof(int))
        {
            writer.Write((int)value);
        }
        else if (type == typeof(uint))
        {
            writer.Write((uint)value);
        }
        else if (type == typeof(long))
        {
            writer.Write((long)value);
        }
        else if (type == typeof(DateTime))
        {
            writer.Write(((DateTime)value).ToBinary());
        }
        else if (type == typeof(DateTimeOffset))
        {
            DateTimeOffset time = (DateTimeOffset)value;
            writer.Write(time.Ticks);
            writer.Write(time.Offset.Ticks);
        }
        else if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
        {
            IList list = (IList)value;
            writer.Write(list?.Count ?? -1);
            if (list != null)
            {
                foreach (object item in list)
                {
                    WriteValue(writer, type.GetGenericArguments()[0], item);
                }
            }
        }
        else if (type == typeof(ArrayList))
        {
            ArrayList list = (ArrayList)value;
            writer.Write(list?.Count ?? -1);
            if (list != null)
            {
                foreach (object item in list)
                {
                    writer.Write(item.GetType().FullName);
                    WriteObject(writer, item.GetType(), item);
                }
            }
        }
        else if (fieldsByType.ContainsKey(type))
        {
            WriteObject(writer, type, value);
        }
        else
        {
            throw new NotSupportedException(type.FullName);
        }
    }

    private static object ReadValue(BinaryReader reader, Type type)
    {
        if (type.IsEnum)
        {
            return Enum.ToObject(type, reader.ReadInt64());
        }
        if (type == typeof(string))
        {
            return reader.ReadBoolean() ? reader.ReadString() : null;
        }
        if (type == typeof(byte[]))
        {
            int length = reader.ReadInt32();
            return length < 0 ? null : reader.ReadBytes(length);
        }
        if (type == typeof(bool))
        {
            return reader.ReadBoolean();
        }
        if (type == typeof(int))
        {
            return reader.ReadInt32();
        }
        if (type == typeof(uint))
        {
            return reader.ReadUInt32();
        }
        if (type == typeof(long))
        {
            return reader.ReadInt64();
        }
        if (type == typeof(DateTime))
        {
            return DateTime.FromBinary(reader.ReadInt64());
        }
        if (type == typeof(DateTimeOffset))
        {
            long ticks = reader.ReadInt64();
            return new DateTimeOffset(ticks, new TimeSpan(reader.ReadInt64()));
        }
        if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
        {
            int count = reader.ReadInt32();
            if (count < 0)
            {
                return null;
            }
            IList list = (IList)Activator.CreateInstance(type);
            for (int i = 0; i < count; i++)
            {
                list.Add(ReadValue(reader, type.GetGenericArguments()[0]));
            }
            return list;
        }
        if (type == typeof(ArrayList))
        {
            int count = reader.ReadInt32();
            if (count < 0)
            {
                return null;
            }
            ArrayList list = new ArrayList(count);
            for (int i = 0; i < count; i++)
            {
                list.Add(ReadObject(reader, FindType(reader.ReadString())));
            }
            return list;
        }
        if (fieldsByType.ContainsKey(type))
        {
            return ReadObject(reader, type);
        }
        throw new NotSupportedException(type.FullName);
    }
}

/*
 * When the class is first used, builds a map from each type that GetInternalUseTypes reports for
 * the executing assembly to its ordered fields. A comparer orders fields by their OrderAttribute
 * value. A block-cipher interface for segment encryption is also declared, with a random key
 * generator.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using Serilog;
using Google.Protobuf.Collections;
using System.Net.NetworkInformation;

internal interface IBlockCipher : IDisposable
{
    byte[] EncryptSegment(byte[] data, int offset, int count);

    byte[] DecryptSegment(byte[] data, int offset, int count);

    /// <summary>
    /// Fills a new 32-byte key and a new 16-byte IV from the cryptographic random generator on each
    /// call.
    /// </summary>
    public static void GenerateKey(out byte[] key, out byte[] iv)
    {
        key = new byte[32];
        iv = new byte[16];
        System.Security.Cryptography.RandomNumberGenerator.Fill(key);
        System.Security.Cryptography.RandomNumberGenerator.Fill(iv);
    }
}

internal static partial class FieldInfoCache
{
    private static readonly Dictionary<Type, FieldInfo[]> fieldsByType;

    static FieldInfoCache()
    {
        fieldsByType = new Dictionary<Type, FieldInfo[]>();
        foreach (Type type in GetInternalUseTypes(Assembly.GetExecutingAssembly()))
        {
            fieldsByType[type] = GetOrderedFields(type);
        }
    }
}

internal sealed class FieldOrderComparer : IComparer<FieldInfo>
{
    public FieldOrderComparer() { }

    public int Compare(FieldInfo left, FieldInfo right)
    {
        // Each compared field must carry an OrderAttribute, or [0] throws
        // IndexOutOfRangeException; for example, orders 2 and 5 give a negative result, so the
        // first field sorts first.
        int leftOrder = (left.GetCustomAttributes(typeof(OrderAttribute), inherit: true)[0] as OrderAttribute).GetOrder();
        int rightOrder = (right.GetCustomAttributes(typeof(OrderAttribute), inherit: true)[0] as OrderAttribute).GetOrder();
        return leftOrder.CompareTo(rightOrder);
    }
}

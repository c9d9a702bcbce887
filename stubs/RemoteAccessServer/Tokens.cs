// Stand-in for the remote-access proxy server and the device agent: sign-in tokens.
using System.Buffers.Text;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace RemoteAccessServer;

/// <summary>
/// The server's sign-in tokens: JWTs signed with HMAC-SHA256 under the settings' key, valid for an hour.
/// </summary>
internal static class Tokens
{
    public static string Issue(string key, string subject)
    {
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        string header = Base64Url.EncodeToString(JsonSerializer.SerializeToUtf8Bytes(new { alg = "HS256", typ = "JWT" }));
        string payload = Base64Url.EncodeToString(JsonSerializer.SerializeToUtf8Bytes(new { sub = subject, iat = now, exp = now + 3600 }));
        return header + "." + payload + "." + Sign(key, header, payload);
    }

    /// <summary>Null when the server accepts the token, else why it refuses it.</summary>
    public static string Check(string key, string token)
    {
        string[] parts = (token ?? string.Empty).Split('.');
        if (parts.Length != 3)
        {
            return "The token is malformed";
        }
        if (!CryptographicOperations.FixedTimeEquals(Encoding.ASCII.GetBytes(Sign(key, parts[0], parts[1])), Encoding.ASCII.GetBytes(parts[2])))
        {
            return "The token is not signed by this server";
        }
        using JsonDocument payload = JsonDocument.Parse(Base64Url.DecodeFromChars(parts[1]));
        if (!payload.RootElement.TryGetProperty("exp", out JsonElement expiry) || DateTimeOffset.FromUnixTimeSeconds(expiry.GetInt64()) <= DateTimeOffset.UtcNow)
        {
            return "The token has expired";
        }
        return null;
    }

    private static string Sign(string key, string header, string payload)
    {
        return Base64Url.EncodeToString(HMACSHA256.HashData(Encoding.UTF8.GetBytes(key), Encoding.ASCII.GetBytes(header + "." + payload)));
    }
}

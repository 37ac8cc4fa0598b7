// Stand-in for the Agora access-token builder (AgoraIO.Media), which has no package here: written from the calls of
// AccountController.GetAgoraToken. It signs the app id, channel, uid and the message (salt, expiry, privileges) with the
// app certificate (HMAC-SHA256) and encodes the result as text, so another channel, uid or expiry gives another token.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace AgoraIO.Media
{
    public enum Privileges : ushort
    {
        kJoinChannel = 1,
    }

    public class PrivilegeMessage
    {
        public uint salt;
        public uint ts;
        public SortedDictionary<ushort, uint> messages = new SortedDictionary<ushort, uint>();

        public byte[] Pack()
        {
            using (var stream = new MemoryStream())
            using (var writer = new BinaryWriter(stream))
            {
                writer.Write(salt);
                writer.Write(ts);
                writer.Write((ushort)messages.Count);
                foreach (var m in messages)
                {
                    writer.Write(m.Key);
                    writer.Write(m.Value);
                }
                return stream.ToArray();
            }
        }
    }

    public class AccessToken
    {
        const string Version = "001";
        readonly string appId, appCertificate, channelName, uid;
        public PrivilegeMessage message = new PrivilegeMessage();

        public AccessToken(string appId, string appCertificate, string channelName, string uid, uint ts, uint salt)
        {
            this.appId = appId;
            this.appCertificate = appCertificate;
            this.channelName = channelName;
            this.uid = uid;
            message.ts = ts;
            message.salt = salt;
        }

        public void addPrivilege(Privileges privilege, uint expiredTs)
        {
            message.messages[(ushort)privilege] = expiredTs;
        }

        /// <summary>Version + app id + Base64(signature, message).</summary>
        public string build()
        {
            var packed = message.Pack();
            byte[] signature;
            using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(appCertificate)))
            {
                var signed = new List<byte>(Encoding.UTF8.GetBytes(appId + channelName + uid));
                signed.AddRange(packed);
                signature = hmac.ComputeHash(signed.ToArray());
            }
            var content = new List<byte>(signature);
            content.AddRange(packed);
            return Version + appId + Convert.ToBase64String(content.ToArray());
        }
    }

    public static class Utils
    {
        public static int getTimestamp()
        {
            return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }
    }
}

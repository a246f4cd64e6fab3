// Stand-in for Marvin.StreamExtensions (not served by NuGet here): the two stream helpers that the
// API clients call, written on Newtonsoft.Json.
using Newtonsoft.Json;
using System;
using System.IO;
using System.Text;

namespace Marvin.StreamExtensions
{
    public static class StreamExtensions
    {
        /// <summary>
        /// Reads the whole stream as JSON text and deserializes it to T.
        /// </summary>
        public static T ReadAndDeserializeFromJson<T>(this Stream stream)
        {
            if (stream == null) throw new ArgumentNullException(nameof(stream));
            if (!stream.CanRead) throw new NotSupportedException("Can't read from this stream.");

            using (var streamReader = new StreamReader(stream))
            using (var jsonTextReader = new JsonTextReader(streamReader))
            {
                return new JsonSerializer().Deserialize<T>(jsonTextReader);
            }
        }

        /// <summary>
        /// Serializes objectToWrite as JSON into the stream; the stream stays open unless leaveOpen
        /// is false, since the callers rewind it afterwards.
        /// </summary>
        public static void SerializeToJsonAndWrite<T>(this Stream stream, T objectToWrite,
            Encoding encoding = null, int bufferSize = 1024, bool leaveOpen = true,
            JsonSerializerSettings jsonSerializerSettings = null)
        {
            if (stream == null) throw new ArgumentNullException(nameof(stream));
            if (!stream.CanWrite) throw new NotSupportedException("Can't write to this stream.");

            using (var streamWriter = new StreamWriter(stream, encoding ?? new UTF8Encoding(false), bufferSize, leaveOpen))
            using (var jsonTextWriter = new JsonTextWriter(streamWriter))
            {
                JsonSerializer.Create(jsonSerializerSettings).Serialize(jsonTextWriter, objectToWrite);
                jsonTextWriter.Flush();
            }
        }
    }
}

// Stand-in for the GroBuf binary serializer (NuGet package "GroBuf"), which no registry reachable here serves.
// Written from the program's callers only: ObjectWriter/ObjectReader (.isf library copies, .srl relation files),
// DbcExtensions.Copy, FormEncryptionOptions (the key list in IniFilesPath/strings) and FormMain (Globals.screenSerializer).
// It hands the work on to Newtonsoft.Json: the bytes are UTF-8 JSON of the members the extractor picks
// (PropertiesExtractor: public read/write properties, no fields), so what this serializer writes it reads back.
// It cannot read files written by the real GroBuf.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using GroBuf.DataMembersExtracters;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace GroBuf
{
    /// <summary>Serializer options the program passes.</summary>
    [Flags]
    public enum GroBufOptions
    {
        None = 0,
        /// <summary>
        /// Read data is merged into objects that the type's constructor already made (nested objects and
        /// collections are reused, collections get the read items added). Without it, read values replace them.
        /// </summary>
        MergeOnRead = 1,
        /// <summary>
        /// Nested objects with nothing to write are still written, so they come back as objects, not null.
        /// Without it, an empty nested object is left out and reads back as whatever the constructor gives.
        /// </summary>
        WriteEmptyObjects = 2,
    }

    internal sealed class ReferenceComparer : IEqualityComparer<object>
    {
        public static readonly ReferenceComparer Instance = new ReferenceComparer();
        public new bool Equals(object x, object y) => ReferenceEquals(x, y);
        public int GetHashCode(object obj) => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
    }

    /// <summary>Custom serializers for chosen types. The program always passes null; no member is called.</summary>
    public interface ICustomSerializerCollection
    {
    }

    /// <summary>Turns objects into bytes and back, for the members the extractor picks.</summary>
    public class Serializer
    {
        private readonly JsonSerializerSettings settings;
        private static readonly Encoding Utf8 = new UTF8Encoding(false);

        public Serializer(IDataMembersExtractor dataMembersExtractor,
                          ICustomSerializerCollection customSerializerCollection = null,
                          GroBufOptions options = GroBufOptions.None)
        {
            if (dataMembersExtractor == null)
                throw new ArgumentNullException(nameof(dataMembersExtractor));
            Options = options;
            settings = new JsonSerializerSettings
            {
                ContractResolver = new ExtractorContractResolver(dataMembersExtractor, options),
                ObjectCreationHandling = (options & GroBufOptions.MergeOnRead) != 0
                    ? ObjectCreationHandling.Reuse
                    : ObjectCreationHandling.Replace,
                // A property pointing back up the tree (a parent link) is not written; it reads back as
                // the constructor leaves it.
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                ConstructorHandling = ConstructorHandling.AllowNonPublicDefaultConstructor,
                // A null is written, so it reads back as null even where the constructor sets a value.
                NullValueHandling = NullValueHandling.Include,
                TypeNameHandling = TypeNameHandling.None,
                DateTimeZoneHandling = DateTimeZoneHandling.RoundtripKind,
                DateParseHandling = DateParseHandling.None,
                FloatFormatHandling = FloatFormatHandling.String,
                MaxDepth = null,
                Formatting = Formatting.None,
            };
        }

        public GroBufOptions Options { get; }

        public byte[] Serialize<T>(T obj)
        {
            var serializer = JsonSerializer.Create(settings);
            using (var stream = new MemoryStream())
            {
                using (var writer = new StreamWriter(stream, Utf8))
                using (var json = new JsonTextWriter(writer))
                    serializer.Serialize(json, obj, typeof(T));
                return stream.ToArray();
            }
        }

        public T Deserialize<T>(byte[] data)
        {
            if (data == null)
                throw new ArgumentNullException(nameof(data));
            if (data.Length == 0)
                return default(T);
            var serializer = JsonSerializer.Create(settings);
            using (var reader = new StreamReader(new MemoryStream(data), Utf8))
            using (var json = new JsonTextReader(reader))
            {
                return serializer.Deserialize<T>(json);
            }
        }

        /// <summary>Lets Newtonsoft.Json see only the members the extractor picks.</summary>
        private sealed class ExtractorContractResolver : DefaultContractResolver
        {
            private readonly IDataMembersExtractor extractor;
            private readonly bool writeEmptyObjects;

            public ExtractorContractResolver(IDataMembersExtractor extractor, GroBufOptions options)
            {
                this.extractor = extractor;
                writeEmptyObjects = (options & GroBufOptions.WriteEmptyObjects) != 0;
            }

            protected override List<MemberInfo> GetSerializableMembers(Type objectType)
            {
                return extractor.GetMembers(objectType).ToList();
            }

            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                var property = base.CreateProperty(member, memberSerialization);
                if (!writeEmptyObjects)
                {
                    property.ShouldSerialize = owner =>
                        !IsEmptyObject(property.ValueProvider.GetValue(owner), new HashSet<object>(ReferenceComparer.Instance));
                }
                return property;
            }

            // An object of a class type (not a string or collection) whose picked members are all null or
            // empty objects themselves. An object met again on the way down (a back link) counts as not empty.
            private bool IsEmptyObject(object value, HashSet<object> path)
            {
                if (value == null || !path.Add(value))
                    return false;
                try
                {
                    var type = value.GetType();
                    if (type.IsValueType || type == typeof(string) || value is System.Collections.IEnumerable)
                        return false;
                    if (!(ResolveContract(type) is JsonObjectContract contract))
                        return false;
                    foreach (var p in contract.Properties)
                    {
                        if (p.Ignored || !p.Readable || p.ValueProvider == null)
                            continue;
                        var v = p.ValueProvider.GetValue(value);
                        if (v != null && !IsEmptyObject(v, path))
                            return false;
                    }
                    return true;
                }
                finally
                {
                    path.Remove(value);
                }
            }
        }
    }
}

namespace GroBuf.DataMembersExtracters
{
    /// <summary>Picks the members of a type that the serializer writes and reads.</summary>
    public interface IDataMembersExtractor
    {
        IEnumerable<MemberInfo> GetMembers(Type type);
    }

    /// <summary>
    /// Picks the public instance properties that have both a public getter and a public setter and no index
    /// parameters; fields are never picked.
    /// </summary>
    public class PropertiesExtractor : IDataMembersExtractor
    {
        public IEnumerable<MemberInfo> GetMembers(Type type)
        {
            var seen = new HashSet<string>();
            // Most derived first, so a property hidden with "new" is taken from the derived class once.
            for (var t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (var p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    if (p.GetIndexParameters().Length != 0)
                        continue;
                    if (p.GetGetMethod(false) == null || p.GetSetMethod(false) == null)
                        continue;
                    if (seen.Add(p.Name))
                        yield return p;
                }
            }
        }
    }
}

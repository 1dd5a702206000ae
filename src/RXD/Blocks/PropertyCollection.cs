/*
 * Keeps a block's named, typed properties in a dictionary whose lookups lower-case the name, and
 * converts them to and from one flat byte buffer. Properties are declared through AddProperty,
 * which ignores names already present, and a property may point at another property that holds its
 * element count. ToBytes joins each property's bytes in the collection's enumeration order. Parse
 * walks that same order and reads the fields back, so a count property must come before the array
 * that depends on it.
 */
using FennoRel.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.IO;
using System.Net;

namespace RXD.Blocks
{
    internal class PropertyCollection : Dictionary<string, PropertyData>
    {
        #region CTOR
        public PropertyCollection()
        {

        }
        #endregion

        #region Indexers
        /// <summary>
        /// Unknown names read as null, and writes to unknown names are dropped, so a misspelt name
        /// fails silently instead of throwing.
        /// </summary>
        internal dynamic this[string index]
        {
            get => this.GetProperty(index.ToLowerFastASCII());
            set => this.SetProperty(index.ToLowerFastASCII(), value);
        }
        #endregion

        #region Helpers
        /// <summary>
        /// These hide the base members so every lookup through this type lower-cases the key; calls
        /// made through a plain Dictionary reference skip the lower-casing.
        /// </summary>
        internal new bool ContainsKey(string key) => base.ContainsKey(key.ToLowerFastASCII());
        internal new bool TryGetValue(string key, out PropertyData data) => base.TryGetValue(key.ToLowerFastASCII(), out data);
        #endregion

        #region Property Functions
        internal PropertyData Property(string propName)
        {
            PropertyData prop;
            if (TryGetValue(propName, out prop))
                return prop;
            return null;
        }
        internal PropertyData Property(Enum propEnum)
        {
            PropertyData prop;
            if (TryGetValue(propEnum.ToString(), out prop))
                return prop;
            return null;
        }
        internal dynamic GetProperty(string propName)
        {
            PropertyData prop;
            if (TryGetValue(propName, out prop))
                return prop.Value;
            return null;
        }
        internal void SetProperty(string propName, dynamic propValue)
        {
            PropertyData prop;
            if (TryGetValue(propName, out prop))
                prop.Value = propValue;
        }
        /// <summary>
        /// Keys the entry by prop.id; Dictionary.Add throws ArgumentException if that id is already
        /// present, which is why each AddProperty overload checks first.
        /// </summary>
        internal void Add(PropertyData prop) => this.Add(prop.id, prop);
        internal void AddProperty(string propName, Type propType, dynamic DefaultValue = null)
        {
            // A repeated declaration is ignored, so the first type and default for a name are
            // kept.
            if (ContainsKey(propName) == false)
                this.Add(new PropertyData(propName, propType, DefaultValue: DefaultValue));
        }
        internal void AddProperty(Enum propEnum, Type propType, dynamic DefaultValue = null) => this.AddProperty(propEnum.ToString(), propType, DefaultValue: DefaultValue);
        internal void AddProperty(string propName, Type propType, ushort propSubElementCount, dynamic DefaultValue = null)
        {
            if (ContainsKey(propName) == false)
                this.Add(new PropertyData(propName, propType, propSubElementCount, DefaultValue: DefaultValue));
        }
        internal void AddProperty(Enum propEnum, Type propType, ushort propSubElementCount, dynamic DefaultValue = null) => this.AddProperty(propEnum.ToString(), propType, propSubElementCount, DefaultValue);
        internal void AddProperty(string propName, Type propType, PropertyData propSubElementCountLink, dynamic DefaultValue = null)
        {
            if (ContainsKey(propName) == false)
                this.Add(new PropertyData(propName, propType, propSubElementCountLink, DefaultValue: DefaultValue));
        }
        internal void AddProperty(Enum propEnum, Type propType, PropertyData propSubElementCountLink, dynamic DefaultValue = null) => this.AddProperty(propEnum.ToString(), propType, propSubElementCountLink, DefaultValue);
        internal void AddProperty(string propName, Type propType, string propSubElementCountLinkPropertyName, dynamic DefaultValue = null)
        {
            // The link is resolved by name at this moment; if the count property has not been
            // added yet, Property returns null and the new property receives that null, so count
            // properties must be declared first.
            if (ContainsKey(propName) == false)
                this.Add(new PropertyData(propName, propType, this.Property(propSubElementCountLinkPropertyName), DefaultValue: DefaultValue));
        }
        internal void AddProperty(Enum propEnum, Type propType, Enum propSubElementCountLinkPropertyEnum, dynamic DefaultValue = null) => this.AddProperty(propEnum.ToString(), propType, propSubElementCountLinkPropertyEnum.ToString(), DefaultValue);
        internal bool isHelperProperty(string propName)
        {
            PropertyData prop;
            // True only when the named property exists and some string-typed property uses it as
            // its SubElementCount link.
            if (TryGetValue(propName, out prop)) // property exist
                return this.Any(p => p.Value.PropType == typeof(string) && p.Value.SubElementCount == prop);
            return false;
        }
        internal bool isHelperProperty(Enum propEnum) => isHelperProperty(propEnum.ToString());
        #endregion

        #region Enumeration
        internal byte[] ToBytes()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter bw = new BinaryWriter(ms))
                {
                    // No lengths or separators are written, so a reader must already know each
                    // property's size; a null or empty result adds nothing.
                    foreach (var item in this)
                    {
                        var subItem = item.Value.ToBytes();
                        if (subItem != null && subItem.Length > 0)
                            bw.Write(subItem);
                    }
                }
                return ms.ToArray();
            }
        }
        internal void Parse(byte[] buffer)
        {
            using (MemoryStream ms = new MemoryStream(buffer))
            {
                using (BinaryReader br = new BinaryReader(ms))
                {
                    // Only the PropertyData values change inside this loop, not the dictionary
                    // itself, so setting values here does not invalidate the enumeration.
                    foreach (var item in this)
                    {
                        // Enums are read as their underlying integer type; in the scalar branch
                        // below, the stored value stays that integer.
                        var propertyType = item.Value.PropType.IsEnum == true ? Enum.GetUnderlyingType(item.Value.PropType) : item.Value.PropType;
                        if (propertyType == typeof(string))
                        {
                            // Reads Size characters, not bytes, using the reader's default UTF-8
                            // decoding.
                            SetProperty(item.Key, new string(br.ReadChars(item.Value.Size)));
                        }
                        else if (propertyType.IsArray == true)
                        {
                            var arrayObjectType = item.Value.PropType.GetElementType();
                            // The count is the linked property's current value, which holds data
                            // from this buffer only if that property came earlier in this loop.
                            ushort arrayObjectCount = item.Value.SubElementCount.Value;
                            var arrayObjectSize = item.Value.SubElementSize;
                            var arrayObject = Array.CreateInstance(arrayObjectType, arrayObjectCount);
                            var arrayData = br.ReadBytes(item.Value.Size);
                            // Example: 4 elements of 2 bytes need at least 8 bytes. The long cast
                            // keeps the product from overflowing int, and all Size bytes are
                            // consumed even when fewer are needed.
                            if (arrayData.Length < (long)arrayObjectCount * arrayObjectSize)
                                throw new EndOfStreamException();
                            // Pinning keeps the byte array from moving while raw pointers into it
                            // are marshalled.
                            var datahandle = GCHandle.Alloc(arrayData, GCHandleType.Pinned);
                            var arrayObjectPointer = datahandle.AddrOfPinnedObject();
                            for (int i = 0; i < arrayObjectCount; i++)
                            {
                                if (arrayObjectType.IsEnum == true)
                                {
                                    // Marshals the underlying integer, then Enum.ToObject wraps it
                                    // in the element's enum type.
                                    arrayObject.SetValue(Enum.ToObject(arrayObjectType, Marshal.PtrToStructure(arrayObjectPointer, Enum.GetUnderlyingType(arrayObjectType))), i);
                                }
                                else
                                {
                                    arrayObject.SetValue(Marshal.PtrToStructure(arrayObjectPointer, arrayObjectType), i);
                                }
                                // Steps by SubElementSize rather than by the marshalled type's own
                                // size.
                                arrayObjectPointer += arrayObjectSize;
                            }
                            datahandle.Free();
                            SetProperty(item.Key, arrayObject);
                        }
                        else if (propertyType == typeof(IPAddress))
                        {
                            SetProperty(item.Key, new IPAddress(br.ReadUInt32()));
                        }
                        else
                        {
                            // Other value types are copied from Size bytes using the host's memory
                            // layout and byte order.
                            var valueData = br.ReadBytes(item.Value.Size);
                            if (valueData.Length < item.Value.Size)
                                throw new EndOfStreamException();
                            var datahandle = GCHandle.Alloc(valueData, GCHandleType.Pinned);
                            SetProperty(item.Key, Marshal.PtrToStructure(datahandle.AddrOfPinnedObject(), propertyType));
                            datahandle.Free();
                        }
                    }
                }
            }
        }

        #endregion
    }
}

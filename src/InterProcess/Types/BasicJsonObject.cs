using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace InterProcess.Types
{
    /// <summary>
    /// Owns a JsonObject cloned from its source, in the manner of BasicJsonArray. Item reads return
    /// copies and a missing or mistyped item reads as the given default; setters store a copy of the
    /// value, so one value may be written in several places.
    /// </summary>
    public class BasicJsonObject
    {
        private JsonObject m_Object;

        /* JSON object default constructor */
        public BasicJsonObject()
        {
            m_Object = new JsonObject();
        }

        /* JSON object copy constructor */
        public BasicJsonObject(BasicJsonObject o) : this(o.@get())
        {
        }

        /* JSON object constructor from raw JSON document */
        public BasicJsonObject(JsonObject o)
        {
            m_Object = o.DeepClone().AsObject();
        }

        ~BasicJsonObject()
        {
        }

        /* Keys in the order the object keeps them (insertion order) */
        public List<string> allItemKeys()
        {
            List<string> keys = new List<string>();
            foreach (var item in m_Object)
            {
                keys.Add(item.Key);
            }
            return keys;
        }

        /// <summary>
        /// True for any item under the key, JSON null included.
        /// </summary>
        public bool isItem(string key)
        {
            return m_Object.ContainsKey(key);
        }

        public BasicJsonValue getItem(string key)
        {
            JsonNode node;
            if (m_Object.TryGetPropertyValue(key, out node))
            {
                return new BasicJsonValue(node);
            }
            // A C# null means there is no such key; a JSON null item comes back as a wrapper
            // whose isNull is true.
            return null;
        }

        public void setItem(string key, BasicJsonValue value)
        {
            // Adds or replaces the key. The node is cloned because a node can have only one parent.
            m_Object[key] = value.@get()?.DeepClone();
        }

        /// <summary>
        /// Does nothing when the key is absent.
        /// </summary>
        public void removeItem(string key)
        {
            m_Object.Remove(key);
        }

        // Like getItem, but a JSON null item also counts as absent, since BasicJsonValue's type
        // tests throw on it.
        private BasicJsonValue getNonNullItem(string key)
        {
            BasicJsonValue o = getItem(key);
            return o != null && !o.isNull() ? o : null;
        }

        public bool isItemValue(string key)
        {
            return getItem(key) != null;
        }

        public BasicJsonValue getItemValue(string key)
        {
            return getItem(key);
        }

        public void setItemValue(string key, BasicJsonValue o)
        {
            setItem(key, o);
        }

        public bool isItemObject(string key)
        {
            BasicJsonValue o = getNonNullItem(key);
            return o != null && o.isObject();
        }

        public BasicJsonObject getItemObject(string key)
        {
            if (isItemObject(key))
            {
                return getItem(key).getObject();
            }
            // A missing, null or mistyped item gives an empty object.
            return new BasicJsonObject();
        }

        public void setItemObject(string key, BasicJsonObject o)
        {
            setItem(key, new BasicJsonValue(o));
        }

        public bool isItemArray(string key)
        {
            BasicJsonValue o = getNonNullItem(key);
            return o != null && o.isArray();
        }

        public BasicJsonArray getItemArray(string key)
        {
            if (isItemArray(key))
            {
                return getItem(key).getArray();
            }
            // Same rule as getItemObject: anything but an array gives an empty one.
            return new BasicJsonArray();
        }

        public void setItemArray(string key, BasicJsonArray arr)
        {
            setItem(key, new BasicJsonValue(arr));
        }

        public bool isItemString(string key)
        {
            BasicJsonValue o = getNonNullItem(key);
            return o != null && o.isString();
        }

        public string getItemString(string key, string defaultValue = "")
        {
            BasicJsonValue o = getNonNullItem(key);
            if (o != null)
            {
                return o.getString(defaultValue);
            }
            return defaultValue;
        }

        public void setItemString(string key, string value)
        {
            BasicJsonValue o = new BasicJsonValue();
            o.setString(value);
            setItem(key, o);
        }

        public double getItemDouble(string key, double defaultValue = 0)
        {
            BasicJsonValue o = getNonNullItem(key);
            if (o != null)
            {
                return o.getDouble(defaultValue);
            }
            return defaultValue;
        }

        public void setItemDouble(string key, double value)
        {
            BasicJsonValue o = new BasicJsonValue();
            o.setDouble(value);
            setItem(key, o);
        }

        public bool getItemBool(string key, bool defaultValue = false)
        {
            BasicJsonValue o = getNonNullItem(key);
            if (o != null)
            {
                return o.getBool(defaultValue);
            }
            return defaultValue;
        }

        public void setItemBool(string key, bool value)
        {
            BasicJsonValue o = new BasicJsonValue();
            o.setBool(value);
            setItem(key, o);
        }

        public bool isItemInt32(string key)
        {
            BasicJsonValue o = getNonNullItem(key);
            return o != null && o.isInt32();
        }

        public int getItemInt32(string key, int defaultValue = 0)
        {
            BasicJsonValue o = getNonNullItem(key);
            if (o != null)
            {
                return o.getInt32(defaultValue);
            }
            return defaultValue;
        }

        public void setItemInt32(string key, int value)
        {
            BasicJsonValue o = new BasicJsonValue();
            o.setInt32(value);
            setItem(key, o);
        }

        public ushort getItemUInt16(string key, ushort defaultValue = 0)
        {
            BasicJsonValue o = getNonNullItem(key);
            if (o != null)
            {
                return o.getUInt16(defaultValue);
            }
            return defaultValue;
        }

        public void setItemUInt16(string key, ushort value)
        {
            BasicJsonValue o = new BasicJsonValue();
            o.setUInt16(value);
            setItem(key, o);
        }

        public bool isItemUInt32(string key)
        {
            BasicJsonValue o = getNonNullItem(key);
            return o != null && o.isUInt32();
        }

        public uint getItemUInt32(string key, uint defaultValue = 0)
        {
            BasicJsonValue o = getNonNullItem(key);
            if (o != null)
            {
                return o.getUInt32(defaultValue);
            }
            return defaultValue;
        }

        public void setItemUInt32(string key, uint value)
        {
            BasicJsonValue o = new BasicJsonValue();
            o.setUInt32(value);
            setItem(key, o);
        }

        public bool isItemInt64(string key)
        {
            BasicJsonValue o = getNonNullItem(key);
            return o != null && o.isInt64();
        }

        public long getItemInt64(string key, long defaultValue = 0)
        {
            BasicJsonValue o = getNonNullItem(key);
            if (o != null)
            {
                return o.getInt64(defaultValue);
            }
            return defaultValue;
        }

        public void setItemInt64(string key, long value)
        {
            BasicJsonValue o = new BasicJsonValue();
            o.setInt64(value);
            setItem(key, o);
        }

        public bool isItemUInt64(string key)
        {
            BasicJsonValue o = getNonNullItem(key);
            return o != null && o.isUInt64();
        }

        public ulong getItemUInt64(string key, ulong defaultValue = 0)
        {
            BasicJsonValue o = getNonNullItem(key);
            if (o != null)
            {
                return o.getUInt64(defaultValue);
            }
            return defaultValue;
        }

        public void setItemUInt64(string key, ulong value)
        {
            BasicJsonValue o = new BasicJsonValue();
            o.setUInt64(value);
            setItem(key, o);
        }

        /// <summary>
        /// Returns the live object, not a copy.
        /// </summary>
        public JsonObject get()
        {
            return m_Object;
        }
    }
}

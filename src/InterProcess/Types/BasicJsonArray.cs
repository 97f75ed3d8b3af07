/*
 * Wraps a System.Text.Json JsonArray and offers typed get and set operations by index. Every read
 * goes through getItem, which rejects indexes outside 0..Count-1 and returns a BasicJsonValue
 * holding a deep copy of the element. The typed getters convert that copy and fall back to a
 * default when the index or the element kind does not fit. Every typed setter builds a fresh
 * BasicJsonValue and passes it to setItem, which only replaces existing slots. Constructors clone
 * their input, but get returns the live internal array.
 */
using System;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace InterProcess.Types
{
    public class BasicJsonArray
    {
        /// <summary>
        /// Owned array, filled with a deep clone by the constructors, so later changes the caller
        /// makes to the source array do not show up here.
        /// </summary>
        private JsonArray m_Array;

        /* JSON array default constructor */
        public BasicJsonArray()
        {
            m_Array = new JsonArray();
        }

        /* JSON array constructor from object */
        public BasicJsonArray(BasicJsonValue o) : this(o.get())
        {
        }
        public BasicJsonArray(JsonValue o) : this(o.AsArray())
        {
        }
        /// <summary>
        /// The BasicJsonValue constructor also ends up here, because its get returns a JsonNode.
        /// AsArray throws InvalidOperationException unless the node is a JsonArray, and a null node
        /// throws NullReferenceException before that.
        /// </summary>
        public BasicJsonArray(JsonNode o) : this(o.AsArray())
        {
        }
        /* JSON array constructor from raw JSON document */
        public BasicJsonArray(JsonArray o)
        {
            // DeepClone gives a detached copy, so this array can be changed and its items moved
            // without touching the source.
            m_Array = o.DeepClone().AsArray();
        }

        ~BasicJsonArray()
        {
        }

        /* Get total number of items in the array */
        public int size()
        {
            return m_Array.Count;
        }
        public bool isItem(int index)
        {
            // Valid indexes run from 0 to Count-1. With 3 items, 0 to 2 pass while 3 and -1 fail,
            // and for an empty array every index fails.
            return index < m_Array.Count && index >= 0;
        }
        /// <summary>
        /// Returns null only for an out-of-range index. A JSON null element still yields a non-null
        /// wrapper whose isNull is true. The wrapper holds a deep clone, so edits to it do not
        /// reach this array until they are passed back through setItem.
        /// </summary>
        public BasicJsonValue getItem(int index)
        {
            if (isItem(index))
            {
                return new BasicJsonValue(m_Array[index]);
            }
            return null;
        }

        /// <summary>
        /// An out-of-range index is ignored silently, so setters never grow the array; use
        /// appendItem or insertItem to add slots. The node from value.get() is attached as is, so
        /// the array and that wrapper share one node. A wrapper holding null stores a JSON null.
        /// </summary>
        public void setItem(int index, BasicJsonValue value)
        {
            if (isItem(index))
            {
                m_Array[index] = value.get();
            }
        }
        /* Append an item to the end of the array */
        public void appendItem(BasicJsonValue value)
        {
            m_Array.Add(value.get());
        }

        /* Prepend an item to the start of the array */
        public void prependItem(BasicJsonValue value)
        {
            m_Array.Insert(0, value.get());
        }

        public void insertItem(int index, BasicJsonValue value)
        {
            // Unlike setItem, there is no bounds check here. Insert accepts indexes 0 through
            // Count and throws ArgumentOutOfRangeException for anything else.
            m_Array.Insert(index, value.get());
        }

        public void removeItem(int index)
        {
            // Throws ArgumentOutOfRangeException for an index outside 0..Count-1; the items after
            // the removed one shift down by one.
            m_Array.RemoveAt(index);
        }
        public bool isItemValue(int index)
        {
            // getItem wraps even a JSON null element, so this is true for every in-range index,
            // whatever the element's kind.
            if (getItem(index) != null)
            {
                return true;
            }
            return false;
        }

        public BasicJsonValue getItemValue(int index)
        {
            return getItem(index);
        }
        public void setItemValue(int index, BasicJsonValue o)
        {
            setItem(index, o);
        }
        public bool isItemObject(int index)
        {
            BasicJsonValue o = getItem(index);
            return o != null && o.isObject();
        }
        public BasicJsonObject getItemObject(int index)
        {
            // Only an out-of-range index falls back to an empty object. An in-range element of
            // another kind reaches getObject, which calls AsObject on it, so check isItemObject
            // first.
            BasicJsonValue o = getItem(index);
            if (o != null)
            {
                return o.getObject();
            }
            return new BasicJsonObject();
        }
        public void setItemObject(int index, BasicJsonObject o)
        {
            setItem(index, new BasicJsonValue(o));
        }
        public bool isItemArray(int index)
        {
            BasicJsonValue o = getItem(index);
            return o!=null && o.isArray();
        }
        public BasicJsonArray getItemArray(int index)
        {
            // getArray builds a BasicJsonArray, which clones again, so the result is independent
            // of this array. As with objects, only a missing index gives the empty array, so check
            // isItemArray first.
            BasicJsonValue o = getItem(index);
            if (o != null)
            {
                return o.getArray();
            }
            return new BasicJsonArray();
        }
        public void setItemArray(int index, BasicJsonArray arr)
        {
            setItem(index, new BasicJsonValue(arr));
        }
        public bool isItemString(int index)
        {
            BasicJsonValue o = getItem(index);
            return o != null && o.isString();
        }

        public string getItemString(int index, string defaultValue = "")
        {
            // A missing index and a non-string element both give defaultValue; numbers are not
            // turned into text.
            BasicJsonValue o = getItem(index);
            if (o != null)
            {
                return o.getString(defaultValue);
            }
            return defaultValue;
        }

        public void setItemString(int index, string value)
        {
            BasicJsonValue o = new BasicJsonValue();
            o.setString(value);
            setItem(index, o);
        }
        public bool isItemDouble(int index)
        {
            // True for any JSON number, whole or fractional.
            BasicJsonValue o = getItem(index);
            return o != null && o.isDouble();
        }

        public double getItemDouble(int index, double defaultValue = 0)
        {
            BasicJsonValue o = getItem(index);
            if (o != null)
            {
                return o.getDouble(defaultValue);
            }
            return defaultValue;
        }

        public void setItemDouble(int index, double value)
        {
            BasicJsonValue o = new BasicJsonValue();
            o.setDouble(value);
            setItem(index, o);
        }

        public bool isItemBool(int index)
        {
            BasicJsonValue o = getItem(index);
            return o != null && o.isBool();
        }

        public bool getItemBool(int index, bool defaultValue = false)
        {
            BasicJsonValue o = getItem(index);
            if (o != null)
            {
                return o.getBool(defaultValue);
            }
            return defaultValue;
        }

        public void setItemBool(int index, bool value)
        {
            BasicJsonValue o = new BasicJsonValue();
            o.setBool(value);
            setItem(index, o);
        }

        public bool isItemNull(int index)
        {
            BasicJsonValue o = getItem(index);
            return o != null && o.isNull();
        }

        public bool getItemNull(int index)
        {
            // Mirrors isItemNull: true only for an in-range element that is JSON null, and false
            // for a missing index.
            BasicJsonValue o = getItem(index);
            return o != null && o.getNull();
        }

        public void setItemNull(int index)
        {
            // Stores a null node, which the array keeps as a JSON null element; the slot is not
            // removed.
            BasicJsonValue o = new BasicJsonValue();
            o.setNull();
            setItem(index, o);
        }

        /* Int16/UInt16 values */
        public bool isItemInt16(int index)
        {
            BasicJsonValue o = getItem(index);
            // Only checks that the element is a number; whether it fits a short is decided when it
            // is read.
            return o != null && o.isInt16();
        }

        public short getItemInt16(int index, short defaultValue = 0)
        {
            // Range and truncation are handled by getInt16. A stored 12.9 reads as 12, while 40000
            // is above short.MaxValue and reads as defaultValue.
            BasicJsonValue o = getItem(index);
            if (o != null)
            {
                return o.getInt16(defaultValue);
            }
            return defaultValue;
        }

        public void setItemInt16(int index, short value)
        {
            BasicJsonValue o = new BasicJsonValue();
            o.setInt16(value);
            setItem(index, o);
        }

        public bool isItemUInt16(int index)
        {
            BasicJsonValue o = getItem(index);
            return o != null && o.isUInt16();
        }

        public ushort getItemUInt16(int index, ushort defaultValue = 0)
        {
            BasicJsonValue o = getItem(index);
            if (o != null)
            {
                return o.getUInt16(defaultValue);
            }
            return defaultValue;
        }

        public void setItemUInt16(int index, ushort value)
        {
            BasicJsonValue o = new BasicJsonValue();
            o.setUInt16(value);
            setItem(index, o);
        }

        /* Int32/UInt32 values */
        public bool isItemInt32(int index)
        {
            BasicJsonValue o = getItem(index);
            return o != null && o.isInt32();
        }

        public int getItemInt32(int index, int defaultValue = 0)
        {
            BasicJsonValue o = getItem(index);
            if (o != null)
            {
                return o.getInt32(defaultValue);
            }
            return defaultValue;
        }

        public void setItemInt32(int index, int value)
        {
            // Every integer setter stores a JSON number built from a double, so the element also
            // passes isItemDouble.
            BasicJsonValue o = new BasicJsonValue();
            o.setInt32(value);
            setItem(index, o);
        }

        public bool isItemUInt32(int index)
        {
            BasicJsonValue o = getItem(index);
            return o != null && o.isUInt32();
        }

        public uint getItemUInt32(int index, uint defaultValue = 0)
        {
            BasicJsonValue o = getItem(index);
            if (o != null)
            {
                return o.getUInt32(defaultValue);
            }
            return defaultValue;
        }

        public void setItemUInt32(int index, uint value)
        {
            BasicJsonValue o = new BasicJsonValue();
            o.setUInt32(value);
            setItem(index, o);
        }

        /* Int52/UInt52 values */
        public bool isItemInt52(int index)
        {
            BasicJsonValue o = getItem(index);
            return o != null && o.isInt52();
        }

        public long getItemInt52(int index, long defaultValue = 0)
        {
            BasicJsonValue o = getItem(index);
            if (o != null)
            {
                return o.getInt52(defaultValue);
            }
            return defaultValue;
        }

        public void setItemInt52(int index, long value)
        {
            BasicJsonValue o = new BasicJsonValue();
            // setInt52 throws ArgumentOutOfRangeException for a value outside the NumHelper
            // bounds, before setItem touches any slot.
            o.setInt52(value);
            setItem(index, o);
        }

        public bool isItemUInt52(int index)
        {
            BasicJsonValue o = getItem(index);
            return o != null && o.isUInt52();
        }

        public ulong getItemUInt52(int index, ulong defaultValue = 0)
        {
            BasicJsonValue o = getItem(index);
            if (o != null)
            {
                return o.getUInt52(defaultValue);
            }
            return defaultValue;
        }

        public void setItemUInt52(int index, ulong value)
        {
            BasicJsonValue o = new BasicJsonValue();
            o.setUInt52(value);
            setItem(index, o);
        }

        /* Int64/UInt64 values */
        public bool isItemInt64(int index)
        {
            BasicJsonValue o = getItem(index);
            return o != null && o.isInt64();
        }

        public long getItemInt64(int index, long defaultValue = 0)
        {
            // A number element outside the Int52 bounds returns defaultValue instead of being
            // truncated. A string element is parsed, and text that does not parse also gives
            // defaultValue.
            BasicJsonValue o = getItem(index);
            if (o != null)
            {
                return o.getInt64(defaultValue);
            }
            return defaultValue;
        }

        public void setItemInt64(int index, long value)
        {
            BasicJsonValue o = new BasicJsonValue();
            // Values within the NumHelper Int52 bounds are stored as numbers and all others as
            // decimal strings, so an element written here may fail isItemDouble.
            o.setInt64(value);
            setItem(index, o);
        }

        public bool isItemUInt64(int index)
        {
            BasicJsonValue o = getItem(index);
            return o != null && o.isUInt64();
        }

        public ulong getItemUInt64(int index, ulong defaultValue = 0)
        {
            BasicJsonValue o = getItem(index);
            if (o != null)
            {
                // Reads the same two forms that setItemUInt64 writes: an in-range number, or a
                // string parsed as ulong.
                return o.getUInt64(defaultValue);
            }
            return defaultValue;
        }

        public void setItemUInt64(int index, ulong value)
        {
            BasicJsonValue o = new BasicJsonValue();
            o.setUInt64(value);
            setItem(index, o);
        }

        public JsonArray get()
        {
            // Returns the live internal array, not a copy, so changes made through it show up in
            // this wrapper.
            return m_Array;
        }
    }
}

/*
 * Holds one JSON node, with null standing for JSON null, and offers kind tests, typed getters that
 * fall back to a caller default, and setters that replace the node. Integers of every width are
 * stored as double-backed JSON numbers. 64-bit values outside the NumHelper Int52 bounds are
 * stored as decimal strings instead, and the Int64 and UInt64 getters accept both forms.
 * Constructors that take System.Text.Json nodes deep-clone them, while setObject and setArray keep
 * the node they are given.
 */
using System;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace InterProcess.Types
{
    public class BasicJsonValue
    {
        /// <summary>
        /// Null means JSON null; isNull treats it the same as a node whose kind is Null.
        /// </summary>
        private JsonNode m_Value;

        /** JSON null object value */
        public BasicJsonValue()
        {
            m_Value = null;
        }

        /** JSON array object value */
        public BasicJsonValue(BasicJsonArray value) : this(value.@get())
        {
        }

        /** JSON object value */
        public BasicJsonValue(BasicJsonObject value) : this(value.@get())
        {
        }

        /** JSON value copy */
        public BasicJsonValue(BasicJsonValue value) : this(value.@get())
        {
        }

        /** JSON value */
        public BasicJsonValue(JsonNode value)
        {
            // The null-conditional turns a null node into a null value, whereas the typed
            // overloads below call DeepClone directly. The copy constructor lands here because its
            // argument's get returns JsonNode.
            m_Value = value?.DeepClone();
        }
        public BasicJsonValue(JsonValue value)
        {
            m_Value = value.DeepClone();
        }
        public BasicJsonValue(JsonObject value)
        {
            m_Value = value.DeepClone();
        }
        public BasicJsonValue(JsonArray value)
        {
            m_Value = value.DeepClone();
        }

        ~BasicJsonValue()
        {
        }

        public bool isObject()
        {
            return m_Value?.GetValueKind() == JsonValueKind.Object;
        }
        public BasicJsonObject getObject()
        {
            // AsObject throws InvalidOperationException when the node is not an object, and a null
            // node throws NullReferenceException, so test isObject first.
            return new BasicJsonObject(m_Value.AsObject());
        }

        public void setObject(BasicJsonObject o)
        {
            // Stores the node returned by o.get() without cloning it here.
            m_Value = o.@get();
        }

        public bool isArray()
        {
            return m_Value?.GetValueKind() == JsonValueKind.Array;
        }

        public BasicJsonArray getArray()
        {
            // Has the same preconditions as getObject. The BasicJsonArray constructor deep-clones,
            // so the returned array is independent of this value.
            return new BasicJsonArray(m_Value.AsArray());
        }

        public void setArray(BasicJsonArray arr)
        {
            // Keeps the array's live node without cloning, so later changes made through arr are
            // visible here too.
            m_Value = arr.@get();
        }

        public bool isString()
        {
            return m_Value?.GetValueKind() == JsonValueKind.String;
        }

        public string getString(string defaultValue = "")
        {  
            if (!isString())
            {
                return defaultValue;
            }
            // Reached only after isString has passed, so the explicit conversion reads a string
            // node.
            return (string)m_Value;
        }

        public void setString(string value)
        {
            m_Value = JsonValue.Create(value);
        }
        public bool isDouble()
        {
            // Any JSON number counts, so every integer kind test below delegates here and none
            // checks the range.
            return m_Value?.GetValueKind() == JsonValueKind.Number;
        }

        public double getDouble(double defaultValue = 0)
        {
            if (!isDouble())
            {
                return defaultValue;
            }
            return (double)m_Value;
        }

        public void setDouble(double value)
        {
            m_Value = JsonValue.Create(value);
        }

        public bool isBool()
        {
            return m_Value?.GetValueKind() == JsonValueKind.True || m_Value?.GetValueKind() == JsonValueKind.False;
        }

        public bool getBool(bool defaultValue = false)
        {
            if (!isBool())
            {
                return defaultValue;
            }
            return (bool)m_Value;
        }

        public void setBool(bool value)
        {
            m_Value = JsonValue.Create(value);
        }

        public bool isNull()
        {
            // True both for a missing node and for a node whose kind is Null.
            return m_Value == null || m_Value.GetValueKind() == JsonValueKind.Null;
        }

        public bool getNull()
        {
            return isNull();
        }

        public void setNull()
        {
            m_Value = null;
        }
        public bool isInt16()
        {
            return isDouble();
        }

        public short getInt16(short defaultValue = 0)
        {
            // Passing defaultValue to getDouble means a non-number comes back as the default,
            // which always passes the range check and returns unchanged. In range, the cast
            // truncates toward zero, so -3.9 gives -3.
            double d = getDouble(defaultValue);
            if (short.MaxValue >= d && short.MinValue <= d)
                return (short)d;
            return defaultValue;
        }

        public void setInt16(short value)
        {
            setDouble(value);
        }

        public bool isUInt16()
        {
            return isDouble();
        }

        public ushort getUInt16(ushort defaultValue = 0)
        {
            double d = getDouble(defaultValue);
            if (ushort.MaxValue >= d && ushort.MinValue <= d)
                return (ushort)d;
            return defaultValue;
        }

        public void setUInt16(ushort value)
        {
            setDouble(value);
        }

        public bool isInt32()
        {
            return isDouble();
        }

        public int getInt32(int defaultValue = 0)
        {
            double d = getDouble(defaultValue);
            if (int.MaxValue >= d && int.MinValue <= d)
                return (int)d;
            return defaultValue;
        }

        public void setInt32(int value)
        {
            setDouble(value);
        }

        public bool isUInt32()
        {
            return isDouble();
        }

        public uint getUInt32(uint defaultValue = 0)
        {
            double d = getDouble(defaultValue);
            if (uint.MaxValue >= d && uint.MinValue <= d)
                return (uint)d;
            return defaultValue;
        }

        public void setUInt32(uint value)
        {
            setDouble(value);
        }

        public bool isInt52()
        {
            return isDouble();
        }

        public long getInt52(long defaultValue = 0)
        {
            double d = getDouble(defaultValue);
            if (NumHelper.int52Min() <= d && NumHelper.int52Max() >= d)
                return (long)d;
            return defaultValue;
        }

        public void setInt52(long value)
        {
            // Unlike the narrower setters, this one throws ArgumentOutOfRangeException for a value
            // outside the NumHelper bounds instead of storing it.
            if (NumHelper.int52Min() > value || NumHelper.int52Max() < value)
                throw new ArgumentOutOfRangeException("Value is larger than max int supported");
            setDouble(value);
        }

        public bool isUInt52()
        {
            return isDouble();
        }

        public ulong getUInt52(ulong defaultValue = 0)
        {
            double d = getDouble(defaultValue);
            if (NumHelper.uint52Min() <= d && NumHelper.uint52Max() >= d)
                return (ulong)d;
            return defaultValue;
        }

        public void setUInt52(ulong value)
        {
            if (NumHelper.uint52Min() > value || NumHelper.uint52Max() < value)
                throw new ArgumentOutOfRangeException("Value is larger than max int supported");
            setDouble(value);
        }

        public bool isInt64()
        {
            // Any string passes, even text that getInt64 cannot parse.
            return isDouble() || isString();
        }

        public long getInt64(long defaultValue = 0)
        {
            // isInt52 is only the number test. A number outside the bounds falls through to
            // defaultValue without trying the string branch. A string is parsed with
            // long.TryParse, so "12" gives 12, while "12.0" or "abc" gives defaultValue.
            if (isInt52())
            {
                double d = getDouble(defaultValue);
                if (NumHelper.int52Min() <= d && NumHelper.int52Max() >= d)
                    return (long)d;
            }
            else if (isString())
            {
                long d = defaultValue;
                if (long.TryParse((string)m_Value, out d))
                {
                    return d;
                }
            }
            return defaultValue;
        }

        public void setInt64(long value)
        {
            // Values inside the Int52 bounds become numbers; the rest are written as decimal text,
            // which getInt64 parses back.
            if (NumHelper.int52Min() <= value && NumHelper.int52Max() >= value)
            {
                setInt52(value);
                return;
            }
            setString("" + value);
        }

        public bool isUInt64()
        {
            return isDouble() || isString();
        }

        public ulong getUInt64(ulong defaultValue = 0)
        {
            // Same order as getInt64: a number is range-checked against the UInt52 bounds, and
            // only a string is parsed, using ulong.TryParse.
            if (isUInt52())
            {
                double d = getDouble(defaultValue);
                if (NumHelper.uint52Min() <= d && NumHelper.uint52Max() >= d)
                    return (ulong)d;
            }
            else if (isString())
            {
                ulong d = defaultValue;
                if (ulong.TryParse((string)m_Value, out d))
                {
                    return d;
                }
            }
            return defaultValue;
        }

        public void setUInt64(ulong value)
        {
            // Values within the UInt52 bounds become numbers, and larger values become decimal
            // strings.
            if (NumHelper.uint52Min() <= value && NumHelper.uint52Max() >= value)
            {
                setUInt52(value);
                return;
            }
            setString("" + value);
        }

        public JsonNode get()
        {
            // Returns the held node itself, not a clone; BasicJsonArray.setItem attaches it as is.
            return m_Value;
        }
    }
}

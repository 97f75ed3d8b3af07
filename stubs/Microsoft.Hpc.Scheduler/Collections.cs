// Stand-in for the Microsoft HPC Pack scheduler API (collections and filters), written for this
// project: only the members DalbeVio calls. See Scheduler.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Hpc.Scheduler.Properties;

namespace Microsoft.Hpc.Scheduler
{
    public interface IStringCollection : ICollection<string>
    {
    }

    public class StringCollection : List<string>, IStringCollection
    {
        public StringCollection()
        {
        }

        public StringCollection(IEnumerable<string> values) : base(values)
        {
        }
    }

    public interface IIntCollection : ICollection<int>
    {
    }

    public class IntCollection : List<int>, IIntCollection
    {
        public IntCollection()
        {
        }

        public IntCollection(IEnumerable<int> values) : base(values)
        {
        }
    }

    public interface ISchedulerCollection : IEnumerable
    {
        int Count { get; }
    }

    public class SchedulerCollection<T> : List<T>, ISchedulerCollection
    {
        public SchedulerCollection(IEnumerable<T> values) : base(values)
        {
        }
    }

    public interface ISchedulerRowEnumerator : IEnumerable<PropertyRow>
    {
    }

    class SchedulerRowEnumerator : List<PropertyRow>, ISchedulerRowEnumerator
    {
    }

    public interface INameValue
    {
        string Name { get; }
        string Value { get; }
    }

    public class NameValue : INameValue
    {
        public NameValue(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }
        public string Value { get; set; }
    }

    public interface INameValueCollection : IEnumerable<INameValue>
    {
    }

    /// <summary>
    /// Names are unique: setting a name again replaces its value.
    /// </summary>
    public class NameValueCollection : List<NameValue>, INameValueCollection
    {
        IEnumerator<INameValue> IEnumerable<INameValue>.GetEnumerator()
        {
            return ((IEnumerable<NameValue>)this).GetEnumerator();
        }

        internal void set(string name, string value)
        {
            NameValue item = Find(v => v.Name == name);
            if (item != null) {
                item.Value = value;
            } else {
                Add(new NameValue(name, value));
            }
        }
    }

    public interface ISortCollection
    {
    }

    public interface IFilterCollection
    {
        void Add(FilterOperator filterOperator, PropertyId propertyId, object value);
    }

    /// <summary>
    /// Every filter must hold; text is compared ignoring case.
    /// </summary>
    class FilterCollection : IFilterCollection
    {
        private List<(FilterOperator op, PropertyId id, object value)> m_Filters = new List<(FilterOperator op, PropertyId id, object value)>();

        public void Add(FilterOperator filterOperator, PropertyId propertyId, object value)
        {
            m_Filters.Add((filterOperator, propertyId, value));
        }

        internal bool matches(Func<PropertyId, object> getProperty)
        {
            foreach (var filter in m_Filters) {
                string value = getProperty(filter.id) as string ?? "";
                string wanted = filter.value as string ?? "";
                switch (filter.op) {
                    case FilterOperator.Equal:
                        if (!String.Equals(value, wanted, StringComparison.OrdinalIgnoreCase)) return false;
                        break;
                    case FilterOperator.StartsWith:
                        if (!value.StartsWith(wanted, StringComparison.OrdinalIgnoreCase)) return false;
                        break;
                }
            }
            return true;
        }
    }
}

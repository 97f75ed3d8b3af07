using System.Security.AccessControl;

namespace InterProcess.Types {
/*!
* \class SimpleOptional
* \brief Class that holds nullable values
 */
  public class SimpleOptional<T> {
    /*! Sets and gets the optional value */
    public T Value {
      get { return m_Value; }
      // Assigning null clears HasValue. For a non-nullable value type, every assignment, including
      // default such as 0, counts as a value.
      set {
        m_Value = value;
        m_HasValue = value != null;
      }
    }

    /*! True if the value has been assigned to */
    public bool HasValue => m_HasValue;
 
    /*! Return the value or the default value passed in if empty */
    public T value_or(T defaultValue) {
      return m_HasValue ? m_Value : defaultValue;
    }
    
    public SimpleOptional() {
    }
    public SimpleOptional(T v) {
      Value = v;
    }
    /*! Can be used as a bool expression and will return true if a value has been assigned */
    public static implicit operator bool(SimpleOptional<T> o) {
      return o.m_HasValue;
    }
    private T m_Value;
    private bool m_HasValue;
  }
}

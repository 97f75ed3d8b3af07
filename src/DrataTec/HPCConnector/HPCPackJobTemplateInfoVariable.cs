/*
 * Holds settings for job template entries: a base class with an enabled flag that defaults to
 * true, and a generic subclass that adds a default value of any type.
 */
namespace DrataTec.HPCConnector
{
    internal class HPCPackJobTemplateInfoVariable
    {
        private bool m_Enabled = true;
        public HPCPackJobTemplateInfoVariable(bool enabled = true)
        {
            m_Enabled = enabled;
        }
        public bool enabled
        {
            get
            {
                return m_Enabled;
            }
            set
            {
                m_Enabled = value;
            }
        }
    } 
    /// <summary>
    /// The enabled flag lives in the base class; this subclass only adds storage for the default
    /// value, which may be null for reference types.
    /// </summary>
    internal class HPCPackJobTemplateInfoVariableDefault<T> : HPCPackJobTemplateInfoVariable
    {
        private T m_DefaultValue;
        public HPCPackJobTemplateInfoVariableDefault(T defaultValue, bool enabled = true) : base(enabled)
        {
            m_DefaultValue = defaultValue;
        }

        public T defaultValue
        {
            get
            {
                return m_DefaultValue;
            }
            set
            {
                m_DefaultValue = value;
            }
        }
    }
}

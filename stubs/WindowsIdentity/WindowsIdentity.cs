// Stand-in for System.Security.Principal.WindowsIdentity (which throws on Linux), written for this
// project and compiled into DalbeVio, where it takes the place of the framework's class: only the
// members DalbeVio calls. The identity is DOMAIN\user of the current user, from the environment.
using System;
using System.Runtime.InteropServices;

namespace System.Security.Principal
{
    internal class WindowsIdentity
    {
        private string m_Name;

        private WindowsIdentity(string name)
        {
            m_Name = name;
        }

        /// <summary>
        /// The token is a handle to the user's name, which the constructor reads back.
        /// </summary>
        public WindowsIdentity(IntPtr userToken)
        {
            m_Name = (string)GCHandle.FromIntPtr(userToken).Target;
        }

        public static WindowsIdentity GetCurrent()
        {
            return new WindowsIdentity(Environment.UserDomainName + "\\" + Environment.UserName);
        }

        public IntPtr Token
        {
            get { return GCHandle.ToIntPtr(GCHandle.Alloc(m_Name)); }
        }

        public string Name
        {
            get { return m_Name; }
        }
    }
}

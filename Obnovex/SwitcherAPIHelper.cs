/*
 * Creates a switcher iterator of interface type B from an object of type A through reflection. It
 * returns false with a default output when A has no CreateIterator(ref Guid, out IntPtr) method.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Obnovex
{
    public class SwitcherAPIHelper
    {
        public static bool CreateIterator<A, B>(A baseClass, out B output)
        {
            Guid guid = typeof(B).GUID;
            MethodInfo method = typeof(A).GetMethod("CreateIterator", new Type[] { typeof(Guid).MakeByRefType(), typeof(IntPtr).MakeByRefType() });
            if (method == null)
            {
                output = default(B);
                return false;
            }

            // Invoke writes the out pointer back into this array, which is why it is read from
            // index 1 afterwards.
            object[] parameters = new object[] { guid, null };
            method.Invoke(baseClass, parameters);
            output = (B)Marshal.GetObjectForIUnknown((IntPtr)parameters[1]);
            // The wrapper holds its own reference, so the pointer's is released.
            Marshal.Release((IntPtr)parameters[1]);
            return true;
        }
    }
}

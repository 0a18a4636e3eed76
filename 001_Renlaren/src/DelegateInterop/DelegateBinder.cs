using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace DelegateInterop
{
    internal class DelegateBinder
    {
        internal static Module ManifestModule;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResolveDelegates(int typemdt)
        {
            // 0x02000000 is the TypeDef table tag, so typemdt is a row number in that table.
            Type type = ManifestModule.ResolveType(0x2000000 + typemdt);
            FieldInfo[] fields = type.GetFields();
            for (int i = 0; i < fields.Length; i++)
            {
                FieldInfo fieldInfo = fields[i];
                // The field token (table 0x04) plus 0x06000000 gives a token in table 0x0A,
                // MemberRef, with the same row number as the field.
                MethodInfo method = (MethodInfo)ManifestModule.ResolveMethod(fieldInfo.MetadataToken + 100663296);
                // Only static fields are set; each must have the delegate type itself.
                fieldInfo.SetValue(null, Delegate.CreateDelegate(type, method));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static DelegateBinder()
        {
            ManifestModule = typeof(DelegateBinder).Assembly.ManifestModule;
        }

        internal delegate void VoidCallback(object o);
    }
}

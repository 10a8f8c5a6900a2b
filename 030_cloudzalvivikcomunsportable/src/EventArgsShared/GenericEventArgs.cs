/*
 * Untyped event data with seven object slots that start null and are filled through setters after
 * construction. Senders and handlers must agree on which slot holds what and cast each value back
 * to its real type.
 */
using System;
namespace cloud.zalvivik.comuns.portable.EventArgsShared
{
    public class GenericEventArgs : EventArgs
    {
        private object arg1;
        private object arg2;
        private object arg3;
        private object arg4;
        private object arg5;
        private object arg6;
        private object arg7;

        public GenericEventArgs()
        {
        }

        public object Arg1 { get => arg1; set => arg1 = value; }
        public object Arg2 { get => arg2; set => arg2 = value; }
        public object Arg3 { get => arg3; set => arg3 = value; }
        public object Arg4 { get => arg4; set => arg4 = value; }
        public object Arg5 { get => arg5; set => arg5 = value; }
        public object Arg6 { get => arg6; set => arg6 = value; }
        public object Arg7 { get => arg7; set => arg7 = value; }
    }
}

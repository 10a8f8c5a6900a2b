/*
 * Generic event signature that takes a sender and a GenericCancelEventArgs of T.
 */
using System;

namespace Alnolor.Componentes.Wizard
{
    public delegate void GenericCancelEventHandler<T>(Object sender, GenericCancelEventArgs<T> tArgs);
}

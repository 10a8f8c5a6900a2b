/*
 * Generic event signature that takes a sender and a GenericEventArgs of T.
 */
using System;

namespace Alnolor.Componentes.Wizard
{
    public delegate void GenericEventHandler<T>(Object sender, GenericEventArgs<T> tArgs);
}

/*
 * Delegate type that takes a single byte and returns nothing.
 */
namespace Alnolor.Componentes;

public delegate void FuncaoMaquinaEstado(byte valByte);

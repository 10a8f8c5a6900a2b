/*
 * Delegate type that takes a byte array and returns nothing.
 */
namespace Alnolor.Componentes;

public delegate void FuncaoMaquinaEstadoArrayBites(byte[] valByte);

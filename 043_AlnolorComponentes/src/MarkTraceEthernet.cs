/*
 * Declares MarkTraceEthernet as a Symbol subclass with no members of its own.
 */
namespace Alnolor.Componentes;

public class MarkTraceEthernet : Symbol
{
}

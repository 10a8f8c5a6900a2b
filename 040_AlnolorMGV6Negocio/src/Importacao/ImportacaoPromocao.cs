using System.Runtime.CompilerServices;
namespace Alnolor.MGV6.Negocio.Importacao
{
}

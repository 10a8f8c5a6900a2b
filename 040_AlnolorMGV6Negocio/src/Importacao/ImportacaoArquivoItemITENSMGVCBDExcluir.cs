namespace Alnolor.MGV6.Negocio.Importacao
{
}

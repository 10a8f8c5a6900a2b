namespace Alnolor.MGV7.Negocio.Importacao
{
}

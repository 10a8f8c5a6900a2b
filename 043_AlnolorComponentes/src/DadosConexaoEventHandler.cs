/*
 * Delegate type for handlers taking a sender and a DadosConexaoEventArgs.
 */
namespace Alnolor.Componentes;

public delegate void DadosConexaoEventHandler(object sender, DadosConexaoEventArgs e);

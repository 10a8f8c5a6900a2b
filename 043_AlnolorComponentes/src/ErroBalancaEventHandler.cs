namespace Alnolor.Componentes;

/// <summary>
/// Handler signature for events carrying ErroBalancaEventArgs.
/// </summary>
public delegate void ErroBalancaEventHandler(object sender, ErroBalancaEventArgs e);

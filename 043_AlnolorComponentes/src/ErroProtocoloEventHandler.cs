namespace Alnolor.Componentes;

/// <summary>
/// Handler signature for events carrying ErroProtocoloEventArgs.
/// </summary>
public delegate void ErroProtocoloEventHandler(object sender, ErroProtocoloEventArgs e);

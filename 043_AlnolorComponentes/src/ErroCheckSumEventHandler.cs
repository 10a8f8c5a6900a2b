namespace Alnolor.Componentes;

/// <summary>
/// Handler signature for events carrying ErroCheckSumEventArgs.
/// </summary>
public delegate void ErroCheckSumEventHandler(object sender, ErroCheckSumEventArgs e);

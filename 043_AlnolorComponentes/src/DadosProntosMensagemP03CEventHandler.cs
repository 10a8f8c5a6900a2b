namespace Alnolor.Componentes;

/// <summary>
/// Handler signature for events carrying DadosProntosMensagemP03CEventArgs.
/// </summary>
public delegate void DadosProntosMensagemP03CEventHandler(object sender, DadosProntosMensagemP03CEventArgs e);

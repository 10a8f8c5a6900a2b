namespace Alnolor.Componentes.Comunicacao
{
  using System;

  public class ArquivoRecebidoEventArgs : EventArgs
  {
    /// <summary>
    /// Event data holding a received file's name and contents.
    /// </summary>
    public ArquivoRecebidoEventArgs(string arquivo, byte[] dados)
    {
      Arquivo = arquivo;
      // The array is stored as given, so the handler and the sender share the same bytes.
      Dados = dados;
    }

    private string _arquivo;
    /// <summary>
    /// Nome do arquivo recebido
    /// </summary>
    public string Arquivo
    {
      get { return _arquivo; }
      set { _arquivo = value; }
    }

    private byte[] _dados;
    /// <summary>
    /// Dados enviados no arquivo
    /// </summary>
    public byte[] Dados
    {
      get { return _dados; }
      set { _dados = value; }
    }
  }
}

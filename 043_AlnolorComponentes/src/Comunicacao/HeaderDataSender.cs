/*
 * Data holder for a header: its two opcodes, IdentificacaoPacote, the totals of packages and
 * bytes, a file name and the raw header bytes. It also records whether data is fragmented and
 * holds any unfragmented bytes. Nothing here fills or checks these fields; RecebidoComsucesso and
 * DadosFragmentados start false.
 */
using System;

namespace Alnolor.Componentes.Comunicacao
{
  public class HeaderDataSender
  {
    public HeaderDataSender()
    {
    }

    EnumOpCode _OpCodeHeader;

    public EnumOpCode OpCodeHeader
    {
      get { return _OpCodeHeader; }
      set { _OpCodeHeader = value; }
    }

    EnumOpCode _OpCodeDados;

    public EnumOpCode OpCodeDados
    {
      get { return _OpCodeDados; }
      set { _OpCodeDados = value; }
    }

    private UInt16 _IdentificacaoPacote;

    public UInt16 IdentificacaoPacote
    {
      get { return _IdentificacaoPacote; }
      set { _IdentificacaoPacote = value; }
    }

    private UInt32 _TotalPacotes;

    public UInt32 TotalPacotes
    {
      get { return _TotalPacotes; }
      set { _TotalPacotes = value; }
    }

    private UInt32 _TotalBytes;

    /// <summary>
    /// Declared as uint, the same type as the UInt32 backing field.
    /// </summary>
    public uint TotalBytes
    {
      get { return _TotalBytes; }
      set { _TotalBytes = value; }
    }

    private string _NomeArquivo;

    public string NomeArquivo
    {
      get { return _NomeArquivo; }
      set { _NomeArquivo = value; }
    }

    private byte[] _BytesHeader;

    public byte[] BytesHeader
    {
      get { return _BytesHeader; }
      set { _BytesHeader = value; }
    }

    private bool _RecebidoComsucesso;

    public bool RecebidoComsucesso
    {
      get { return _RecebidoComsucesso; }
      set { _RecebidoComsucesso = value; }
    }

    private bool _DadosFragmentados;

    public bool DadosFragmentados
    {
      get { return _DadosFragmentados; }
      set { _DadosFragmentados = value; }
    }

    private byte[] _DadosNaoFragmentados;

    public byte[] DadosNaoFragmentados
    {
      get { return _DadosNaoFragmentados; }
      set { _DadosNaoFragmentados = value; }
    }

    /// <summary>
    /// Builds a multi-line summary of six fields joined by Environment.NewLine. BytesHeader, the
    /// two flags and DadosNaoFragmentados are left out, and a null NomeArquivo prints as empty
    /// because string concatenation treats null as empty.
    /// </summary>
    public override string ToString()
    {
      return "Identificacao Pacote: " + this.IdentificacaoPacote.ToString() + Environment.NewLine +
          "OpCodeHeader: " + this.OpCodeHeader.ToString() + Environment.NewLine +
          "OpCodeDados: " + this.OpCodeDados.ToString() + Environment.NewLine +
          "Total de Pacotes: " + this.TotalPacotes.ToString() + Environment.NewLine +
          "Total de Bytes: " + this.TotalBytes.ToString() + Environment.NewLine +
          "Nome do Arquivo: " + this.NomeArquivo;
    }
  }
}

/*
 * Holds one fragment's bytes together with its Fragmento number, a UInt16 IdentificacaoPacote and
 * a UInt16 byte count; the count is stored on its own and is not derived from Dados.Length.
 */
using System;

namespace Alnolor.Componentes.Comunicacao
{
  public class FragmentoPacoteDataSender
  {
    public FragmentoPacoteDataSender()
    {
    }

    private int _Fragmento;

    public int Fragmento
    {
      get { return _Fragmento; }
      set { _Fragmento = value; }
    }

    private byte[] _Dados;

    public byte[] Dados
    {
      get { return _Dados; }
      set { _Dados = value; }
    }

    private UInt16 _IdentificacaoPacote;

    public UInt16 IdentificacaoPacote
    {
      get { return _IdentificacaoPacote; }
      set { _IdentificacaoPacote = value; }
    }

    private UInt16 _QtdeBytesFragmento;

    public UInt16 QtdeBytesFragmento
    {
      get { return _QtdeBytesFragmento; }
      set { _QtdeBytesFragmento = value; }
    }
  }
}

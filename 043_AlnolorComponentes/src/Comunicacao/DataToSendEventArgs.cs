/*
 * Event arguments for bytes to send. InfoDado holds an optional caller-supplied object, and
 * TransmissaoConfirmada starts false and can be set by a handler.
 */
namespace Alnolor.Componentes.Comunicacao {
  using System;

  public class DataToSendEventArgs : EventArgs {
    public DataToSendEventArgs(byte[] dados, object infoDado = null) {
      Dados = dados;
      InfoDado = infoDado;
    }
    private byte[] _dados;
    public byte[] Dados {
      get { return _dados; }
      set { _dados = value; }
    }

    private bool _transmissaoConfirmada;
    public bool TransmissaoConfirmada {
      get { return _transmissaoConfirmada; }
      set { _transmissaoConfirmada = value; }
    }

    private object _infoDado;
    public object InfoDado {
      get { return _infoDado; }
      set { _infoDado = value; }
    }
  }
}

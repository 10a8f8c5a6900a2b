/*
 * Event arguments holding an error message and, separately, an Exception; the parameterless
 * constructor leaves both null.
 */
using System;

namespace Alnolor.Componentes.Comunicacao
{
  public class ErroEventArgs : EventArgs
  {
    public ErroEventArgs()
    {
    }

    public ErroEventArgs(string erro)
    {

      this.Erro = erro;
    }

    string _Erro;
    public string Erro
    {
      get { return _Erro; }
      set { _Erro = value; }
    }

    private Exception _Exception;
    public Exception Exception
    {
      get { return _Exception; }
      set { _Exception = value; }
    }

  }
}

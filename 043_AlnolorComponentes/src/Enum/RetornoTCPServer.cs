/*
 * Outcomes of a TCP server send, implicitly numbered from zero; DefaultValue marks FalhaNoEnvio.
 */
using System;
using System.ComponentModel;

namespace Alnolor.Componentes.Enum
{
  [DefaultValue(RetornoTCPServer.FalhaNoEnvio)]
  public enum RetornoTCPServer
  {
    SucessoNoEnvio, FalhaNoEnvio, ClienteNaoConectado, ClienteNaoEncontrado, ClienteDesconectou
  }
}

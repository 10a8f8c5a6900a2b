/*
 * Describes a queue: its key, name, the count of tickets released automatically, its state, a
 * message with the time it was last changed, optional creation and sync times, and its colour
 * settings.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.Entidade {
  public class EFila : EBase
  {
    #region Construtores

    #endregion

    #region Propriedades

    [DataMember]
    public int Sequencial { get; set; }

    [DataMember]
    public string Nome { get; set; }

    [DataMember]
    public int NumeroTicketsLiberadosAutomaticamente { get; set; }

    /// <summary>
    /// This and the other two dates are nullable, so a queue may lack any of them.
    /// </summary>
    [DataMember]
    public DateTime? Data { get; set; }

    [DataMember]
    public int Estado { get; set; }

    [DataMember]
    public string Mensagem { get; set; }

    [DataMember]
    public DateTime? DataAtualizacaoMensagem { get; set; }

    [DataMember]
    public DateTime? DataSincronizacaoFenleLor { get; set; }

    [DataMember]
    public List<EConfiguracaoCorFila> ListaConfiguracaoCorFila { get; set; }

    #endregion
  }
}

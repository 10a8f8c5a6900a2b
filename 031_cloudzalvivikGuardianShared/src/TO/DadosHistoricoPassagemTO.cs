using System;

namespace cloud.zalvivik.Guardian.Shared.TO
{
    /// <summary>
    /// One weighing record of a passage. Each record carries the control station and peripheral
    /// sequentials that measured it, plus the ticket operation that produced it.
    /// </summary>
    public class DadosHistoricoPassagemTO
    {
        private DateTime data;             // {"Data":"2023-02-03T13:25:12.11"},
        private decimal pesoMinimo;        // {"PesoMinimo":5190},
        private decimal pesoMaximo;        // {"PesoMaximo":27800},
        private decimal pesoMedio;         // {"PesoMedio":11614},
        private int estacaoControleSequencial;// Sequencial da estacao de controle que aferiu este peso
        private int perifericoSequencial;  // Sequencial do periférico (Ex: LaserZalvivik) que aferiu este peso
        private int sequencialOperacaoTicket;

        private string identificacaoAssociada; // Cadastro que foi associado ao Ticket que registrou este peso

        public DadosHistoricoPassagemTO()
        {}
        #region Propriedades

        public DateTime Data { get => data; set => data = value; }
        public decimal PesoMinimo { get => pesoMinimo; set => pesoMinimo = value; }
        public decimal PesoMaximo { get => pesoMaximo; set => pesoMaximo = value; }
        public decimal PesoMedio { get => pesoMedio; set => pesoMedio = value; }
        public int EstacaoControleSequencial { get => estacaoControleSequencial; set => estacaoControleSequencial = value; }
        public int PerifericoSequencial { get => perifericoSequencial; set => perifericoSequencial = value; }
        public int SequencialOperacaoTicket { get => sequencialOperacaoTicket; set => sequencialOperacaoTicket = value; }
        /// <summary>
        /// The JSON name stays "TagAssociada" so payloads written before the rename still
        /// deserialize. Renaming the property is safe, but changing this attribute breaks them.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("TagAssociada")]//Compatibilidade json
        public string IdentificacaoAssociada { get => identificacaoAssociada; set => identificacaoAssociada = value; }

        #endregion
    }
}

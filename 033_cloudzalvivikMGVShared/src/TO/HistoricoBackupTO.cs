/*
 * Builds a backup history entry from plain values plus two JSON log strings. The constructor
 * parses the creation log and the restoration log with Newtonsoft.Json when they are present. It
 * then copies the error text, the store lists and the restoration end date out of them. A missing
 * log gives empty defaults instead of nulls, so readers can iterate the collections of a log-less
 * entry without null checks.
 */
using cloud.zalvivik.comuns.Enums;
using cloud.zalvivik.comuns.TO;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class HistoricoBackupTO
    {
        private int fId;
        private EnumTipoBackup fTipoBackup;
        private DateTime fDataRealizacao;
        private EnumStatusBackupMGV fStatus;
        private string fErroCriacao;
        private List<int> fLojasBckpSucesso;
        private bool fRestaurado;
        private string fErroRestauracao;
        private DateTime? fDataRestauracao;
        private Dictionary<int, bool> fLojasRestauracaoSucesso;

        //Controle de dados processador. Baseado nas informações no campo logs 
        public HistoricoBackupTO(int id, EnumTipoBackup tipoBackup, DateTime dataRealizacao, EnumStatusBackupMGV status, bool restaurado, string logsCriacao, string logsRestauracao)
        {
            LogHistoricoCriacaoBackupMGV DadosCriacaoJson = null;
            LogHistoricoRestauracaoBackupMGV DadosRestauracaoJson = null;

            // Null and empty strings both skip parsing and leave the parsed object null. Malformed
            // JSON is not caught here, so JsonConvert's exception escapes the constructor.
            if (!string.IsNullOrEmpty(logsCriacao))
            {
                DadosCriacaoJson = JsonConvert.DeserializeObject<LogHistoricoCriacaoBackupMGV>(logsCriacao);
            }

            if (!string.IsNullOrEmpty(logsRestauracao))
            {
                DadosRestauracaoJson = JsonConvert.DeserializeObject<LogHistoricoRestauracaoBackupMGV>(logsRestauracao);
            }

            this.Id = id;
            this.TipoBackup = tipoBackup;
            this.DataRealizacao = dataRealizacao;
            this.Status = status;
            // Each field below falls back when its log is absent: an empty string for errors, and
            // an empty list or dictionary for collections. When a log did parse, its value is
            // copied as is, with no such fallback.
            this.ErroCriacao = DadosCriacaoJson != null ? DadosCriacaoJson.Erro : string.Empty;
            this.LojasBckpSucesso = DadosCriacaoJson != null ? DadosCriacaoJson.LojasBckpSucesso : new List<int>();
            this.Restaurado = restaurado;
            this.ErroRestauracao = DadosRestauracaoJson != null ? DadosRestauracaoJson.Erro : string.Empty;
            // The cast gives both branches a nullable type. With no restoration log,
            // DataRestauracao is null even when restaurado is true.
            this.DataRestauracao = DadosRestauracaoJson == null ? (DateTime?)null : DadosRestauracaoJson.DataTerminoRestauracao;
            // Maps integer keys to success flags as read from the restoration log, or an empty
            // dictionary when there is no log.
            this.LojasRestauracaoSucesso = DadosRestauracaoJson != null ? DadosRestauracaoJson.LojasRestauracaoSucesso : new Dictionary<int, bool>();
        }

        public int Id { get => fId; set => fId = value; }
        public EnumTipoBackup TipoBackup { get => fTipoBackup; set => fTipoBackup = value; }
        public DateTime DataRealizacao { get => fDataRealizacao; set => fDataRealizacao = value; }
        public EnumStatusBackupMGV Status { get => fStatus; set => fStatus = value; }
        public string ErroCriacao { get => fErroCriacao; set => fErroCriacao = value; }
        public List<int> LojasBckpSucesso { get => fLojasBckpSucesso; set => fLojasBckpSucesso = value; }
        public bool Restaurado { get => fRestaurado; set => fRestaurado = value; }
        public string ErroRestauracao { get => fErroRestauracao; set => fErroRestauracao = value; }
        public DateTime? DataRestauracao { get => fDataRestauracao; set => fDataRestauracao = value; }
        public Dictionary<int, bool> LojasRestauracaoSucesso { get => fLojasRestauracaoSucesso; set => fLojasRestauracaoSucesso = value; }
    }
}

/*
 * Reports the state of an import to a caller: its id, start and last-update times, status, load
 * configuration, whether replication follows completion, and the entities involved as one string.
 */
using cloud.zalvivik.comuns.Enums;
using cloud.zalvivik.MGV.Shared.Enum;
using System;

namespace cloud.zalvivik.MGV.Shared.Integracao
{
    public class RetornoConsultaImportacao
    {
        public RetornoConsultaImportacao()
        {
        }

        int si;
        public int ImportacaoId
        {
            get { return this.si; }
            set { this.si = value; }
        }
        DateTime sj;
        public DateTime DataInicio
        {
            get { return this.sj; }
            set { this.sj = value; }
        }
        /// <summary>
        /// Nullable, so it reads null until set, whereas DataInicio reads DateTime.MinValue when
        /// unset.
        /// </summary>
        DateTime? sk;
        public DateTime? DataUltimaAtualizacao
        {
            get { return this.sk; }
            set { this.sk = value; }
        }
        EnumStatusImportacao sl;
        public EnumStatusImportacao Status
        {
            get { return this.sl; }
            set { this.sl = value; }
        }
        EnumTipoCargaFinalizaImportacao sm;
        public EnumTipoCargaFinalizaImportacao ConfiguracaoDeCarga
        {
            get { return this.sm; }
            set { this.sm = value; }
        }
        bool sn;
        public bool EfetuaReplicacaoAoCompletarImportacao
        {
            get { return this.sn; }
            set { this.sn = value; }
        }
        /// <summary>
        /// A single string; any separator between entities is chosen by the code that fills it.
        /// </summary>
        string so;
        public string Entidades
        {
            get { return this.so; }
            set { this.so = value; }
        }
    }
}

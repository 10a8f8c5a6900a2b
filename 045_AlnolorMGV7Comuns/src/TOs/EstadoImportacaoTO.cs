/*
 * Holds the progress of an import that runs over several files: the current file and its position
 * among the total, the line count of that file and how many lines are done, the per-file and
 * overall percentages, a log text, an activity description and the start time. Every property here
 * only reads or writes its backing field, so nothing is computed. The percentages are not derived
 * from the counters, and whoever advances the counters must also set PorcentArqConcluido and
 * PorcentTotalConcluido.
 */
using System;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.Componentes.Utils;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class EstadoImportacaoTO: AbstractTO
    {
        /// <summary>
        /// The string fields start empty rather than null, so reading them before any update gives
        /// "".
        /// </summary>
        private string nomeArquivoAtual = string.Empty;
        private int totalArquivos;
        private int indiceArquivoAtual;
        private int totalLinhasArquivo;
        private int linhasConcluidas;
        private int porcentArqConcluido;
        private int porcentTotalConcluido;
        private string log = string.Empty;
        private string descricaoAtividade = string.Empty;
        private DateTime dataInicio;

        public string DescricaoAtividade
        {
            get { return descricaoAtividade; }
            set { descricaoAtividade = value; }
        }

        public int TotalArquivos
        {
            get { return totalArquivos; }
            set { totalArquivos = value; }
        }

        public int IndiceArquivoAtual
        {
            get { return indiceArquivoAtual; }
            set { indiceArquivoAtual = value; }
        }

        public string NomeArquivoAtual
        {
            get { return nomeArquivoAtual; }
            set { nomeArquivoAtual = value; }
        }

        public int TotalLinhasArquivo
        {
            get { return totalLinhasArquivo; }
            set { totalLinhasArquivo = value; }
        }

        public int LinhasConcluidas
        {
            get { return linhasConcluidas; }
            set { linhasConcluidas = value; }
        }

        public int PorcentArqConcluido
        {
            get { return porcentArqConcluido; }
            set { porcentArqConcluido = value; }
        }

        public int PorcentTotalConcluido
        {
            get { return porcentTotalConcluido; }
            set { porcentTotalConcluido = value; }
        }

        public string Log
        {
            get { return log; }
            set { log = value; }
        }

        public DateTime DataInicio
        {
            get { return dataInicio; }
            set { dataInicio = value; }
        }

        /// <summary>
        /// DescricaoTO returns whatever was last assigned to NomeArquivoAtual, so it changes each
        /// time a new current file name is set.
        /// </summary>
        public override string DescricaoTO
        {
            get { return this.NomeArquivoAtual; }
        }
    }
}

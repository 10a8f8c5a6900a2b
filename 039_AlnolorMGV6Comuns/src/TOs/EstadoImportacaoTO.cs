using System;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// Controle das importações.
    /// </summary>
    public class EstadoImportacaoTO : AbstractTO
    {
        #region Atributos

        /// <summary>
        /// Defaults to DateTime.MinValue until the start time is set.
        /// </summary>
        private System.DateTime dataInicio;

        #endregion Atributos

        #region Propriedades
        public String DescricaoAtividade
        {
            get { return descricaoAtividade; }
            set { descricaoAtividade = value; }
        }

        /// <summary>
        /// Total de arquivos a ser exportado
        /// </summary>
        public Int32 TotalArquivos
        {
            get { return this.totalArquivos; }
            set { this.totalArquivos = value; }
        }

        /// <summary>
        /// indice do arquivo a ser exportando
        /// </summary>
        public Int32 IndiceArquivoAtual
        {
            get { return this.indiceArquivoAtual; }
            set { this.indiceArquivoAtual = value; }
        }

        /// <summary>
        /// Nome do arquivo sendo importado.
        /// </summary>
        public String NomeArquivoAtual
        {
            get { return nomeArquivoAtual; }
            set { nomeArquivoAtual = value; }
        }

        /// <summary>
        /// Total de linhas do arquivo a ser importando.
        /// </summary>
        public Int32 TotalLinhasArquivo
        {
            get { return totalLinhasArquivo; }
            set { totalLinhasArquivo = value; }
        }

        /// <summary>
        /// Numero de linhas importadas do arquivo.
        /// </summary>
        public Int32 LinhasConcluidas
        {
            get { return linhasConcluidas; }
            set { linhasConcluidas = value; }
        }

        /// <summary>
        /// percetual atual (do arquivo) para aevoluçao da barra de progresso
        /// </summary>
        public Int32 PorcentArqConcluido
        {
            // Percentages are whole numbers. Nothing computes or clamps them here, so callers must
            // keep them within 0 to 100.
            get { return porcentArqConcluido; }
            set { porcentArqConcluido = value; }
        }

        /// <summary>
        /// percetual atual (total) para aevoluçao da barra de progresso
        /// </summary>
        public Int32 PorcentTotalConcluido
        {
            get { return porcentTotalConcluido; }
            set { porcentTotalConcluido = value; }
        }

        public String Log
        {
            get { return log; }
            set { log = value; }
        }

        /// <summary>
        /// data e hora de tempo de exportação
        /// </summary>
        public DateTime DataInicio
        {
            get { return dataInicio; }
            set { dataInicio = value; }
        }

        /// <summary>
        /// Described by the file currently being processed, which is empty before the first file.
        /// </summary>
        public override string DescricaoTO
        {
            get { return NomeArquivoAtual; }
        }

        #endregion Propriedades
        #region Variáveis

        /// <summary>
        /// total de arquvios a ser exportado
        /// </summary>
        private Int32 totalArquivos = 0;

        /// <summary>
        /// indice do arquivo atual
        /// </summary>
        private Int32 indiceArquivoAtual = 0;

        /// <summary>
        /// nome do arquivo a ser importado
        /// </summary>
        private String nomeArquivoAtual = String.Empty;

        /// <summary>
        /// total de linhas do arquivo atual
        /// </summary>
        private Int32 totalLinhasArquivo = 0;

        /// <summary>
        /// indice total de linhas já processadas do arquivo atual
        /// </summary>
        private Int32 linhasConcluidas = 0;

        /// <summary>
        /// percentual atual do arquivo para evolucao da barra de progresso
        /// </summary>
        private Int32 porcentArqConcluido = 0;

        /// <summary>
        /// percentual atual arquivo para evolucao da barra de presso
        /// </summary>
        private Int32 porcentTotalConcluido = 0;

        /// <summary>
        /// logs da exporcao
        /// </summary>
        private String log = String.Empty;

        private string descricaoAtividade = string.Empty;

        #endregion Variáveis
    }
}

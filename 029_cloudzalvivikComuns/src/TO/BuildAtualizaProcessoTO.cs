/*
 * Progress report for a monitored build. It identifies the build by IdMonitoramento and build
 * number, and describes the current task with its status and details. It also holds the overall
 * build status, error text, counts of finished and total tasks, and an overall percentage. Every
 * member is a plain get/set pair, so no value is derived from another here.
 */
using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.comuns.TO
{
    public class BuildAtualizaProcessoTO
    {
        #region Variaveis Locais

        private int _IdMonitoramento;
        private string _NumeroBuild;
        private string _TarefaAtual;
        /// <summary>
        /// There are two status enums: StatusTarefaAtual covers only the current task, while
        /// StatusBuild covers the whole build.
        /// </summary>
        private EnumBuildStatusTarefa _StatusTarefaAtual;
        private string _Detalhes;
        private EnumBuildStatusGeral _StatusBuild;
        private string _ErroMsg;
        /// <summary>
        /// Stored independently of TarefasConcluidas and TarefasTotais. Nothing here checks that,
        /// say, 3 of 12 tasks matches the percentage, or fixes whether it uses a 0–1 or 0–100
        /// scale.
        /// </summary>
        private double _PercentualGeral;
        private int _TarefasConcluidas;
        private int _TarefasTotais;

        #endregion Variaveis Locais

        #region Construtores

        #endregion Construtores

        #region Propriedades

        public int IdMonitoramento
        {
            get { return _IdMonitoramento; }
            set { _IdMonitoramento = value; }
        }

        public string NumeroBuild
        {
            get { return _NumeroBuild; }
            set { _NumeroBuild = value; }
        }

        public string TarefaAtual
        {
            get { return _TarefaAtual; }
            set { _TarefaAtual = value; }
        }

        public EnumBuildStatusTarefa StatusTarefaAtual
        {
            get { return _StatusTarefaAtual; }
            set { _StatusTarefaAtual = value; }
        }

        public string Detalhes
        {
            get { return _Detalhes; }
            set { _Detalhes = value; }
        }

        public EnumBuildStatusGeral StatusBuild
        {
            get { return _StatusBuild; }
            set { _StatusBuild = value; }
        }

        public string ErroMsg
        {
            get { return _ErroMsg; }
            set { _ErroMsg = value; }
        }

        public double PercentualGeral
        {
            get { return _PercentualGeral; }
            set { _PercentualGeral = value; }
        }

        public int TarefasConcluidas
        {
            get { return _TarefasConcluidas; }
            set { _TarefasConcluidas = value; }
        }

        public int TarefasTotais
        {
            get { return _TarefasTotais; }
            set { _TarefasTotais = value; }
        }
        #endregion Propriedades
    }
}

using System;
using Alnolor.Componentes.Enum;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class CfgBackupTO : AbstractTO
    {
        /// <summary>
        /// Public field defaulting to Normal.
        /// </summary>
        public CompactacaoEnum NivelCompactacao = CompactacaoEnum.Normal;

        public string Pastabackup { get; set; }
        public DateTime HorarioBackup { get; set; }
        public DateTime DataUltimoBkp { get; set; }

        public bool Ativo { get; set; }

        /// <summary>
        /// Ativa ou Desativa a remoção automatica das copias de segurança
        /// </summary>
        public bool ApagarBackups { get; set; }

        /// <summary>
        /// Número de dias o qual será controlado o numero de arquivos com cópias de
        /// segurança para o diretorio de backup.
        /// </summary>
        public int DiasParaApagarBackups { get; set; }

        /// <summary>
        /// Caminho do compurtador responsável por efetuar a cópia de segurança.
        /// </summary>
        public string ComputadorResponsavelBackup { get; set; }

        /// <summary>
        /// Only the time of day appears in the description; the date part of HorarioBackup is left
        /// out.
        /// </summary>
        public override string DescricaoTO
        {
            get { return HorarioBackup.ToString("HH:mm:ss"); }
        }
    }
}

/*
 * Holds backup settings: target folder, daily time, last run, retention in days and the
 * responsible computer. NivelCompactacao is a public field that starts at DEFAULT.
 */
using System;

namespace Alnolor.MGV6.Comuns.TOs
{
    public class CfgBackupTO : AbstractTO
    {
        public Alnolor.Componentes.Enum.CompactacaoEnum NivelCompactacao = Alnolor.Componentes.Enum.CompactacaoEnum.DEFAULT;

        public String Pastabackup { get; set; }

        public DateTime HorarioBackup { get; set; }

        public DateTime DataUltimoBkp { get; set; }

        public Boolean Ativo { get; set; }

        public Boolean ApagarBackups { get; set; }

        public int DiasParaApagarBackups { get; set; }

        public string ComputadorResponsavelBackup { get; set; }

        public override string DescricaoTO
        {
            // Shows only the time of day in 24-hour form, e.g. 14:05:00.
            get { return HorarioBackup.ToString("HH:mm:ss"); }
        }
    }
}

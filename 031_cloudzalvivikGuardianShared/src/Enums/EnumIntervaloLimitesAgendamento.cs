using System;


namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// Enum de intervalos de consulta.
    /// </summary>
    public enum EnumIntervaloLimitesAgendamento
    {
        /// <summary>
        /// No explicit values are given, so Diario is 0, Semanal 1 and Mensal 2. Reordering changes
        /// the stored numbers.
        /// </summary>
        Diario,
        Semanal,
        Mensal
    }
}

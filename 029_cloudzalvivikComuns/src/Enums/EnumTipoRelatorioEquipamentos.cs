namespace cloud.zalvivik.comuns.Enums
{
   /// <summary>
   /// These values equal translation tag numbers, 4811 and 4812, rather than a small ordinal.
   /// </summary>
   public enum EnumTipoRelatorioEquipamentos
    {/// <summary>
     /// Manufatura      
     /// </summary>      
        Manufatura = 4811,
        /// <summary>
        /// Cliente 
        /// </summary>
        Cliente = 4812,

    }
}

namespace cloud.zalvivik.MGV.Shared.Enum
{
    /// <summary>
    /// Each value equals the PCOL message number in its summary, e.g. RegistroProduto05 = 5 for
    /// PCOL05; values 1 and 4 are not used.
    /// </summary>
    public enum EnumTipoRegistroPCOL
    {
        /// <summary>PCOL02 exclusão de Produto (Traduz-se como identificação da mensagem)</summary>
        ExclusaoProduto02 = 2,
        /// <summary>PCOL03 registro de Produto (Traduz-se como identificação da mensagem)</summary>
        RegistroProduto03 = 3,
        /// <summary>PCOL05 registro de Produto (Traduz-se como identificação da mensagem)</summary>
        RegistroProduto05 = 5,
        /// <summary>PCOL06 registro de Produto (Traduz-se como identificação da mensagem)</summary>
        RegistroInstrucoes06 = 6,
        /// <summary>PCOL07 registro de Produto (Traduz-se como identificação da mensagem)</summary>
        RegistroInfNutril07 = 7,
        /// <summary>PCOL08 registro de Produto (Traduz-se como identificação da mensagem)</summary>
        RegistroInfProduto08 = 8
    }
}

namespace cloud.zalvivik.comuns.Enums
{
    using System.ComponentModel;
    using System.Reflection;

    /// <summary>EnumNumeroEstado</summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public enum EnumNumeroEstado
    {
        /// <summary>Em operação</summary>
        [Description("Em operação")]
        EmOperacao = 0,

        /// <summary>Finalizado com Sucesso</summary>
        [Description("Finalizado Com Sucesso")]
        FinalizadoComSucesso = 1,

        /// <summary>Finalizado com restrição</summary>
        [Description("Finalizado com restrição")]
        FinalizadoComRestricao = 2,

        /// <summary>Finalizado com Atenção</summary>
        [Description("Finalizado com atenção")]
        FinalizadoComAtencao = 3,

        /// <summary>Finalizado com erro</summary>
        [Description("Finalizado com erro")]
        FinalizadoComErro = 4
    }
}

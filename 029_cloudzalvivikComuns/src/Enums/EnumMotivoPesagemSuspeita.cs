namespace cloud.zalvivik.comuns.Enums
{
    using System.Reflection;

    /// <summary>EnumMotivoPesagemSuspeita</summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public enum EnumMotivoPesagemSuspeita
    {
        /// <summary>Normal</summary>
        Normal = 0,

        /// <summary>Erro Operacional</summary>
        ErroOperacional = 1,

        /// <summary>Atipico</summary>
        Atipico = 2,

        /// <summary>Descarte</summary>
        Descarte = 3,

        /// <summary>Entrada Material</summary>
        EntradaMaterial = 4,

        /// <summary>Fora Horario</summary>
        ForaHorario = 5
    }
}

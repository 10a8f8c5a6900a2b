using System;

namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Enum para retorno de acao que atualiza etiqueta. Essa enum eh usada fora do projeto MGV7.
    /// </summary>
    public enum AcaoAtualizacaoEtiquetaEnum // NAO MUDAR OS VALORES. Essa enum eh usada fora do projeto MGV7

    {
        /// <summary>
        /// These numbers are read outside this project, so an existing value must never be
        /// renumbered.
        /// </summary>
        EtiquetaPrecisaSerCriada = 0,
        EtiquetaIdenticaJaExistia = 1,
		EtiquetaAtualizada = 2,
        Atualizou,
        Nova,
        N,
        NÃoAtualizou,
    }
}

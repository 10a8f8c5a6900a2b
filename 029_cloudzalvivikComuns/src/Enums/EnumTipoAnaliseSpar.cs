using cloud.zalvivik.comuns.Attributes;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoAnaliseSpar
    {
        [Description("Todos"), TraducaoTituloTag(165)]
        Todos = 0,
        
        [Description("Fuga na Rodovia"), TraducaoTituloTag(325)]
        FugaNaRodovia = 1,
        
        [Description("Fuga na Seletiva"), TraducaoTituloTag(326)]
        FugaNaSeletiva = 2,
        
        [Description("Fuga na Punitiva"), TraducaoTituloTag(327)]
        FugaNaPunitiva = 3,
        
        [Description("Pesagem"), TraducaoTituloTag(166)]
        Pesagem = 4,
        
        [Description("Fuga"), TraducaoTituloTag(168)]
        FugaSpar = 5,
        
        [Description("Altura ou Comprimento"), TraducaoTituloTag(293)]
        AlturaOuComprimento = 6,

        /// <summary>
        /// Declaration order departs from numeric order here: SemExcesso 8 and Repesagem 9 come
        /// before ExcessoDePBT 7. Enum.GetValues sorts by value, so it yields ExcessoDePBT,
        /// SemExcesso, Repesagem.
        /// </summary>
        [Description("Sem Excesso"), TraducaoTituloTag(428)]
        SemExcesso = 8,

        [Description("Repesagem"), TraducaoTituloTag(429)]
        Repesagem = 9,

        [Description("Excesso de PBT"), TraducaoTituloTag(427)]
        ExcessoDePBT = 7,

        [Description("Excesso de Eixo"), TraducaoTituloTag(498)]
        ExcessoDeEixo = 10,

        [Description("Excesso de Eixo e PBT"), TraducaoTituloTag(499)]
        ExcessoDeEixoEPBT = 11,

        /// <summary>
        /// Velocidade shows the text Excesso de Velocidade and uses TraducaoTituloTag number 301.
        /// </summary>
        [Description("Excesso de Velocidade"), TraducaoTituloTag(301)]
        Velocidade = 12
    }
}

using System;
using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.comuns.Attributes
{
    /// <summary>
    /// Campo de unidades de negócio do alerta: tags e textos padrão de rótulo, opção 'todas' e dica.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class UnidadeNegocioAttribute : Attribute
    {
        public UnidadeNegocioAttribute(int tagRotulo, string rotulo, int tagTodas, string todas, int tagDica, string dica)
        {
            TagRotulo = tagRotulo;
            Rotulo = rotulo;
            TagTodas = tagTodas;
            Todas = todas;
            TagDica = tagDica;
            Dica = dica;
        }

        public int TagRotulo { get; }
        public string Rotulo { get; }
        public int TagTodas { get; }
        public string Todas { get; }
        public int TagDica { get; }
        public string Dica { get; }
    }
}

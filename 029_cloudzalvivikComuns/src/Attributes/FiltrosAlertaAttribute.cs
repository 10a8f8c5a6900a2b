using System;
using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.comuns.Attributes
{
    /// <summary>
    /// Filtro do alerta: tags e textos padrão de rótulo, seleção e dica, e o tipo de filtro.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class FiltrosAlertaAttribute : Attribute
    {
        public FiltrosAlertaAttribute(int tagRotulo, string rotulo, int tagSelecao, string selecao, int tagDica, string dica, EnumTipoFiltroAlerta tipo)
        {
            TagRotulo = tagRotulo;
            Rotulo = rotulo;
            TagSelecao = tagSelecao;
            Selecao = selecao;
            TagDica = tagDica;
            Dica = dica;
            Tipo = tipo;
        }

        public int TagRotulo { get; }
        public string Rotulo { get; }
        public int TagSelecao { get; }
        public string Selecao { get; }
        public int TagDica { get; }
        public string Dica { get; }
        public EnumTipoFiltroAlerta Tipo { get; }
    }
}

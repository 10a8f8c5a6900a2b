using System;
using System.Reflection;

namespace Alnolor.Componentes.Eventos
{
    /// <summary>
    /// Deixa quem trata o evento trocar o valor de uma propriedade auditada (Valor) antes de ele ser
    /// gravado na auditoria.
    /// </summary>
    public class TrataValorAuditoriaEvento : EventArgs
    {
        public TrataValorAuditoriaEvento(int tag, PropertyInfo propriedade, object valor)
        {
            Tag = tag;
            Propriedade = propriedade;
            Valor = valor;
        }

        public int Tag { get; private set; }
        public PropertyInfo Propriedade { get; private set; }
        public object Valor { get; set; }
    }
}

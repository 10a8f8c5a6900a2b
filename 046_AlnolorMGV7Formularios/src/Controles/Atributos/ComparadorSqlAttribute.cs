using System;

namespace Alnolor.MGV7.Formularios.Controles.Atributos
{
    /// <summary>
    /// Attaches an SQL comparison text to a field, so the search filter reads how to compare that
    /// field from the field itself.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    /// <summary>
    /// 
    /// A intenção desse custom attribute é centralizar a aplicação da clausula Like nas consultas SQL
    /// quando utilizado o componente de busca com filtros. Tentativa de deixar mais objetivo e fácil
    /// de manutenir algumas regras de Like que precisavam ser tratadas manualmente ou separando as
    /// consultas de acordo com o criterio de busca.
    /// 
    /// </summary>
    public class ComparadorSqlAttribute : Attribute
    {
        string FComparadorSql;
        public string ComparadorSql
        {
            get{return FComparadorSql;}
            set{ FComparadorSql = value; }
        }

        public ComparadorSqlAttribute(string comparadorSql)
        {
            this.FComparadorSql = comparadorSql;
        }        
    }
}

using System;

namespace Alnolor.MGV7.Comuns
{
    /// <summary>
    /// Marca um TO mapeado em tabela: nome completo do TO e banco de dados.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class TransferObjectAttribute : Attribute
    {
        public TransferObjectAttribute(string nome, string banco)
        {
            Nome = nome;
            Banco = banco;
        }

        public string Nome { get; }

        public string Banco { get; }
    }

    /// <summary>
    /// Nome da coluna da tabela que guarda a propriedade.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ColumnNameAttribute : Attribute
    {
        public ColumnNameAttribute(string nome)
        {
            Nome = nome;
        }

        public string Nome { get; }
    }

    /// <summary>
    /// Propriedade que faz parte da chave primária.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class PrimaryKeyAttribute : Attribute
    {
    }

    /// <summary>
    /// Indica se a propriedade é exibida em grade.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class DisplayGridAttribute : Attribute
    {
        public DisplayGridAttribute(bool exibe)
        {
            Exibe = exibe;
        }

        public bool Exibe { get; }
    }
}

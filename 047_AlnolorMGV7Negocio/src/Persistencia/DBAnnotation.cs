using System;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>Table a business class maps to.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DBAnnotationNamespaceAttribute : Attribute
    {
        public string NomeTabela { get; set; }
    }

    /// <summary>Database a business class reads.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DBAnnotationDatabaseAttribute : Attribute
    {
        public talnevan.lmp.comuns.EnumBancoRelatorios BD { get; set; }
    }
}

namespace talnevan.lmp.comuns
{
    public enum EnumBancoRelatorios
    {
        MGV7_MASTER
    }
}

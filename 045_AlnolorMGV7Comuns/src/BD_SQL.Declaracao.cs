using Alnolor.Componentes;


namespace Alnolor.MGV7.Comuns
{
    /// <summary>
    /// Classe BD_SQL que reune as tabelas que serão utilizadas nos programas.
    /// </summary>
    public partial class BD_SQL
    {
        /// <summary>
        /// Classe Tabela que reune as classes de cada tabela. 
        /// </summary>
        public partial class Tabela
        {
        }
    }
}

/*
 * Stores one int per generic input, numbered 0 to 5. Each value is read and written unchanged, and
 * a default instance sets all six to 0.
 */
namespace Alnolor.Componentes.MCA.Configuracoes
{
    /// <summary>
    /// Armazenar as configurações de entradas genéricas back-end
    /// </summary>
    public struct ConfiguracaoEntradasGenericas
    {
        #region Atributos

        /// <summary>
        /// These fields have no access modifier, so they are private and only reachable through the
        /// properties. There is no array or indexer, so reaching input n from code means naming the
        /// matching property.
        /// </summary>
        int funcaoEntrada_0;
        int funcaoEntrada_1;
        int funcaoEntrada_2;
        int funcaoEntrada_3;
        int funcaoEntrada_4;
        int funcaoEntrada_5;

        #endregion

        #region Propriedades
        /// <summary>
        /// Any int is stored as given; the struct attaches no meaning to particular values.
        /// </summary>
        public int FuncaoEntrada_0
        {
            get { return funcaoEntrada_0; }
            set { funcaoEntrada_0 = value; }
        }

        public int FuncaoEntrada_1
        {
            get { return funcaoEntrada_1; }
            set { funcaoEntrada_1 = value; }
        }

        public int FuncaoEntrada_2
        {
            get { return funcaoEntrada_2; }
            set { funcaoEntrada_2 = value; }
        }
        public int FuncaoEntrada_3
        {
            get { return funcaoEntrada_3; }
            set { funcaoEntrada_3 = value; }
        }
        public int FuncaoEntrada_4
        {
            get { return funcaoEntrada_4; }
            set { funcaoEntrada_4 = value; }
        }
        public int FuncaoEntrada_5
        {
            get { return funcaoEntrada_5; }
            set { funcaoEntrada_5 = value; }
        }
        #endregion
    }
}

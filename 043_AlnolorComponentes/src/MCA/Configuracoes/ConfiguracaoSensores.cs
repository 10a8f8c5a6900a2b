using System;
using System.Xml.Serialization;

namespace Alnolor.Componentes.MCA.Configuracoes
{
    /// <summary>
    /// Estrutura de armazenamento das configurações de habilitação dos sensores da controladora MCA.
    /// </summary>
    [Serializable()]
    public struct ConfiguracaoSensores
    {
        private Boolean transversalLadoA;
        private Boolean transversalLadoB;
        private Boolean transversalMeioLadoA;
        private Boolean transversalMeioLadoB;
        /// <summary>
        /// Sendo struct, uma cópia alterada não muda a configuração de onde foi lida; a struct
        /// alterada deve ser atribuída de volta.
        /// </summary>
        private Boolean longitudinal;

        /// <summary>
        /// Habilita/Desabilita a leitura do sensor transversal Lado A.
        /// </summary>
        public Boolean TransversalLadoA
        {
            get { return transversalLadoA; }
            set { transversalLadoA = value; }
        }

        /// <summary>
        /// Habilita/Desabilita a leitura do sensor transversal Lado B.
        /// </summary>
        public Boolean TransversalLadoB
        {
            get { return transversalLadoB; }
            set { transversalLadoB = value; }
        }

        /// <summary>
        /// Habilita/Desabilita a leitura do sensor transversal meio Lado A.
        /// </summary>
        public Boolean TransversalMeioLadoA
        {
            get { return transversalMeioLadoA; }
            set { transversalMeioLadoA = value; }
        }

        /// <summary>
        /// Habilita/Desabilita a leitura do sensor transversal meio Lado B.
        /// </summary>
        public Boolean TransversalMeioLadoB
        {
            get { return transversalMeioLadoB; }
            set { transversalMeioLadoB = value; }
        }

        /// <summary>
        /// Habilita/Desabilita a leitura do sensor longitudinal.
        /// </summary>
        public Boolean Longitudinal
        {
            get { return longitudinal; }
            set { longitudinal = value; }
        }
    }
}

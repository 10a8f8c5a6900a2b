using System;

namespace Alnolor.MGV6.Formularios.Controles.VOs
{
    /// <summary>
    /// Value Object que armazena os atributos da Consulta da Pesquisa avançada.
    /// </summary>
    [Serializable]
    public class ConsultaVO
    {
        private string FApelidoConsulta;
        private string FConsulta;

        /// <summary>
        /// apelido da Consulta.
        /// </summary>
        public string ApelidoConsulta
        {
            get { return FApelidoConsulta; }
            set { FApelidoConsulta = value; }
        }

        /// <summary>
        /// Consulta a ser montada.
        /// </summary>
        public string Consulta
        {
            get { return FConsulta; }
            set { FConsulta = value; }
        }

    }
}

using System.Collections.Generic;

namespace Alnolor.MGV6.Formularios.Controles.VOs
{
    /// <summary>
    /// Value Object que armazena os atributos do XML de pesquisa avançada.
    /// </summary>
    public class PesquisaAvancadaVO
    {
        private string FApelidoConsulta = null;
        private IList<CampoVO> FListaCampos = new List<CampoVO>();
        /// <summary>
        /// Navega assigns entries by key, so a later consulta with a repeated alias replaces the
        /// earlier one.
        /// </summary>
        private IDictionary<string, ConsultaVO> FDicionarioConsultas = new Dictionary<string, ConsultaVO>();

        /// <summary>
        /// Consulta que aparecerão na pesquisa avançada.
        /// </summary>
        public string ApelidoConsulta
        {
            get { return FApelidoConsulta; }
            set { FApelidoConsulta = value; }
        }

        /// <summary>
        /// Campos a serem mostrados na pesquisa avançada.
        /// </summary>
        public IList<CampoVO> ListaCampos
        {
            get { return FListaCampos; }
            set { FListaCampos = value; }
        }

        /// <summary>
        /// Lista de Consultas que serão exibidas na pesquisa avançada/.
        /// </summary>
        public IDictionary<string, ConsultaVO> DicionarioConsultas 
        {
            get { return FDicionarioConsultas; }
            set { FDicionarioConsultas = value; }
        }
    }
}

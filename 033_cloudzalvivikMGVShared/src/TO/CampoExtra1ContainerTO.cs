using System.Collections.Generic;


namespace cloud.zalvivik.MGV.Shared.TO
{
    /// <summary>
    /// Classe de transferência do container que transporta os dados sobre o campo line from default
    /// </summary>
    public class CampoExtra1ContainerTO
    {
        /// <summary>
        /// All three lists stay null until set; a sender that only has changes may leave
        /// ListaCompleta null.
        /// </summary>
        List<CampoExtra1TO> _listaCompleta;
        List<CampoExtra1TO> _listaAlterados;
        List<int> _listaExcluidos;
        /// <summary>
        /// Holds the chosen load mode (full, partial or none) as a plain int, with no check on the
        /// value.
        /// </summary>
        int _opcaoComunicacao;
        /// <summary>
        /// Read by the receiver to cap how many records go to one scale; 0 is the default when
        /// nothing is set.
        /// </summary>
        int _limiteLinhasPorBalanca;

        /// <summary>
        /// Construtor
        /// </summary>
        public CampoExtra1ContainerTO() { }

        /// <summary>
        /// Represetna a lista completa de todos os códigos e descrições de todos os CampoExtra1
        /// </summary>
        public List<CampoExtra1TO> ListaCompleta
        {
            get { return _listaCompleta; }
            set { _listaCompleta = value; }
        }

        /// <summary>
        /// Representa a lista com os dados adicionados/alterados em CampoExtra1
        /// </summary>
        public List<CampoExtra1TO> ListaAlterados
        {
            get { return _listaAlterados; }
            set { _listaAlterados = value; }
        }

        /// <summary>
        /// Representa a lista de registros que foram excluídos de CampoExtra1
        /// </summary>
        public List<int> ListaExcluidos
        {
            get { return _listaExcluidos; }
            set { _listaExcluidos = value; }
        }

        /// <summary>
        /// Opção de comunicação com a balança. Carga total, parcial ou não fazer nada.
        /// </summary>
        public int OpcaoComunicacaoDefinica
        {
            get { return _opcaoComunicacao; }
            set { _opcaoComunicacao = value; }
        }

        /// <summary>
        /// Limite de registro para cada tipo de balança
        /// </summary>
        public int LimiteLinhas
        {
            get { return _limiteLinhasPorBalanca; }
            set { _limiteLinhasPorBalanca = value; }
        }
    }
}

using System.Collections.Generic;


namespace cloud.zalvivik.MGV.Shared.TO
{
    /// <summary>
    /// Classe de transferência do container que transporta os dados sobre o Campo mensagem promocional
    /// </summary>
    public class CampoExtra4ContainerTO
    {
        /// <summary>
        /// All three lists stay null until set; receivers must check each before use.
        /// </summary>
        List<CampoExtra4TO> _listaCompleta;
        List<CampoExtra4TO> _listaAlterados;
        List<int> _listaExcluidos;
        /// <summary>
        /// Holds the load mode (full, partial or none) as an int with no range check.
        /// </summary>
        int _opcaoComunicacao;
        /// <summary>
        /// Per-scale record cap; unset it stays 0, so a receiver that enforces it would send
        /// nothing.
        /// </summary>
        int _limiteLinhasPorBalanca;

        /// <summary>
        /// Construtor
        /// </summary>
        public CampoExtra4ContainerTO() { }

        /// <summary>
        /// Represetna a lista completa de todos os códigos e descrições de todos os CampoExtra4
        /// </summary>
        public List<CampoExtra4TO> ListaCompleta
        {
            get { return _listaCompleta; }
            set { _listaCompleta = value; }
        }

        /// <summary>
        /// Representa a lista com os dados adicionados/alterados em CampoExtra4
        /// </summary>
        public List<CampoExtra4TO> ListaAlterados
        {
            get { return _listaAlterados; }
            set { _listaAlterados = value; }
        }

        /// <summary>
        /// Representa a lista de registros que foram excluídos de CampoExtra4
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

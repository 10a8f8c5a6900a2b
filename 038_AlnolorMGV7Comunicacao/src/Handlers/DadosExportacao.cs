using System.Collections.Generic;

using Alnolor.MGV7.Comunicacao.Balancas;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comunicacao.Handlers
{
    /// <summary>
    /// Classe de dados para exportação.
    /// </summary>
    public class DadosExportacao
    {
        /// <summary>
        /// Entidade que a exportação faz no banco de dados
        /// </summary>
        private EntidadeExportacaoEnum entidadeExportacao;
        /// <summary>
        /// Lista de VO's com as informações anteriores a exportação
        /// </summary>
        private List<AbstractTO> listaVO;

        /// <summary>
        /// Caminho de exportação
        /// </summary>
        private string pastaParaExportar;

        /// <summary>
        /// Tipo da exportação: Completa, Por Data, Excluidos
        /// </summary>
        private TipoExportacaoEnum tipoExportacao;

        /// <summary>
        /// Define o numero de carga que sera colocado em uma vairável global no XML de exportação da rede
        /// </summary>
        private int numeroCarga;

        /// <summary>
        /// Indica balança que foi selecionada na configuração.
        /// </summary>
        private BalancaPrixRedeFast balanca;

        /// <summary>
        /// Builds the export data with the scale chosen in the configuration; NumeroCarga defaults
        /// to 0 when no load number is given.
        /// </summary>
        public DadosExportacao(EntidadeExportacaoEnum _entidadeExportacao, List<AbstractTO> _listaVO, string _pastaExportacao, TipoExportacaoEnum _tipoExportacao, BalancaPrixRedeFast _balanca, int _numeroCarga = 0)
        {
            EntidadeExportacao = _entidadeExportacao;
            ListaVO = _listaVO;
            PastaParaExportar = _pastaExportacao;
            TipoExportacao = _tipoExportacao;
            NumeroCarga = _numeroCarga;
            Balanca = _balanca;
        }

        /// <summary>
        /// Same as the other constructor but without a scale, so Balanca stays null and consumers
        /// must handle that.
        /// </summary>
        public DadosExportacao(EntidadeExportacaoEnum _entidadeExportacao, List<AbstractTO> _listaVO, string _pastaExportacao, TipoExportacaoEnum _tipoExportacao, int _numeroCarga = 0)
        {
            EntidadeExportacao = _entidadeExportacao;
            ListaVO = _listaVO;
            PastaParaExportar = _pastaExportacao;
            TipoExportacao = _tipoExportacao;
            NumeroCarga = _numeroCarga;
        }

        public EntidadeExportacaoEnum EntidadeExportacao
        {
            get { return entidadeExportacao; }
            set { entidadeExportacao = value; }
        }
        public List<AbstractTO> ListaVO
        {
            get { return listaVO; }
            set { listaVO = value; }
        }
        public string PastaParaExportar
        {
            get { return pastaParaExportar; }
            set { pastaParaExportar = value; }
        }
        public TipoExportacaoEnum TipoExportacao
        {
            get { return tipoExportacao; }
            set { tipoExportacao = value; }
        }
        /// <summary>
        /// Load number written to a global variable of the network export XML; 0 when the caller
        /// omitted it.
        /// </summary>
        public int NumeroCarga
        {
            get { return numeroCarga; }
            set { numeroCarga = value; }
        }
        public BalancaPrixRedeFast Balanca
        {
            get { return balanca; }
            set { balanca = value; }
        }
        /// <summary>
        /// Export kind: everything (Completa), only changed records (Alterados) or only deleted
        /// ones (Excluidos).
        /// </summary>
        public enum TipoExportacaoEnum
        {
            Completa,
            Alterados,
            Excluidos,
            APAGA_ITENS
        }
    }
}

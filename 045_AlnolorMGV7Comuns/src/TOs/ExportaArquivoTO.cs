using System.Collections.Generic;
using System.Drawing;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Opções de uma exportação: entidade, caminho, filtros e dados da balança de destino.
    /// </summary>
    public class ExportaArquivoTO
    {
        public EntidadeExportacaoEnum EntidadeExportacao { get; set; }

        public DepartamentoTO DepartamentoItensMGV3 { get; set; }

        public string CaminhoArquivo { get; set; }

        public ExportarAcumuladosTO Acumulados { get; set; }

        public ExportarGeralTO Geral { get; set; }

        public bool IgnorarCriprografia { get; set; }

        /// <summary>
        /// Driver of the destination scale (the exporters test its model, e.g. BalancaPrixRedeFast).
        /// </summary>
        public Alnolor.Componentes.Periferico Balanca { get; set; }

        public bool IgnoraCarregamentoEncodingEPoliticasSeguranca { get; set; }

        public ParametroBalancaTO ParametrosBalanca { get; set; }

        public List<AbstractTO> Glaciadosbalanca { get; set; }

        public int Assinatura { get; set; }

        public int Loja { get; set; }

        public int CodBalanca { get; set; }

        public bool ConverteImgConsumidorParaBmp { get; set; }

        public bool BalancaSuportaVideo { get; set; }

        public Size ResolucaoMaxImgConsumidor { get; set; }
    }

    /// <summary>
    /// Filtros da exportação de acumulados.
    /// </summary>
    public class ExportarAcumuladosTO : AbstractTO
    {
        public List<AbstractTO> ListaAcumulados { get; set; } = new List<AbstractTO>();

        public ExportarBalancaDadosEnum ExportarBalancaDados { get; set; }

        public TipoAcumuladoEnum TipoAcumulado { get; set; }

        public PadraoArquivoTextoEnum PadraoArquivoTexto { get; set; }

        public bool SeparadorPontoVirgula { get; set; }

        public DepartamentoTO Departamento { get; set; }

        public ItemTO Item { get; set; }

        public override string DescricaoTO { get { return Codigo; } }
    }

    /// <summary>
    /// Filtro da exportação geral: todos os itens ou um item.
    /// </summary>
    public class ExportarGeralTO
    {
        public bool TodosItens { get; set; }

        public ItemTO Item { get; set; }
    }
}

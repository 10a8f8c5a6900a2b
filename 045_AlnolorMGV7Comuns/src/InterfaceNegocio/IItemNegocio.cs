using System;
using System.Collections.Generic;
using System.Data;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    /// <summary>
    /// Interface da classe de negócio do item.
    /// </summary>
    public interface IItemNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable, IExportaDadosBalancaFTP, IConsultaRelatorioNegocio
    {
        /// <summary>
        /// Raised when a record is deleted, so listeners can refresh what they show.
        /// </summary>
        event EventHandler onRegistroExcluido;
        
        /// <summary>
        /// Tables used when items are saved in a batch; each holds one kind of association for the
        /// item.
        /// </summary>
        DataTable TabelaDeptosItemRegistroEmLote { get; set; }
        DataTable TabelaFornecedoresItemRegistroEmLote { get; set; }
        DataTable TabelaTarasItemRegistroEmLote { get; set; }
        DataTable TabelaBalancaItemDesativadoItemRegistroEmLote { get; set; }

        /// <summary>
        /// When false, saving can skip checks on the linked entities.
        /// </summary>
        bool ValidaEntidades { get; set; }
        TipoVendaEnum TipoVenda { get; set; }
        decimal Preco { get; set; }
        decimal PrecoPromocional { get; set; }
        /// <summary>
        /// Earlier prices are kept as strings next to the decimal values, so a change of price can
        /// be detected against the old value.
        /// </summary>
        string PrecoAntigo { get; set; }
        string PrecoPromocionalAntigo { get; set; }
        decimal Preco3 { get; set; }
        string Preco3Antigo { get; set; }
        int CodDepartamento { get; set; }
        /// <summary>
        /// The old department code is kept so that a change of department can be told apart from a
        /// save with no change.
        /// </summary>
        int CodDepartamentoAntigo { get; set; }        
        string Descricao { get; set; }
        string DescricaoExtra { get; set; }
        bool AtivaValidadeBalanca { get; set; }
        int DiasValidade { get; set; }
        int? CodInfoExtra { get; set; }
        int? CodImagem { get; set; }
        bool AtivaImprDataEmbalagem { get; set; }
        bool AtivaImprDataValidade { get; set; }
        int? CodTara { get; set; }
        string Lote { get; set; }
        int? CodFornecedor { get; set; }
        string CodEAN { get; set; }
        string IndicadorUso { get; set; }
        int? CodSom { get; set; }
        int? CodFracionador { get; set; }
        int? CodConservacao { get; set; }
        int? CodCampoExtra1 { get; set; }
        int? CodCampoExtra2 { get; set; }
        int? CodCampoExtra3 { get; set; }
        int? CodCampoExtra4 { get; set; }
        int? CodMidia { get; set; }
        bool Ativo { get; set; }
        bool SolicitaFornecedorNaBalanca { get; set; }
        int? CodInfoNutricional { get; set; }
        string CodEspecial { get; set; }
        int? CodGlaciamento { get; set; }
        bool UtilizaInfoExtra { get; set; }
        bool UtilizaImagem { get; set; }
        bool UtilizaTara { get; set; }
        bool UtilizaFornecedor { get; set; }
        bool UtilizaSom { get; set; }
        bool UtilizaFracionador { get; set; }
        bool UtilizaConservacao { get; set; }
        bool UtilizaCampoExtra1 { get; set; }
        bool UtilizaCampoExtra2 { get; set; }
        bool UtilizaCampoExtra3 { get; set; }
        bool UtilizaCampoExtra4 { get; set; }
        bool UtilizaMidia { get; set; }
        bool UtilizaInfoNutricional { get; set; }
        bool UtilizaGlaciamento { get; set; }
        DateTime Data { get; set; }
        /// <summary>
        /// These four flags record what kind of edit was made, so a save only has to propagate the
        /// parts that actually changed.
        /// </summary>
        bool AlterouSomenteDepartamentos { get; set; }
        bool AlterouSomenteDeptEPrecos { get; set; }
        bool AlterouDeptOutrasInform { get; set; }
        bool AlterouOutrasInform { get; set; }
        string CodigoSemDV { get; set; }
        string InfoPlu1 { get; set; }
        string InfoPlu2 { get; set; }
        /// <summary>
        /// Scales on which this item is switched off.
        /// </summary>
        List<BalancaItemDesativadoTO> FlistaBalancasDesativadas { get; set; }
        bool FSolicitaTaraOpereracao { get; set; }

        /// <summary>
        /// The Get and Set pairs below expose the item's associations as lists, alongside the batch
        /// tables above.
        /// </summary>
        List<DeptosItemTO> GetListaDeptosAssociados();
        void SetListaDeptosAssociados(List<DeptosItemTO> lista);
        List<FornecedorItemTO> GetListaFornecedoresAssociados();
        void SetListaFornecedoresAssociados(List<FornecedorItemTO> lista);
        List<TaraItemTO> GetListaTarasAssociadas();
        void SetListaTarasAssociadas(List<TaraItemTO> lista);

        void DesassociaImagem();
        void DesassociaSom();
        void DesassociaInformacaoExtra();
        /// <summary>
        /// The list-and-code overloads take the affected items and the code of the entity being
        /// unlinked from them.
        /// </summary>
        void DesassociaInformacaoNutricional(List<AbstractTO> lstItens, string codigo);
        void DesassociaFornecedor(List<AbstractTO> lstItens, string codigo);
        void DesassociaTodosFornecedores();
        void DesassociaFracionador(List<AbstractTO> lstItens, string codigo);
        void DesassociaGlaciamento(List<AbstractTO> lstItens, string codigo);
        void DesassociaConservacao(List<AbstractTO> lstItens, string codigo);
        void DesassociaCampoExtra1(List<AbstractTO> lstItens, string codigo);
        void DesassociaCampoExtra2(List<AbstractTO> lstItens, string codigo);
        void DesassociaCampoExtra3(List<AbstractTO> lstItens, string codigo);
        void DesassociaCampoExtra4(List<AbstractTO> lstItens, string codigo);
        void DesassociaTara(List<AbstractTO> lstItens, string codigo);
        /// <summary>
        /// Takes only the tare code, unlike the list-based overload just above.
        /// </summary>
        void DesassociarTara(string codigoDaTara);

        void AtualizaDados(ItemTO itemTO);

        bool ExcluiTodos();
        /// <summary>
        /// Takes both the new and the previous department code, so the records can be moved from
        /// one department to the other.
        /// </summary>
        void AtualizaDepartamento(int codDepartamento, int codDepartamentoAnterior);

        /// <summary>
        /// Regras de validação da aplicação antes de efetivar operação "Gravar"
        /// </summary>
        void ValidaSalvar();
     
        /// <summary>
        /// The line count lets the import report progress through the import state object;
        /// modoCargaRemota marks an import that comes from a remote load.
        /// </summary>
        void ImportaItens(System.IO.StreamReader stream, int qtdLinhasArquivo, EntidadeImportacaoEnum entidadeImportacao, IEstadoImportacaoNegocio estadoImportacaoNegocio, bool modoCargaRemota);
        void AlteraEstadoItemBalanca();

        /// <summary>
        /// Calcula o Dígito Verificador baseando-se no codigo do Item informado.
        /// </summary>
        /// <param name="codigo">Código do Item.</param>
        /// <returns>Dígito Verificador com base no código do item.</returns>
        int CalculaDigitoVerificador(int codigo);

        /// <summary>
        /// Realiza a consulta em banco e retorna um DataSet (Database.DabaBaseDados) que contém as colunas
        /// CodBalanca, Descricao
        /// </summary>
        /// <returns>DataTable (Database.DataBaseDados)</returns>
        DataTable SelecionaItensTOs();
        /// <summary>
        /// Returns the items that are flagged for attention.
        /// </summary>
        DataTable SelecionaItensEmAtencaoTOs();
        List<AbstractTO> SelecionaTOsPorDepartamento();
        List<AbstractTO> SelecionaTOsPorImagem();
        List<AbstractTO> SelecionaTOsPorSom();
        List<AbstractTO> SelecionaTOsPorInformacaoExtra();
        List<AbstractTO> SelecionaTOsPorInformacaoNutricional();
        List<AbstractTO> SelecionaTOsPorFornecedor();
        List<AbstractTO> SelecionaTOsPorFracionador();
        List<AbstractTO> SelecionaTOsPorGlaciamento();
        List<AbstractTO> SelecionaTOsPorMidia();
        List<AbstractTO> SelecionaTOsPorConservacao();
        List<AbstractTO> SelecionaTOsPorCampoExtra1();
        List<AbstractTO> SelecionaTOsPorCampoExtra2();
        List<AbstractTO> SelecionaTOsPorCampoExtra3();
        List<AbstractTO> SelecionaTOsPorCampoExtra4();
        List<AbstractTO> SelecionaTOsQueUsamMidia();
        List<AbstractTO> SelecionaTOsPorTara();
        List<AbstractTO> SelecionaTOsComPrecoPromocional();
        /// <summary>
        /// The alias names the query to run, not the SQL text itself.
        /// </summary>
        List<AbstractTO> SelecionaTOs(string queryAlias);

        /// <summary>
        /// Retorna um <see cref="IDictionary{TKey, TValue}"/>.
        /// </summary>
        /// <param name="carregaComplementos">Indica se o metodo deve carregar os dados complementares do item.</param>
        IDictionary<string, AbstractTO> SelecionaDicionarioTOs(bool carregaComplementos = true);

        /// <summary>
        /// Maps item code to description, for filling combo boxes.
        /// </summary>
        Dictionary<int, string> SelecionaItensToCombo();

        /// <summary>
        /// Usa o comando query e popula um dicionário de todas as entidades sem carregar complementos:
        /// Chave: Descrição
        /// Valor: Código
        /// </summary>
        IDictionary<string, AbstractTO> SelecionaDicionarioTOs(string campoCodigo, string query);

        /// <summary>
        /// Overload with no filter; the filtered overload below returns typed ItemTO objects
        /// instead.
        /// </summary>
        List<AbstractTO> ConsultaItensNaoAssociadosBalanca(); 


        /// <summary>
        /// Seleciona os itens não associados a balanca
        /// </summary>
        /// <param name="depto">Depatamento para filtro</param>
        /// <param name="descricaoItem">Filtro na descrição do item</param>
        /// <param name="somenteNaoAssociados">Select os itens somente não relacionados a balança</param>
        /// <returns>Lista de itens não associados</returns>
        List<ItemTO> ConsultaItensNaoAssociadosBalanca(int depto, string descricaoItem, bool somenteNaoAssociados, string codigoBalanca);

        /// <summary>
        /// Seleciona o Item pelo codigo
        /// </summary>
        /// <param name="codItem">Código do item</param>
        /// <param name="carregaComplementos">Indica se o método deve carregar Departamentos, Fornecedores, Taras e Balança Desativada de Itens</param>
        /// <returns></returns>
        ItemTO SelecionaPorCodigo(int codItem, bool carregaComplementos = true, bool carregaAssociacaoBal = false);

        /// <summary>
        /// Detailed lookup by code, set apart from the plain SelecionaPorCodigo.
        /// </summary>
        ItemTO SelecionaDetalhadoPorCodigo(int codItem);

        /// <summary>
        /// Parameter name starts with an upper-case letter, as in the property of the same name.
        /// </summary>
        List<AbstractTO> ConsultaPorCodigoDepartamento(int CodDepartamento);

        /// <summary>
        /// Verifica se existe um item no BD com base no código do item informado
        /// </summary>
        /// <param name="CodItem">Código do Item</param>
        /// <returns>Retorna True se existir</returns>
        bool ExisteItem(int CodItem);

        /// <summary>
        /// Importacao de preco promocional do item
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="qtdeLinhas"></param>
        /// <param name="estadoImportacaoNegocio"></param>
        void ImportaPrecoPromocional(System.IO.StreamReader stream, int qtdeLinhas, IEstadoImportacaoNegocio estadoImportacaoNegocio);

        /// <summary>
        /// Importacao de itens de versões anteriores:
        /// 8.XXX --> 7.42
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="departamento"></param>
        /// <param name="qtdeLinhas"></param>
        /// <param name="estadoImportacaoNegocio"></param>
        void ImportaItensMGVIII(System.IO.StreamReader stream, DepartamentoTO departamento, int qtdeLinhas, IEstadoImportacaoNegocio estadoImportacaoNegocio);

        /// <summary>
        /// Método para importacao de exclusao de itens
        /// </summary>
        /// <param name="stream">StreamReader do arquivo</param>
        /// <param name="qtdeLinhas">Quantidade de linhas do arquivo</param>
        /// <param name="estadoImportacaoNegocio">Negócio de estado de importação</param>
        void ImportaExclusaoItens(System.IO.StreamReader stream, int qtdeLinhas, IEstadoImportacaoNegocio estadoImportacaoNegocio);

        #region Consultas de itens por balanca
        /// <summary>
        /// Método que retorna itens de uma balanca.
        /// </summary>
        /// <param name="codigoBalanca">codigo da balanca a ser considerada</param>
        /// <param name="query">query de filtro da pesquisa</param>
        /// <param name="carregaComplementos">Indica se o método deve carregar os dados complementares do item</param>
        /// <returns></returns>
        List<AbstractTO> ConsultaItensBalanca(int codigoBalanca, string query, bool carregaComplementos = true);
        /// <summary>
        /// Counts rows with the same filter that ConsultaItensBalanca uses.
        /// </summary>
        int ConsultaQtdItensBalanca(int codigoBalanca, string query);

        /// <summary>
        /// Items of the given scale that carry a special code.
        /// </summary>
        List<AbstractTO> ConsultaItensCodigoEspecial(int codigoBalanca);

        /// <summary>
        /// Retorna itens de uma balanca MGVIII. 
        /// </summary>
        /// <returns></returns>
        List<AbstractTO> ConsultaItensAssociadosBalancaMGVIII(TipoBalancaEnum tipoBalanca);

        /// <summary>
        /// Updates prices for the items chosen by the named query alias.
        /// </summary>
        void AtualizaPrecos(string queryAlias);
        /// <summary>
        /// Clears promotional prices except on the codes listed in codigosParaIgnorar.
        /// </summary>
        void ZeraPrecosPromocionais(List<string> codigosParaIgnorar, List<string> itensCadastrados);
        #endregion

        #region Exportacao

        /// <summary>
        /// Each export comes in two forms: one exports every item, the other only the given list.
        /// </summary>
        void ExportaItem(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao);
        void ExportaItem(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao);
        void ExportaPrecoPromocional(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao);
        void ExportaPrecoPromocional(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao);

        //Exportacao GRANDE de compatibilidade de itens de cargas para versoes anteriores
        void ExportaItensMGVIII(ExportaArquivoTO exportaArquivoTO);
        #endregion
        
        /// <summary>
        /// Export that covers all the data in one pass, rather than one entity at a time.
        /// </summary>
        void ExportaGeral(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao);

        /// <summary>
        /// Marca itens associados a uma determinada balanca como "Atualizados" e desmarca todos os itens ainda “a atualizar”.
        /// </summary>
        /// <param name="balanca">balanca afetada</param>
        /// <param name="dataPreparacao">data da preparação das balanças</param>
        void MarcaItensParaAtualizados(int balanca, DateTime dataPreparacao);

        /// <summary>
        /// Returns only the item codes, without loading the full records.
        /// </summary>
        List<int> ConsultaCodigosItens();

        /// <summary>
        /// Lists items whose promotional price is above their normal price.
        /// </summary>
        List<ItemTO> ItensComPrecoPromocionalMaiorQuePreco();

        /// <summary>
        /// Returns at most limite codes; the default is 5.
        /// </summary>
        List<int> PesquisarCodigosPorDescricao(string descricao, int limite = 5);
        bool AtualizaFornecedor(int codigoItem, int codigoArquivoFornecedor);
        bool AtualizaTara(int codigoItem, int codigoItemTara);

        /// <summary>
        /// Checks the given price against the item's promotional price.
        /// </summary>
        bool VerificaSePrecoMaiorQuePrecoPromocional(int codigoItem, decimal precoProduto);
    }
}

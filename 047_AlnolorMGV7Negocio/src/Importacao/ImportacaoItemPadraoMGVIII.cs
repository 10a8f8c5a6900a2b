using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;

using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

using Alnolor.MGV7.Negocio.Persistencia;


namespace Alnolor.MGV7.Negocio.Importacao
{
    /// <summary>
	/// Itens para mercadorias com pesagem fixa.
	/// </summary>
	internal class ImportacaoItemPadraoMGVIII : ImportacaoTemplateAbstract
	{
        private ItemNegocio FNegocio;
        private InformacaoExtraNegocio FInformacaoExtraNegocio;
        private IDictionary<string, AbstractTO> FListaItensCadastrados = null;
        private IDictionary<int, AbstractTO> FListaInfoExtraCadastradas = null;
        private int FDepartamento;
        private bool FOmitirInformacaoExtra;
        private Dictionary< string, int > FListaCodTOsDuplicados = null;
        private Dictionary<CadastrosSistemaEnum, bool> FListaCadastros = null;

        /// <summary>
        /// Instancia do objeto da negocio
        /// </summary>
        private ItemNegocio Negocio
        {
            get
			{
				if (this.FNegocio == null)
                    this.FNegocio = new ItemNegocio(this.NumeroUnidadeNegocio);
				return this.FNegocio;
			}
        }

        /// <summary>
        /// Instancia do objeto da negocio
        /// </summary>
        private InformacaoExtraNegocio InformacaoExtraNegocio
        {
            get
            {
                if (this.FInformacaoExtraNegocio == null)
                    this.FInformacaoExtraNegocio = new InformacaoExtraNegocio(this.NumeroUnidadeNegocio);
                return this.FInformacaoExtraNegocio;
            }
        }

        private IDictionary<string, AbstractTO> ListaItensCadastrados
        {
            get
            {

                if (FListaItensCadastrados == null)
                {
                    using(ItemNegocio Negocio = new ItemNegocio(this.NumeroUnidadeNegocio))
                    FListaItensCadastrados = Negocio.SelecionaDicionarioTOs(true);
                }

                return FListaItensCadastrados;
            }
        }

        private IDictionary<int, AbstractTO> ListaInfoExtraCadastradas
        {
            get
            {
                if (FListaInfoExtraCadastradas == null)
                {
                    using(InformacaoExtraNegocio Negocio = new InformacaoExtraNegocio(this.NumeroUnidadeNegocio))
                    FListaInfoExtraCadastradas = Negocio.SelecionaDicionarioTOs();
                }

                return FListaInfoExtraCadastradas;
            }
        }
        private Dictionary<CadastrosSistemaEnum, bool> ListaCadastros
        {
            get
            {
                if (FListaCadastros == null)
                {
                    using (FuncionalidadesSistemaNegocio FuncionalidadesSistemaNegocio = new FuncionalidadesSistemaNegocio(NumeroUnidadeNegocio))
                        FListaCadastros = FuncionalidadesSistemaNegocio.DicionarioDeCadastrosDoSistema();
                }

                return FListaCadastros;
            }
        }

        public ImportacaoItemPadraoMGVIII(ILayoutArquivo layoutArquivo, int departamento, int unidadeNegocio)
            : base(layoutArquivo, unidadeNegocio)
		{
			this.FDepartamento = departamento;
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoItensMGVIII.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
		}

        internal override void Importa(StreamReader stream, int qtdeLinhas)
        {
            List<AbstractTO> listaItens = new List<AbstractTO>();
            try
            {
				if ( BarraProgresso.incrementoProgresso > 0 )
					BarraProgresso.AtualizaTextoProgreso( "0054", this.DescricaoEntidade(), false );

                // An empty file is only logged. Processing then continues with an empty list, so
                // delete-then-insert mode can still remove registered items.
                if(stream.BaseStream.Length == 0)
                {
                    LogErro.GravaLogErro("110533");
                }
                else
                {
                    // Importing standard items from a text file must be enabled in the
                    // configuration; otherwise the file is rejected before the header is read.
                    if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_ITEM])
                        throw new ImportarException("56500", string.Empty);

                    if (!((LayoutArquivoItemPadraoMGVIII)this.Layout).ValidaCabecalho(stream))
				    {
					    BarraProgresso.IncrementaProgresso();
					    throw new ImportarException("56501", string.Empty);
				    }
                }

                string mensagem = TraducaoAlnolor.ObtemInstancia().TraduzTag("0054");
                mensagem = string.Format(mensagem, DescricaoEntidade());

                this.EstadoImportNegocio.IniciaNovoArquivo(this.DescricaoEntidade(), qtdeLinhas * 5, mensagem);
                // The progress range was set to five times the line count, so each progress step
                // is scaled by the same factor.
                BarraProgresso.incrementoProgresso *= 5;

                while (!stream.EndOfStream)
                {
                    this.EstadoImportNegocio.IncrementaProcesso();
                    BarraProgresso.IncrementaProgresso();
                    AbstractTO itemTO = ((LayoutArquivoItemPadraoMGVIII)this.Layout).LeLinha(stream);
                    if(itemTO != null)
                        listaItens.Add(itemTO);
                }

                BarraProgresso.FinalizaProgresso(null);
                this.ProcessaImportacao(listaItens);
            }
            catch(SqlException)
            {
                LogErro.GravaLogErroMensagem("Não foi possível acessar o banco de dados.");
            }
            catch(ImportarException ex)
            {
                LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
            }
            finally
            {
                BarraProgresso.FinalizaProgresso(null);
                // Errors collected during the run are thrown once at the end, after the progress
                // bar has been closed.
                if(LogErro.ExisteErro)
                    LogErro.LancaErro();
            }
        }

        protected override void ProcessaImportacao(List<AbstractTO> lista)
		{
            this.EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "116601");

            BalancaNegocio BalancaNegocio = new BalancaNegocio(NumeroUnidadeNegocio);
            ItemNegocio ItemNegocio = this.Negocio;

            Dictionary<string, AbstractTO> listaItensSemDuplicidade = AjustaDuplicidade(lista);

            ExclusaoEntidadesTO exclusaoTO = new ExclusaoEntidadesTO();

            // Codes that differ only in leading zeros are collapsed to one item before exclusion.
            // The list is rebuilt after exclusion from the same deduplicated set.
            lista = RemoveItensDuplicados(new List<AbstractTO>(listaItensSemDuplicidade.Values));

            //Se o gerenciamento estiver marcado como 'Exclusão + Incluindo' antes de importar os itens do arquivo
            //será feita exclusão dos itens cadastrados no MGV
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Item] == ManutencaoArquivoEnum.TODOS)
            {
                // In delete-then-insert mode, only items of the selected department are candidates
                // for removal. Items imported from the file are passed as the ones to keep.
                ItemNegocio.CodDepartamento = this.FDepartamento;
                List<AbstractTO> lista2 = ItemNegocio.SelecionaTOsPorDepartamento();
                exclusaoTO.ListaEntidadesCadastradas = lista2;
                exclusaoTO.ListaEntidadesImportadas = Funcoes.CriaDicionarioAbstractTO(listaItensSemDuplicidade.Values);
                exclusaoTO.TagMensagemExibicao = "56514";
                exclusaoTO.NomeTabela = "tbItens";
                exclusaoTO.NomeColuna = "ITN_CODIGO";
                ProcessaExclusaoIncluindo(exclusaoTO, ItemNegocio);
            }

            lista = RemoveItensDuplicados(new List<AbstractTO>(listaItensSemDuplicidade.Values));

            this.Salva(lista);
            BarraProgresso.FinalizaProgresso(null);
		}

        protected override void ProcessaExclusaoIncluindo(ExclusaoEntidadesTO exclusaoEntidadesTO, AbstractNegocio negocio)
        {
            // When the department has no registered items, the base exclusion step is skipped
            // entirely.
            if (exclusaoEntidadesTO.ListaEntidadesCadastradas.Count > 0)
            {
                base.ProcessaExclusaoIncluindo(exclusaoEntidadesTO, negocio);
            }
        }

		private void Salva(List<AbstractTO> lista)
		{
			this.EstadoImportNegocio.IniciaNovoArquivo(this.DescricaoEntidade(), lista.Count, "56514");
            FOmitirInformacaoExtra = !ListaCadastros[CadastrosSistemaEnum.InformacaoExtra];

            foreach (AbstractTO al in lista)
			{
                this.EstadoImportNegocio.IncrementaProcesso();
				BarraProgresso.IncrementaProgresso();
				this.SalvaItem(al);

			}
		}

        private void SalvaItem (AbstractTO item)
        {
            try
            {
                ItemTO NovoItem = (ItemTO)item;
                ItemTO itemTO = new ItemTO();
                ItemNegocio itemNegocio = this.Negocio;
                bool verificaAlteracao = true;
                bool VerificaSeJaFoiAlterado = true;

                // When the extra-information register is disabled, the text from the file is
                // dropped, so neither the item link nor the extra-information record is touched.
                if (FOmitirInformacaoExtra)
                    NovoItem.InformacaoExtraDescricao = null;

                if (NovoItem.Descricao != null && NovoItem.Descricao != string.Empty)
                {
                    // The "$#$" marker is appended only once, even when an item is imported
                    // repeatedly.
                    if (!NovoItem.Descricao.Contains("$#$"))
                        NovoItem.Descricao += "$#$";

                    //O funcionamento da centralização nos demais sistemas trabalha de forma diferente do MGV
                    if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.ItemDescricao])
                        NovoItem.Descricao = Formatacao.AlinharTexto(NovoItem.Descricao, 25, TipoAlinhamentoEnum.Direita, "\r\n");
                }

                // Lookup uses the code without leading zeros, the same key used by the
                // registered-items dictionary.
                if (ListaItensCadastrados.Count == 0
                    || ListaItensCadastrados.ContainsKey(this.RetiraZeroEsquerda(NovoItem.Codigo)) == false)
                {
                    itemNegocio.NovoRegistro = true;
                }
                else
                {
                    itemTO = (ItemTO)ListaItensCadastrados[this.RetiraZeroEsquerda(NovoItem.Codigo)];
                    itemNegocio.NovoRegistro = false;
                    verificaAlteracao = ItemAlterado(itemTO, NovoItem);
                    // The existing record is loaded into the business object first, so fields not
                    // overwritten below keep their stored values.
                    itemNegocio.AtualizaDados(itemTO);
                }

                if (NovoItem.InformacaoExtraDescricao != null)
                {
                    // A blank extra-information text unlinks the item. Non-blank text links it to
                    // an extra-information record whose code equals the item code, which must be
                    // numeric or Convert.ToInt32 throws.
                    if (NovoItem.InformacaoExtraDescricao.Trim() == string.Empty)
                        itemNegocio.CodInfoExtra = null;
                    else
                    {
                        itemNegocio.CodInfoExtra = Convert.ToInt32(NovoItem.Codigo);
                        this.SalvaInformacaoExtra(NovoItem);
                    }
                }

                // If file import is disabled for standard items, existing items are never updated;
                // only new ones are inserted.
                if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_ITEM] && !itemNegocio.NovoRegistro)
                    VerificaSeJaFoiAlterado = false;

                if (verificaAlteracao && VerificaSeJaFoiAlterado)
                {
                    itemNegocio.Codigo = NovoItem.Codigo;
                    itemNegocio.CodDepartamento = this.FDepartamento;
                    itemNegocio.Descricao = NovoItem.Descricao;
                    itemNegocio.DiasValidade = NovoItem.DiasValidade;

                    // Packaging and kit items keep their stored price.
                    if (itemNegocio.TipoVenda != TipoVendaEnum.Embalagem && itemNegocio.TipoVenda != TipoVendaEnum.Kit)
                    {
                        // With cents mode on, a file price of 1250 is saved as 12.50. The division
                        // mutates the TO, so it must happen only once per item.
                        if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
                            NovoItem.Preco = NovoItem.Preco / 100;
                        itemNegocio.Preco = NovoItem.Preco;
                    }

                    itemNegocio.AtivaValidadeBalanca = false;

                    itemNegocio.Salva();
                }
            }
            catch (ImportarException ex)
            {
                LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
            }
            catch (DadosInvalidosException ex)
            {
                // The message of a DadosInvalidosException is expected to hold a numeric tag,
                // which Convert.ToInt32 parses.
                LogErro.GravaLogErro("56513", Convert.ToInt32(ex.Message), false, item.Codigo);
            }
            catch (Exception ex)
            {
                LogErro.GravaLogErro(string.Format(TraducaoAlnolor.TraduzTagCache("56506"), item.Codigo) + " " + ex.Message);
            }
        }

        private string RetiraZeroEsquerda(string codigo)
        {
            return codigo.TrimStart('0');
        }

        /// <summary>
        /// Executa comparação entre as propriedades do TO de cadastro e arquivo para verificar se algum item foi
        /// alterado em relação ao que já está cadastrado.
        /// </summary>
        /// <param name="itemCadastrado">TO que contém os dados do item cadastrado no MGV</param>
        /// <param name="itemTO">TO que contém os dados do item do arquivo</param>
        /// <returns>True: item em arquivo possui pelo menos 1 propriedade diferente do cadastrado
        /// False: não existe diferença entre os itens</returns>
        private bool ItemAlterado(ItemTO itemCadastrado, ItemTO itemTO)
        {
            // The price is captured before it may be replaced by the registered one. It is later
            // compared after scaling by 100 when cents mode is on.
            decimal valorPreco = itemTO.Preco;
            //Caso o cliente tenha escolhido para utilizar importação mista,
            //precisamos salvar os preços que vieram do cadastro caso essa opção esteja desmarcada
            //e quando marcada os preços serão salvos como vieram do arquivo.
            if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_ITEM_DESCRICAO])
                itemTO.Descricao = itemCadastrado.Descricao;

            if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_ITEM_VALIDADE])
                itemTO.DiasValidade = itemCadastrado.DiasValidade;

            if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_ITEM_PRECO])
                itemTO.Preco = ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos ? itemCadastrado.Preco * 100 : itemCadastrado.Preco;

            if ((itemCadastrado.Codigo != this.RetiraZeroEsquerda(itemTO.Codigo)) ||
                (itemCadastrado.CodDepartamento != this.FDepartamento) ||
                (itemCadastrado.Descricao != itemTO.Descricao) ||
                (itemCadastrado.DiasValidade != itemTO.DiasValidade) || itemCadastrado.AtivaValidadeBalanca)
            {
                return true;
            }

            if (itemCadastrado.TipoVenda != TipoVendaEnum.Embalagem && itemCadastrado.TipoVenda != TipoVendaEnum.Kit)
            {
                if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
                    valorPreco = valorPreco / 100;

                if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_ITEM_PRECO] && itemCadastrado.Preco != valorPreco)
                    return true;
            }

            if (itemTO.InformacaoExtraDescricao != null)
            {
                if (itemTO.InformacaoExtraDescricao.Trim() == string.Empty)
                {
                    if (itemCadastrado.CodInfoExtra != null)
                        return true;
                }
                else if (itemCadastrado.CodInfoExtra != Convert.ToInt32(itemTO.Codigo))
                    return true;
            }

            return false;
        }

        private void SalvaInformacaoExtra(ItemTO itemTO)
        {
            InformacaoExtraTO infoExtra = new InformacaoExtraTO();
            InformacaoExtraNegocio infoExtraNegocio = this.InformacaoExtraNegocio;
            bool verificaAlteracao = true;

            //O campo informação extra é sempre salvo independente do usuário informar.
            if (!string.IsNullOrEmpty(itemTO.InformacaoExtraDescricao))
			{
                TipoAlinhamentoEnum tipoAlinhamento = TipoAlinhamentoEnum.Nenhum;
				if(ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.InformacaoExtra])
                    tipoAlinhamento = TipoAlinhamentoEnum.Direita;

                // The text is wrapped at 24 characters per line. Each line is then aligned and
                // padded with spaces to 56 characters, so stored texts of equal content compare
                // equal in InformacaoExtraAlterado.
                int NumeroLinhasInfoExtra = Formatacao.CalculaNumeroLinhas(24, itemTO.InformacaoExtraDescricao);
                itemTO.InformacaoExtraDescricao = Formatacao.InsereQuebraDeLinha(itemTO.InformacaoExtraDescricao, 24, NumeroLinhasInfoExtra, "\r\n");
                itemTO.InformacaoExtraDescricao = Formatacao.AlinharTexto(itemTO.InformacaoExtraDescricao, 56, tipoAlinhamento, "\r\n");
                itemTO.InformacaoExtraDescricao = Formatacao.PreencheEspacoBrancoDireitaLinha(itemTO.InformacaoExtraDescricao, 56, "\r\n");
            }

            int codigo = 0;
            // A code that cannot be parsed as an int is always treated as a new extra-information
            // record.
            if (!int.TryParse(itemTO.Codigo, out codigo) || ListaInfoExtraCadastradas.ContainsKey(codigo) == false)
            {
                infoExtraNegocio.NovoRegistro = true;
            }
            else
            {
                infoExtra = (InformacaoExtraTO)ListaInfoExtraCadastradas[codigo];
                infoExtraNegocio.NovoRegistro = false;
                verificaAlteracao = InformacaoExtraAlterado(infoExtra, itemTO);
                infoExtraNegocio.AtualizaDados(infoExtra);
            }

            if (verificaAlteracao)
			{
				infoExtraNegocio.Codigo = itemTO.Codigo;
                infoExtraNegocio.InformacaoExtra = itemTO.InformacaoExtraDescricao;
                infoExtraNegocio.Salva();
			}
        }

        private bool InformacaoExtraAlterado(InformacaoExtraTO infoExtraCadastrada, ItemTO itemTO)
        {
            //Caso o cliente tenha escolhido para utilizar importação mista,
            //precisamos verificar se os dados da Informação Extra foram alterados ou não pelo cadastro
            if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_INFO_EXTRA])
                itemTO.InformacaoExtraDescricao = infoExtraCadastrada.InformacaoExtra;

            //Caso haja diferença de descrição em relação ao arquivo é devido atualizar o cadastrado.
            if (infoExtraCadastrada.InformacaoExtra != itemTO.InformacaoExtraDescricao)
                return true;

            return false;
        }

        //Os códigos de barras de NumVar quando são de balanças entrada/saída, utilizam 4 dígitos apenas para o código do item.
        //Nesses casos, removemos itens duplicados antes de realizar a exclusão.
        private List<AbstractTO> RemoveItensDuplicados(List<AbstractTO> lista)
        {
            Dictionary<string, int> listaCodItens = new Dictionary<string, int>();
            List<AbstractTO> NovaLista = new List<AbstractTO>();

            foreach (ItemTO itemTO in lista)
            {
                if (!listaCodItens.ContainsKey(RetiraZeroEsquerda(itemTO.Codigo)))
                {
                    listaCodItens.Add(this.RetiraZeroEsquerda(itemTO.Codigo), 0);
                    NovaLista.Add(itemTO);
                }
            }

            return NovaLista;
        }

        //a lógica da remoção de duplicados varia de acordo com a importação selecionada
        private Dictionary<string, AbstractTO> AjustaDuplicidade(List<AbstractTO> itens)
        {
            string codigo;

            Dictionary<string, AbstractTO> listaItensSemDuplicidade = new Dictionary<string, AbstractTO>();

            foreach(ItemTO itemTO in itens)
            {
                // Check digits are validated and written back into every item before any duplicate
                // test, so both loops below compare codes in their final form. With an entry/exit
                // scale the code may have four or five digits, so this pass is skipped and
                // ValidaCodigoItem handles those codes instead.
                if (!ConfiguracaoApp.UtilizaBalancaEntradaSaida && ConfiguracaoApp.FConfiguracaoAplicacaoTO.UtilizaDv)
                {
                    codigo = itemTO.Codigo;
                    ValidaDV(ref codigo, 5);
                    itemTO.Codigo = codigo;
                }
            }

            // Duplicate detection and the later dictionary key both use codes without leading
            // zeros, so "00123" and "123" count as the same item. The first occurrence that passes
            // validation wins; later ones are dropped without a log entry.
            foreach (ItemTO itemTO in itens)
            {
                //Verifica permite itens duplicados e a validação do código do item
                if ((ConfiguracaoApp.FConfiguracaoAplicacaoTO.PermiteItensDuplicados ||
                    !ExisteErroDuplicidade(itens, itemTO)) && ValidaCodigoItem(itemTO.Codigo))
                {
                        // When PermiteItensDuplicados is set, ExisteErroDuplicidade is skipped.
                        // Repeated codes still collapse to a single entry here because the
                        // dictionary key is unique.
                        if (!listaItensSemDuplicidade.ContainsKey(RetiraZeroEsquerda(itemTO.Codigo)))
                            listaItensSemDuplicidade.Add(RetiraZeroEsquerda(itemTO.Codigo), itemTO);
                }
            }

            return listaItensSemDuplicidade;
        }

        
        /// <summary>
        /// Regras
        /// - a partir do momento que a configuração permite item duplicados, não valida se o arquivo possui código duplicado
        ///   porém, quando permite e o código está cadastrado não permite realizar o cadastro.
        /// - Caso esteja no arquivo está com o código válido, porém EXISTENTE no cadastro com outro departamento
        ///   emite mensagem informando que o item não pode ser inserido no departamento informado pois existe na base com outro departamento.
        /// </summary>
        /// <param name="itens"> Lista com os itens do arquivo de texto </param>
        /// <param name="itemTO"> Item que está sendo verificado se possui cadastro duplicado </param>
        private bool ExisteErroDuplicidade(List<AbstractTO> itens, ItemTO itemTO)
        {
            // Each item passes the whole file list, but the result is cached after the first call,
            // so the scan runs once per import.
            Dictionary<string, int> ListaCodDuplicados = ListaCodigosDuplicados(itens);

            //O item não existe cadastrado no banco
            if (!ListaItensCadastrados.ContainsKey(RetiraZeroEsquerda(itemTO.Codigo)))
            {
                //Possui código duplicado no arquivo
                if(ListaCodDuplicados.ContainsKey(RetiraZeroEsquerda(itemTO.Codigo)))
                {
                    LogErro.GravaLogErro("56511", itemTO.Codigo);
                    return true;
                }
            }
            //O item existe cadastrado no banco e o departamento que está no arquivo é o mesmo que foi selecionado
            else if(((ItemTO)ListaItensCadastrados[RetiraZeroEsquerda(itemTO.Codigo)]).CodDepartamento == FDepartamento)
            {
                //Possui código duplicado no arquivo (está com o código repetido e o departamento também é repetido, sendo o mesmo)
                if (ListaCodDuplicados.ContainsKey(RetiraZeroEsquerda(itemTO.Codigo)))
                {
                    LogErro.GravaLogErro("56511", itemTO.Codigo);
                    return true;
                }
            }
            //a partir do momento que o departamento no arquivo é diferente do selecionado pelo usuário
            //e o código está sendo utilizado em outro departamento emite mensagem de item duplicado pois não pode ser inserido em outro departamento.
            else
            {
                // The code is already registered under a different department. The item is
                // rejected whether or not the file repeats it.
                LogErro.GravaLogErro("56512", itemTO.Codigo);
                return true;
            }

            return false;
        }


        private bool ValidaCodigoItem(string codigo)
        {
            //Regras Balança Entrada/Saída:
            //O código poderá possuir 4 ou 5 dígitos, sendo o quinto o DV
            //Caso os itens possuam código com 4 dígitos e o DV esteja marcado como habilitado,
            //deve-se validar o DV
            if (ConfiguracaoApp.UtilizaBalancaEntradaSaida)
            {
                // Entry/exit scale codes have at most five characters: four for the item plus an
                // optional check digit.
                if(codigo.Length > 5)
                {
                    LogErro.GravaLogErro("56509", codigo);
                    return false;
                }
                //Caso esteja habilitado o uso do DV é preciso validar o dígito.
                if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.UtilizaDv)
                {
                    // The check is applied even to a four-digit code with no check digit. In that
                    // case the fourth digit is compared against the digit computed from all four.
                    if (!ValidaDV(ref codigo, 4))
                    {
                        LogErro.GravaLogErro("56510", codigo);
                        return false;
                    }
                }
            }
            else
            {
                if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.UtilizaDv && !ValidaDV(ref codigo, 5))
                {
                    LogErro.GravaLogErro("56510", codigo);
                    return false;
                }
            }

            return true;
        }

        private bool ValidaDV(ref string codigo, int tamanhoSemDV)
        {
            // The check digit is computed from the first tamanhoSemDV characters and compared with
            // the last character only. A code shorter than tamanhoSemDV, or not numeric in that
            // part, is reported invalid.
            int numero;
            if (codigo.Length < tamanhoSemDV || !int.TryParse(codigo.Substring(0, tamanhoSemDV), out numero))
                return false;
            int DV = this.Negocio.CalculaDigitoVerificador(numero);
            if (!codigo.Substring(codigo.Length - 1, 1).Equals(DV.ToString()))
                return false;

            return true;
        }

        //Itens que estão duplicados na base e estão sendo importados, são registrados em um dicionário
        //para que seja possível emitir log de aviso. Recomendado para cliente realizar limpeza da base
        //e deixar apenas um desses códigos.
        protected override Dictionary<string, int> ListaCodigosDuplicados(List<AbstractTO> lista)
        {
            // The result is cached on the first call and never rebuilt. Every later call returns
            // the same set even if a different list is passed, which is correct only while a
            // single file is processed per instance.
            if (FListaCodTOsDuplicados != null)
                return FListaCodTOsDuplicados;

            Dictionary<string, int> codItem = new Dictionary<string, int>();
            FListaCodTOsDuplicados = new Dictionary<string, int>();

            // A code enters the duplicate set on its second occurrence. For codes "0042", "42",
            // "7", the result is {"42"}.
            foreach (ItemTO itemTO in lista)
            {
                if (!codItem.ContainsKey(RetiraZeroEsquerda(itemTO.Codigo)))
                {
                    codItem.Add(RetiraZeroEsquerda(itemTO.Codigo), 0);
                }
                else
                {
                    if (!FListaCodTOsDuplicados.ContainsKey(RetiraZeroEsquerda(itemTO.Codigo)))
                        FListaCodTOsDuplicados.Add(RetiraZeroEsquerda(itemTO.Codigo), 0);
                }
            }

            return FListaCodTOsDuplicados;
        }

        protected override string DescricaoEntidade()
		{
            return TraducaoAlnolor.ObtemInstancia().TraduzTag(Convert.ToInt32("110014"));
		}
	}
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Exportacao;
using Alnolor.MGV7.Negocio.Importacao;

namespace Alnolor.MGV7.Negocio.Persistencia
{
/// <summary>
/// Classe de negocio responsável por efetuar o cadastro de Campos Extras 4
/// </summary>
public class CampoExtra4Negocio : AbstractNegocio, ICampoExtra4Negocio
{
    #region Propriedades

    /// <summary>
    /// Campo Extra 4 atual
    /// </summary>
    public CampoExtra4TO FCampoExtra4TO { get; set; }

    /// <summary>
    /// Descrições detalhadas já montadas, indexadas pelo código do Campo Extra 4
    /// </summary>
    private readonly Dictionary<string, string> FCampoExtra4Detalhado = new Dictionary<string, string>();

    #endregion

    /// <summary>
    /// Constroi algumas propriedades e chama alguns métodos que fazem operações
    /// necessárias para o funcionamento do negócio
    /// </summary>
    private void ConstroiClasse()
    {
        FCampoExtra4TO = new CampoExtra4TO();
        SQLObj = new tbCE4();

        Tabela = SQLObj.Nome;
        Chave = SQLObj.Identity;
    }

    /// <summary>
    /// Construtor Padrão
    /// </summary>
    public CampoExtra4Negocio()
    {
        ConstroiClasse();
    }

    /// <summary>
    /// Construtor usado quando existem varias unidades de negocios na solução e deseja-se realizar acesso a tabelas de outras unidades de negocio. Optrar 
    /// por esse construtor obrigará a promover esse controle pois quando nulo assume a unidade bditem principal da solução
    /// </summary>
    /// <param name="unidadeNegocio">Numero da unidade de negócio para controle do enderço com a criação da string de conexão</param>
    /// <exception cref="BadConfigurationException">Excessão caso não seja encontrado uma entrada para numeroUnidadeNegocio</exception>
    /// <exception cref="UnidadeNegocioCacheException">Parâmetro invalido ou valor não carregado</exception>
    /// <exception cref="ConfigException">Caso haja erros ao montar a string de conexão</exception>
    public CampoExtra4Negocio(int unidadeNegocio) : base(unidadeNegocio)
    {
        ConstroiClasse();
    }

    /// <summary>
    /// Atualiza as informações das propriedades de acordo com o conteudo da DataSet passada como parametro
    /// </summary>
    /// <param name="dados">Data Set com os dados a serem atualizados</param>
    public override void AtualizaDados(DataSet dados)
    {
        if (dados.Tables[0].Rows.Count > 0)
        {
            DataRow dr = dados.Tables[0].Rows[0];

            Codigo = dr["CE4_CODIGO"].ToString();
            FCampoExtra4TO = MontaTO(dr);
        }
        else
        {
            LimpaCampos();
        }

        ChamaEventoDadoAtualizado();
    }

    /// <summary>
    /// Atualiza as informações das propriedades de acordo com o TO passado como parametro
    /// </summary>
    /// <param name="campoExtra4TO">TO com os dados a serem atualizados</param>
    public void AtualizaDados(CampoExtra4TO campoExtra4TO)
    {
        if (campoExtra4TO != null)
        {
            Codigo = campoExtra4TO.Codigo;
            FCampoExtra4TO.Codigo = campoExtra4TO.Codigo;
            FCampoExtra4TO.Observacao = campoExtra4TO.Observacao;
            FCampoExtra4TO.NumeroLinhas = campoExtra4TO.NumeroLinhas;
            FCampoExtra4TO.Dados = campoExtra4TO.Dados;
            FCampoExtra4TO.Data = campoExtra4TO.Data;
        }
    }


    /// <summary>
    /// Limpa os dados da propriedade CampoExtra4TO
    /// </summary>
    public override void LimpaCampos()
    {
        FCampoExtra4TO = new CampoExtra4TO();
        Codigo = string.Empty;
        ChamaEventoCadastroVazio();
    }

    /// <summary>
    /// Chama a concatenação do array de parametros que serão utilizados pela procedure de Salvar do negocio.
    /// </summary>
    /// <returns>Array de Parametros de SQL</returns>
    protected override SqlParameter[] ObtemParametros()
    {
        SqlParameter[] sqlParameters =
        {
            new SqlParameter(Alnolor.Componentes.TabelaBase.GetParametro("CE4_CODIGO"), FCampoExtra4TO.Codigo),
            new SqlParameter(Alnolor.Componentes.TabelaBase.GetParametro("CE4_DADOS"), FCampoExtra4TO.Dados),
            new SqlParameter(Alnolor.Componentes.TabelaBase.GetParametro("CE4_DATA"), FCampoExtra4TO.Data),
            new SqlParameter(Alnolor.Componentes.TabelaBase.GetParametro("CE4_NUMERO_LINHAS"), FCampoExtra4TO.NumeroLinhas),
            new SqlParameter(Alnolor.Componentes.TabelaBase.GetParametro("CE4_OBSERVACAO"), FCampoExtra4TO.Observacao)
        };

        return sqlParameters;
    }

    /// <summary>
    /// Calcula o número de linhas do campo de dados, chama verificação de campos obrigatórios, verifica se o codigo
    /// está dentro do tamanho máximo permitido, verifica a observação e se o número de linhas é maior que o 
    /// máximo, insere preenchimento de cada linha com espaços em branco até 56 caracteres, verifica se a 
    /// inserção das quebras de linha foi realizada de forma correta e atualiza a data.
    /// </summary>
    /// <exception cref="DadosInvalidosException">Caso: Em carga remota, o campo dados seja maior que 280 ou haja campos obrigatórios não preenchidos</exception>
    /// <exception cref="CampoObrigatorioException">Caso: Haja campos obrigatórios não preenchidos</exception>
    /// <exception cref="DadosInvalidosException">Caso: O código seja invalido</exception>
    /// <exception cref="DadosInvalidosException">Caso: O campo de Observação está vazio ou é maior que 100</exception>
    /// <exception cref="DadosInvalidosException">Caso: O valor do numero de linhas é maior que 5</exception>
    /// <exception cref="DadosInvalidosException">Caso: Existe algo errado no preenchimento da linha ou da quebra de uma das linhas</exception>
    public override void ValidaSalvar()
    {
        if (FCampoExtra4TO.Dados != null)
        {
            // In remote load the 280-character limit (5 lines × 56) is enforced on the raw text
            // before any padding, so an oversized record fails with the code of the record instead
            // of the generic line-count error.
            if (Funcoes.VerificaSeCargaRemota() && FCampoExtra4TO.Dados.Length > 280)
            {
                throw new DadosInvalidosException("14260", new object[] {Codigo});
            }

            // NumeroLinhas is always recalculated from Dados at 56 characters per line, so any
            // value set by the caller is overwritten before the mandatory-field and 5-line checks
            // below.
            FCampoExtra4TO.NumeroLinhas = Formatacao.CalculaNumeroLinhas(56, FCampoExtra4TO.Dados);
        }

        // In remote load a missing field raises DadosInvalidosException carrying the code;
        // otherwise the generic CampoObrigatorioException is raised.
        if (ValidaCamposObrigatorios())
        {
            if (Funcoes.VerificaSeCargaRemota())
            {
                throw new DadosInvalidosException("14255", new object[] {Codigo});
            }

            throw new CampoObrigatorioException("998");
        }

        if (!ValidaCodigo(1, 999999))
        {
            throw new DadosInvalidosException("5500");
        }

        if (!Validador.TamanhoMaximoPermitido(FCampoExtra4TO.Observacao, 1, 100))
        {
            throw new DadosInvalidosException("122096");
        }

        if (FCampoExtra4TO.NumeroLinhas > 5)
        {
            throw new DadosInvalidosException("14207");
        }

        // Padding must run after the line-count check, so each line is filled with spaces up to 56
        // characters before the break check below measures them.
        FCampoExtra4TO.Dados = Formatacao.PreencheEspacoBrancoDireitaLinha(FCampoExtra4TO.Dados, 56, "\r\n");

        // The padded text is split into NumeroLinhas lines of 56 and each line must be at most 56
        // characters across at most 5 lines; a line break left inside a line shows up here.
        if (!Validador.TamanhoMaximoPermitido(
                Formatacao.InsereQuebraDeLinha(FCampoExtra4TO.Dados, 56, FCampoExtra4TO.NumeroLinhas, "\r\n"), 5, 56))
        {
            throw new DadosInvalidosException("14208");
        }

        // The date is stamped only after every check passes, so a rejected save leaves Data
        // unchanged.
        FCampoExtra4TO.Data = DateTime.Now;

        base.ValidaSalvar();
    }

    /// <summary>
    /// Verifica se o código ou o campo de dados estão vazios, ou se o numero de linhas
    /// não é maior que 0.
    /// </summary>
    /// <returns>True: Caso algum campo obrigatório não esteja preenchido; False: Caso contrário</returns>
    private bool ValidaCamposObrigatorios()
    {
        // Dados may be null here (the null branch above skips line counting), so it is coalesced;
        // Codigo is trimmed directly and must not be null.
        return FCampoExtra4TO.Codigo.Trim().Equals(string.Empty) ||
               (FCampoExtra4TO.Dados ?? string.Empty).Trim().Equals(string.Empty) ||
               FCampoExtra4TO.NumeroLinhas <= 0;
    }

    /// <summary>
    /// Seleciona todos os registros para montagem de TOs
    /// </summary>
    /// <returns>AbstractTOLista com os registros existentes na tabela</returns>
    public override List<AbstractTO> SelecionaTOs()
    {
        List<AbstractTO> lista = new List<AbstractTO>();
        DataSet dsCampoExtra4 = Seleciona(SQLObj.QuerySelecionaTodos);
        if (dsCampoExtra4.Tables.Count > 0)
        {
            foreach (DataRow drAtual in dsCampoExtra4.Tables[0].Rows)
            {
                lista.Add(MontaTO(drAtual));
            }
        }

        return lista;
    }

    /// <summary>
    /// Monta o TO a partir de uma linha do banco de dados
    /// </summary>
    /// <param name="drAtual">A linha do banco de dados a ser montada</param>
    /// <returns>Retorna o TO montado a partir do banco de dados</returns>
    internal CampoExtra4TO MontaTO(DataRow drAtual)
    {
        CampoExtra4TO campoExtra4TO = new CampoExtra4TO();

        campoExtra4TO.Codigo = drAtual["CE4_CODIGO"].ToString();
        campoExtra4TO.Dados = Convert.ToString(drAtual["CE4_DADOS"]);
        campoExtra4TO.Data = Convert.ToDateTime(drAtual["CE4_DATA"]);
        campoExtra4TO.NumeroLinhas = Convert.ToInt32(drAtual["CE4_NUMERO_LINHAS"]);
        campoExtra4TO.Observacao = Convert.ToString(drAtual["CE4_OBSERVACAO"]);

        // Dados is sliced into five fixed 56-character lines; PadRight to the end offset of each
        // slice guarantees Substring never runs past the text. Example: a 60-character Dados gives
        // Linha1 = chars 0..55, Linha2 = chars 56..59 plus 52 spaces, Linhas 3 to 5 all spaces.
        campoExtra4TO.Linha1 = campoExtra4TO.Dados.PadRight(56).Substring(0, 56);
        campoExtra4TO.Linha2 = campoExtra4TO.Dados.PadRight(112).Substring(56, 56);
        campoExtra4TO.Linha3 = campoExtra4TO.Dados.PadRight(168).Substring(112, 56);
        campoExtra4TO.Linha4 = campoExtra4TO.Dados.PadRight(224).Substring(168, 56);
        campoExtra4TO.Linha5 = campoExtra4TO.Dados.PadRight(280).Substring(224, 56);

        return campoExtra4TO;
    }

    /// <summary>
    /// Exclui os registros seguindo o padrão de operaçoes da TransaactionFacade
    /// </summary>
    /// <returns>retorna true caso a operaçao de exclusão tenha sido bem sucedida ou false caso teha ocorrido algum erro. Caso seja 
    /// falso, verificar a propriedade MensagemErroCadastro para maiores informações</returns>
    /// <exception cref="Exception">Lança exception caso o parametro ExcutarRollBack esteja true(Testes) e ocorra algum problema na
    /// exclusão dos dados</exception>
    public override bool Exclui()
    {
        TransactionFacade transaction = TransactionFacade.ObtemInstancia(this);
        ItemNegocio itemnegocio = transaction.Fabrica<ItemNegocio>(NumeroUnidadeNegocio);

        try
        {
            AbreConexao();
            transaction.BeginTransaction();

            // The scale links go first, then the items are unlinked, and only then the record
            // itself is deleted, all in one transaction, so a failure at any step rolls back the
            // rest.
            ExcluiRelacionamentoBalanca();

            // Codigo must be numeric; a non-numeric code throws here, inside the try, and is
            // rolled back and reported through TrataErro.
            itemnegocio.CodCampoExtra4 = Convert.ToInt32(Codigo);
            List<AbstractTO> listaItens = itemnegocio.SelecionaTOsPorCampoExtra4();
            itemnegocio.DesassociaCampoExtra4(listaItens, Codigo);

            if (!base.Exclui())
            {
                transaction.RollBackTransaction();
                return false;
            }

            transaction.CommitTransaction();
        }
        catch (Exception ex)
        {
            transaction.RollBackTransaction();
            TrataErro(ex);
            return false;
        }
        finally
        {
            FinalizaConexao();
        }

        return true;
    }

    /// <summary>
    /// Exclui o relacionamento de um CampoExtra4 com a balança a qual ele pertence
    /// </summary>
    public void ExcluiRelacionamentoBalanca()
    {
        SqlParameter[] sqlParameters = ObtemParametros();

        // Only @CE4_CODIGO is used by this statement; the other parameters from ObtemParametros
        // are passed along unused.
        Executa("DELETE FROM tbBalCE4 WHERE CE4_CODIGO = @CE4_CODIGO ", sqlParameters, false);
    }

    internal override void Atualiza()
    {
        base.Atualiza();
        // After the row is updated every scale link for this code is marked Alterado, so the
        // record is sent again on the next sync.
        AtualizaEstadoBalanca(Convert.ToInt32(Codigo), EstadoBalancaEnum.Alterado);
    }

    /// <summary>
    /// Atualiza o estado da balanca de acordo com as entidades associadas a ela
    /// </summary>
    /// <param name="codEntidade">Codigo da entidade atual a ser atualilzada</param>
    /// <param name="estadoBalancaEnum">Estado da entidade a ser atualizado na balanca</param>
    public void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum)
    {
        SqlParameter[] sqlParametersArray = new SqlParameter[2];

        sqlParametersArray[0] = new SqlParameter(Alnolor.Componentes.TabelaBase.GetParametro("CE4_CODIGO"), codEntidade);
        sqlParametersArray[1] = new SqlParameter("BC4_ESTADO", (int) estadoBalancaEnum);

        Executa("UPDATE tbBalCE4 SET BC4_ESTADO = @BC4_ESTADO WHERE CE4_CODIGO = @CE4_CODIGO", sqlParametersArray, false);
    }

    /// <summary>
    /// Consulta na tabela os campos extras 4 que nao estão associados a uma balanca 
    /// </summary>
    /// <param name="listaAssociacaoEntidade">Lista com as entidades ja associadas a balanca</param>
    public List<CampoExtra4TO> ConsultaCamposExtra4NaoAssociadosBalanca(List<string> listaAssociacaoEntidade)
    {
        List<CampoExtra4TO> lista = null;
        // The subquery already excludes every code linked to any scale; listaAssociacaoEntidade
        // further removes codes the caller has already associated but not yet saved.
        DataSet dsBalanca = Seleciona("SELECT * FROM TBCE4 CE4 WHERE CE4.CE4_CODIGO not IN ( " +
                                      "SELECT CE4.CE4_CODIGO " +
                                      "          FROM TBCE4 CE4, TBBALCE4 BALCE4 " +
                                      "          WHERE CE4.CE4_CODIGO = BALCE4.CE4_CODIGO) ");

        // The list stays null when the query returns no table, so callers must handle null as well
        // as an empty list.
        if (dsBalanca.Tables.Count > 0)
        {
            lista = new List<CampoExtra4TO>();
            foreach (DataRow dr in dsBalanca.Tables[0].Rows)
            {
                // The progress bar advances once per row read, including rows skipped by the
                // filter below.
                BarraProgresso.IncrementaProgresso();
                if (!listaAssociacaoEntidade.Contains(dr["CE4_CODIGO"].ToString()))
                {
                    lista.Add(MontaTO(dr));
                }
            }
        }

        return lista;
    }

    /// <summary>
    /// Consulta na tabela dos campos extras 4 que estão assoiados a alguma balança
    /// </summary>
    /// <param name="codigoBalanca">Código da balança a ser utilizado no filtro</param>
    /// <returns>Retorna a lista dos campos extras 4 associados à balança</returns>
    public List<AbstractTO> ConsultaCamposExtras4AssociadosBalanca(int codigoBalanca, bool supervisao = false,
        bool alterados = false)
    {
        List<AbstractTO> lista = null;

        SqlParameter[] sqlParameters = new SqlParameter[1];
        sqlParameters[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);
        DataSet dsBalanca = null;
        if (supervisao)
        {
            if (alterados)
                dsBalanca = Seleciona(
                    "SELECT * " +
                    "FROM TBSUPERVISAOCE4 CE4 "
                    + "JOIN TBSUPERVISAOBALCE4 BALCE4 ON CE4.CE4_CODIGO = BALCE4.CE4_CODIGO "
                    + "WHERE BALCE4.BAL_CODIGO = @BAL_CODIGO AND BALCE4.BC4_ESTADO = 2 "
                    + "ORDER BY CE4.CE4_CODIGO", sqlParameters);
            else
                dsBalanca = Seleciona(
                    "SELECT * " +
                    "FROM TBSUPERVISAOCE4 CE4 "
                    + "JOIN TBSUPERVISAOBALCE4 BALCE4 ON CE4.CE4_CODIGO = BALCE4.CE4_CODIGO "
                    + "WHERE BALCE4.BAL_CODIGO = @BAL_CODIGO "
                    + "ORDER BY CE4.CE4_CODIGO", sqlParameters);
        }
        else
        {
            dsBalanca = Seleciona(
                "SELECT * " +
                "FROM TBCE4 CE4 "
                + "JOIN TBBALCE4 BALCE4 ON CE4.CE4_CODIGO = BALCE4.CE4_CODIGO "
                + "WHERE BALCE4.BAL_CODIGO = @BAL_CODIGO "
                + "ORDER BY CE4.CE4_CODIGO", sqlParameters);
        }

        // As in the other query, null is returned when no table comes back.
        if (dsBalanca.Tables.Count > 0)
        {
            lista = new List<AbstractTO>();
            foreach (DataRow dr in dsBalanca.Tables[0].Rows)
            {
                lista.Add(MontaTO(dr));
            }
        }

        return lista;
    }

    /// <summary>
    /// Selecionar o campo extra pelo codigo
    /// </summary>
    /// <param name="codCE4">Codigo do campo extra</param>
    /// <returns>Campo extra selecioanado</returns>
    public CampoExtra4TO SelecionaPorCodigo(int codCE4)
    {
        // When the code is not found an empty TO is returned rather than null.
        CampoExtra4TO campoExtra4TO = new CampoExtra4TO();
        SqlParameter[] sqlParameters = {new SqlParameter("CE4_CODIGO", codCE4)};

        DataSet dataSet = Seleciona(SQLObj.QuerySelecionaPorCodigo, sqlParameters);

        if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
        {
            campoExtra4TO = MontaTO(dataSet.Tables[0].Rows[0]);
        }

        return campoExtra4TO;
    }

    /// <summary>
    /// Retorna um dicionário de objetos de transferência onde a chave do mesmo é o código da entidade a qual ele esta sendo associado.
    /// </summary>
    internal IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
    {
        IDictionary<string, AbstractTO> toDictionary = new Dictionary<string, AbstractTO>();

        DataSet dsConsultaItens = Seleciona(SQLObj.QuerySelecionaTodos);
        if (dsConsultaItens.Tables.Count > 0)
        {
            CampoExtra4TO item;
            foreach (DataRow drAtual in dsConsultaItens.Tables[0].Rows)
            {
                item = MontaTO(drAtual);
                // Add throws on a duplicate code, so codes are expected to be unique in the table.
                toDictionary.Add(item.Codigo, item);
            }
        }

        return toDictionary;
    }

    /// <summary>
    /// Realiza o controle da exportação das informações do Campo Extra 4 para um arquivo txt
    /// </summary>
    /// <param name="exportaArquivoTO">Descrição do arquivo a ser exportado</param>
    public void ExportaCampoExtra4(ExportaArquivoTO exportaArquivoTO,
        EnumTipoExportacao tipoExportacao)
    {
        ExportacaoCampoExtra4 exporta =
            new ExportacaoCampoExtra4(exportaArquivoTO, new LayoutArquivoCampoExtra4(), NumeroUnidadeNegocio);
        List<AbstractTO> lista = SelecionaTOs();
        if (tipoExportacao == EnumTipoExportacao.TXT)
            exporta.Exporta(lista);
        else
        {
            // The last remaining property of CampoExtra4TO is dropped from the spreadsheet
            // columns; this depends on the order GetProperties returns.
            List<PropertyInfo> pis = typeof(CampoExtra4TO).GetProperties().Where(pi =>
                !Attribute.IsDefined(pi, typeof(IgnoreDataMemberAttribute))).ToList();
            pis.RemoveAt(pis.Count - 1);

            // Union removes properties that appear in both sets, so inherited members taken from
            // AbstractTO are not listed twice.
            PropertyInfo[] properties = typeof(AbstractTO).GetProperties().Where(pi =>
                !Attribute.IsDefined(pi, typeof(IgnoreDataMemberAttribute))).ToList()
                .Union(pis).ToArray();

            Dictionary<string, Type> tiposInformacoes = new Dictionary<string, Type>();

            foreach (PropertyInfo currentPropertie in properties)
            {
                // Add throws on a repeated property name, which the Union above avoids for
                // identical PropertyInfo objects.
                tiposInformacoes.Add(currentPropertie.Name, currentPropertie.PropertyType);
            }

            exporta.ExportaExcel(lista, tiposInformacoes, "");
        }
    }

    public void ExportaParaBalancaFTP(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> lista)
    {
        ExportacaoCampoExtra4 exporta =
            new ExportacaoCampoExtra4(exportaArquivoTO, new LayoutArquivoCampoExtra4(), NumeroUnidadeNegocio);
        exporta.Exporta(lista);
    }

    /// <summary>
    /// Realiza a consulta do relatório de campos extra 4
    /// </summary>
    /// <param name="filtroRelatorioTO">Filtros de relatório</param>
    /// <returns>DataTable com os dados da consulta</returns>
    public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
    {
        try
        {
            DataSet ds = Seleciona(SQLObj.QuerySelecionaTodos);

            return AjustaDataTable(ds);
        }
        catch (Exception ex)
        {
            LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(),
                (System.Reflection.MethodInfo.GetCurrentMethod()).Name, InformacoesMGV.CodigoUsuarioCorrente);
            MensagemErroCadastro = ex.Message;
            // When no error handler takes the event the original exception is rethrown with its
            // stack; otherwise null is returned.
            if (!ChamaErroEvento())
            {
                throw;
            }

            return null;
        }
    }

    /// <summary>
    /// Transforma o conjunto de dados no datatable para ser realizado a customização dos dados para serem 
    /// exibidos no relatório
    /// </summary>
    /// <param name="ds">Conjunto de dados</param>
    /// <returns>DataTable com os dados ajustados</returns>
    private DataTable AjustaDataTable(DataSet ds)
    {
        // The columns are renamed for the report; the rest of this method reads them by their new
        // names.
        ds.Tables[0].Columns["CE4_CODIGO"].ColumnName = "Codigo";
        ds.Tables[0].Columns["CE4_DADOS"].ColumnName = "Dados";
        ds.Tables[0].Columns["CE4_DATA"].ColumnName = "Data";

        foreach (DataRow drAtual in ds.Tables[0].Rows)
        {
            string dados = drAtual["Dados"].ToString();
            // For the report, the stored text is shown with a line break every 56 characters.
            int numeroLinhas = Formatacao.CalculaNumeroLinhas(56, dados);
            drAtual["Dados"] = Formatacao.InsereQuebraDeLinha(dados, 56, numeroLinhas, "\r\n");
        }

        return ds.Tables[0];
    }

    public string Exibe(string codigo)
    {
        //verifica se a descrição detalhada já não existe em memória (em um dicionário)
        if (FCampoExtra4Detalhado.ContainsKey(codigo))
            return FCampoExtra4Detalhado[codigo];

        CampoExtra4TO campoExtra4TO = SelecionaPorCodigo(Convert.ToInt32(codigo));
        string detalhes;
        // Dados is always broken into 5 lines of 56 for display; when it has fewer lines the rest
        // are filled with empty lines so the format below always gets five.
        string[] linhas = Formatacao.InsereQuebraDeLinha(campoExtra4TO.Dados, 56, 5, "\r\n").Split(new[] {"\r\n"},
            StringSplitOptions.None);
        if (linhas.Length < 5)
        {
            linhas = Formatacao.PreencheLinhasRestantesVazia(linhas.Length, linhas, 5);
        }

        // The translated template receives the code, the line count and exactly five lines.
        detalhes = string.Format(TraducaoAlnolor.TraduzTagCache(86524, Traducao.MensagensSistema),
            campoExtra4TO.Codigo, campoExtra4TO.NumeroLinhas, linhas[0], linhas[1], linhas[2], linhas[3], linhas[4]);

        FCampoExtra4Detalhado.Add(codigo, detalhes);
        return detalhes;
    }

    /// <summary>
    /// Consulta as informações a excluir
    /// </summary>
    /// <param name="codigoBalanca">Filtro por códioo de entidade e balanca</param>
    /// <returns>Retorna a lista de códigos a excluir da balança</returns>
    public List<AbstractTO> ConsultaInformacaoAExcluir(int codigoBalanca)
    {
        List<AbstractTO> lista = new List<AbstractTO>();
        SqlParameter[] sqlParameters = new SqlParameter[1];
        sqlParameters[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);

        // These are codes queued for removal from the scale; each is wrapped in a GenericTO that
        // carries only the code.
        DataSet dsBalanca = Seleciona("SELECT CE4_CODIGO FROM tbExclusaoBalCE4 WHERE (BAL_CODIGO = @BAL_CODIGO) " +
                                      "ORDER BY CE4_CODIGO", sqlParameters, true, false);

        if (dsBalanca.Tables.Count > 0)
        {
            foreach (DataRow dr in dsBalanca.Tables[0].Rows)
            {
                GenericTO generic = new GenericTO();
                generic.Codigo = dr[0].ToString();
                lista.Add(generic);
            }
        }

        return lista;
    }

    /// <summary>
    /// Marca os campos extra como atualizados, com o intuito de não re-enviá-los à balança.
    /// </summary>
    /// <param name="balanca">código da balança para qual o envio foi concluído</param>
    /// <param name="dataPreparacao">data e hora da geração do envio que foi concluído</param>
    public void MarcaCamposExtra4ParaAtualizados(int balanca, DateTime dataPreparacao)
    {
        SqlParameter[] parametros = new SqlParameter[2];
        parametros[0] = new SqlParameter("@BAL_CODIGO", balanca);
        parametros[1] = new SqlParameter("@DATA", dataPreparacao);

        // A link is marked sent (state 1) only if its date is not after the preparation time, so a
        // change made during the send stays pending; pending deletions up to that time are cleared
        // in the same command.
        Executa(
            "UPDATE TBBALCE4 SET BC4_ESTADO = 1 WHERE BAL_CODIGO = @BAL_CODIGO AND BC4_DATA <= @DATA; "
            + "UPDATE TBSUPERVISAOBALCE4 SET BC4_ESTADO = 1 WHERE BAL_CODIGO = @BAL_CODIGO AND BC4_DATA <= @DATA; "
            + "DELETE tbExclusaoBalCE4 WHERE BAL_CODIGO = @BAL_CODIGO AND DATA <= @DATA", parametros, false);
    }
}
}

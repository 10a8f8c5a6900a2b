/*
 * Manages stored label images: it holds one image record's fields, loads them from query results
 * or transfer objects, validates and saves or deletes them inside a transaction, and exports
 * images to files. Every read goes through the base class's named queries (Seleciona/Executa), and
 * rows become ImagemTO objects through MontaTO or matching inline copies; image bytes are loaded
 * only where a caller asks for them. Saving first runs ValidaSalvar, which rejects codes in the
 * two reserved ranges 1..21 and 190..260, and then associates new images with labels in the same
 * transaction. Deleting first removes links to scales, state inspection bodies, nutrition settings
 * and items, and only then removes the image row. Bulk deletion keeps the reserved ranges, and
 * export writes one fixed-width line per image plus the image file itself.
 */
namespace Alnolor.MGV7.Negocio.Persistencia;

using System;
using Alnolor.Componentes;
using Alnolor.MGV7.Negocio.Exportacao;
using Alnolor.MGV7.Negocio.Importacao;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Text;


public class ImagemNegocio : AbstractNegocio, IImagemNegocio
{
    /// <summary>
    /// Field values start empty, with Data set to the time the object is created and Imagem set to
    /// a one-byte array rather than null; LimpaCampos restores these same values.
    /// </summary>
    private string FObservacao = string.Empty;
    private string FNome = string.Empty;
    private PosicionamentoImagemEnum FPosicionamento;
    private DateTime FData = DateTime.Now;
    private byte[] FImagem = new byte[1];
    /// <summary>
    /// The two reserved ranges are 1..21 and 190..260; ValidaSalvar, ValidaExcluir,
    /// ApagaImagensBanco and VerificaSeImagemEhPadrao all read these three constants, so changing
    /// one moves every check together.
    /// </summary>
    private const int FIM_FAIXA1_IMAGEM_PADRAO = 21;
    private const int INICIO_FAIXA2_IMAGEM_PADRAO = 190;
    private const int FIM_FAIXA2_IMAGEM_PADRAO = 260;
    /// <summary>
    /// Caches Exibe's detail text per code string for the life of this instance; it is never
    /// cleared, so renaming an image is not reflected until a new instance is used.
    /// </summary>
    private Dictionary<string, string> FImagemInfDetalhada = new Dictionary<string, string>();

    public ImagemNegocio(Int32 unidadeNegocio) : base(unidadeNegocio)
    {
        ConstroiClasse();
    }

    public ImagemNegocio()
    {
        ConstroiClasse();
    }

    public string Observacao
    {
        get { return FObservacao; }
        set { FObservacao = value; }
    }

    public string Nome
    {
        get { return FNome; }
        set { FNome = value; }
    }

    public PosicionamentoImagemEnum Posicionamento
    {
        get { return FPosicionamento; }
        set { FPosicionamento = value; }
    }

    public DateTime Data
    {
        get { return FData; }
        set { FData = value; }
    }

    public byte[] Imagem
    {
        get { return FImagem; }
        set { FImagem = value; }
    }

    /// <summary>
    /// Only found codes are cached, so a code with no row queries the database again on every call
    /// and returns an empty string. A non-numeric code throws in Convert.ToInt32 before any query.
    /// The text is built from translated tag 86503 with code, name and the enum's description as
    /// arguments 0, 1 and 2.
    /// </summary>
    public string Exibe(string codigo)
    {
        if (FImagemInfDetalhada.ContainsKey(codigo))
            return FImagemInfDetalhada[codigo];
        else
        {
            ImagemTO imagemTO = SelecionaPorCodigo(Convert.ToInt32(codigo), false);
            string textoDetalhado = string.Empty;
            if (imagemTO != null)
            {
                textoDetalhado = string.Format(TraducaoAlnolor.TraduzTagCache(86503, ""), imagemTO.Codigo, imagemTO.Nome, Enumerador.RecuperaDescricao(imagemTO.Posicionamento));
                FImagemInfDetalhada.Add(codigo, textoDetalhado);
            }

            return textoDetalhado;
        }
    }

    /// <summary>
    /// Both constructors call this so the base class knows the table and key column it works
    /// against.
    /// </summary>
    private void ConstroiClasse()
    {
        this.Tabela = "tbImagem";
        this.Chave = "IMG_CODIGO";
    }

    /// <summary>
    /// Reads only the first row of the first table. When there are no rows the fields are cleared,
    /// which raises the empty-record event, and the data-updated event is still raised afterwards,
    /// so listeners receive both.
    /// </summary>
    public override void AtualizaDados(DataSet dados)
    {
        if (dados.Tables[0].Rows.Count > 0)
        {
            DataRow drAtual = dados.Tables[0].Rows[0];
            Codigo = drAtual["IMG_CODIGO"].ToString();
            Observacao = Convert.ToString(drAtual["IMG_OBSERVACAO"]);
            Nome = Convert.ToString(drAtual["IMG_NOME"]);
            Posicionamento = (PosicionamentoImagemEnum)Convert.ToInt32(drAtual["IMG_POSICIONAMENTO"]);
            Data = Convert.ToDateTime(drAtual["IMG_DATA"]);
            // A direct cast, so the column must hold a byte array; the DataSet must therefore come
            // from a query that selects IMG_ARQUIVO.
            Imagem = (Byte[])drAtual["IMG_ARQUIVO"];
        }
        else
        {
            LimpaCampos();
        }

        ChamaEventoDadoAtualizado();
    }

    /// <summary>
    /// A null argument leaves the fields unchanged, and unlike the DataSet overload no event is
    /// raised.
    /// </summary>
    public void AtualizaDados(ImagemTO imagemTO)
    {
        if (imagemTO != null)
        {
            Codigo = imagemTO.Codigo;
            Observacao = imagemTO.Observacao;
            Nome = imagemTO.Nome;
            Posicionamento = imagemTO.Posicionamento;
            Data = imagemTO.Data;
            Imagem = imagemTO.Imagem;
        }
    }

    public override void LimpaCampos()
    {
        Codigo = String.Empty;
        Observacao = String.Empty;
        Nome = String.Empty;
        Posicionamento = 0;
        Data = DateTime.Now;
        Imagem = new byte[1];
        ChamaEventoCadastroVazio();
    }

    /// <summary>
    /// The same six parameters are passed to every statement that uses them, including the
    /// relationship deletes below, which need only the code.
    /// </summary>
    protected override SqlParameter[] ObtemParametros()
    {
        return new[]
        {
            new SqlParameter("@IMG_CODIGO", Codigo),
            new SqlParameter("@IMG_OBSERVACAO", Observacao),
            new SqlParameter("@IMG_NOME", Nome),
            new SqlParameter("@IMG_POSICIONAMENTO", Posicionamento),
            new SqlParameter("@IMG_DATA", Data),
            new SqlParameter("@IMG_ARQUIVO", Imagem)
        };
    }

    /// <summary>
    /// The scale-image object is obtained before the update, and after the row is updated the
    /// image's code is marked ENVIAR so that scales will receive the changed image again.
    /// </summary>
    internal override void Atualiza()
    {
        BalancaImagemNegocio balancaImagemNegocio = TransactionFacade.ObtemInstancia(this).Fabrica<BalancaImagemNegocio>(NumeroUnidadeNegocio);
        base.Atualiza();
        balancaImagemNegocio.AtualizaEstadoBalanca(Convert.ToInt32(Codigo), EstadoBalancaEnum.ENVIAR);
    }

    /// <summary>
    /// Checks run in this order and stop at the first failure: required fields, code bounds
    /// 1..9999, reserved range, decodable image. For example Codigo "200" passes the bounds but
    /// falls in 190..260 and raises 106527 with 21, 190 and 260 as arguments. Data is stamped with
    /// the current time only after every check passes.
    /// </summary>
    public override void ValidaSalvar()
    {
        if (!CamposObrigatoriosPreenchidos())
            throw new CampoObrigatorioException("998");

        if (!ValidaCodigo(1, 9999))
            throw new DadosInvalidosException("6996");

        if (VerificaSeImagemEhPadrao(Convert.ToInt32(Codigo)))
            throw new DadosInvalidosException("106527", FIM_FAIXA1_IMAGEM_PADRAO, INICIO_FAIXA2_IMAGEM_PADRAO, FIM_FAIXA2_IMAGEM_PADRAO);

        if (!VerificaImagem(Imagem))
            throw new DadosInvalidosException("6997");

        Data = DateTime.Now;

        base.ValidaSalvar();
    }

    /// <summary>
    /// Returns true only when System.Drawing decodes the bytes into a Bitmap; a metafile decodes
    /// but returns false. Null or undecodable bytes, such as the one-byte default array, throw
    /// inside the try and give false.
    /// </summary>
    private bool VerificaImagem(Byte[] imagemBytes)
    {
        try
        {
            using (MemoryStream ms = new MemoryStream(imagemBytes))
            using (Image image = Image.FromStream(ms))
            {
                return (image is Bitmap);
            }
        }
        catch (Exception)
        {
            return false;
        }
    }

    private bool CamposObrigatoriosPreenchidos()
    {
        if (!(Codigo.Trim().Equals(String.Empty) || Nome.Trim().Equals(String.Empty) || Posicionamento.ToString().Trim().Equals(String.Empty)))
            return true;

        return false;
    }

    /// <summary>
    /// Loads every row from selecionarTodos including the image bytes; no result table gives an
    /// empty list, not null.
    /// </summary>
    public override List<AbstractTO> SelecionaTOs()
    {
        List<AbstractTO> Imagens = new List<AbstractTO>();

        DataSet dsRetorno = Seleciona("selecionarTodos");
        if (dsRetorno.Tables.Count > 0)
        {
            ImagemTO imagemTO;
            foreach (DataRow drAtual in dsRetorno.Tables[0].Rows)
            {
                imagemTO = new ImagemTO();

                imagemTO.Codigo = drAtual["IMG_CODIGO"].ToString();
                imagemTO.Observacao = Convert.ToString(drAtual["IMG_OBSERVACAO"]);
                imagemTO.Nome = Convert.ToString(drAtual["IMG_NOME"]);
                imagemTO.Posicionamento = (PosicionamentoImagemEnum)Convert.ToInt32(drAtual["IMG_POSICIONAMENTO"]);
                imagemTO.Imagem = (Byte[])drAtual["IMG_ARQUIVO"];
                imagemTO.Data = Convert.ToDateTime(drAtual["IMG_DATA"]);

                Imagens.Add(imagemTO);
            }
        }

        return Imagens;
    }

    /// <summary>
    /// The Item, Cabecalho and Rodape variants differ only in the positioning passed to the same
    /// query, and none of them loads the image bytes, so Imagem keeps the ImagemTO default.
    /// </summary>
    public List<AbstractTO> SelecionaTOsItem()
    {
        List<AbstractTO> Imagens = new List<AbstractTO>();

        SqlParameter[] parametros = new SqlParameter[1];
        parametros[0] = new SqlParameter("@IMG_POSICIONAMENTO", PosicionamentoImagemEnum.ITEM);

        DataSet dsRetorno = Seleciona("selecionarImagemPorPosicionamento", parametros);
        if (dsRetorno.Tables.Count > 0)
        {
            ImagemTO imagemTO;
            foreach (DataRow drAtual in dsRetorno.Tables[0].Rows)
            {
                imagemTO = new ImagemTO();

                imagemTO.Codigo = drAtual["IMG_CODIGO"].ToString();
                imagemTO.Observacao = Convert.ToString(drAtual["IMG_OBSERVACAO"]);
                imagemTO.Nome = Convert.ToString(drAtual["IMG_NOME"]);
                imagemTO.Posicionamento = (PosicionamentoImagemEnum)Convert.ToInt32(drAtual["IMG_POSICIONAMENTO"]);
                imagemTO.Data = Convert.ToDateTime(drAtual["IMG_DATA"]);

                Imagens.Add(imagemTO);
            }
        }

        return Imagens;
    }

    public List<AbstractTO> SelecionaTOsCabecalho()
    {
        List<AbstractTO> Imagens = new List<AbstractTO>();

        SqlParameter[] parametros = new SqlParameter[1];
        parametros[0] = new SqlParameter("@IMG_POSICIONAMENTO", PosicionamentoImagemEnum.CABECALHO);

        DataSet dsRetorno = Seleciona("selecionarImagemPorPosicionamento", parametros);
        if (dsRetorno.Tables.Count > 0)
        {
            ImagemTO imagemTO;
            foreach (DataRow drAtual in dsRetorno.Tables[0].Rows)
            {
                imagemTO = new ImagemTO();

                imagemTO.Codigo = drAtual["IMG_CODIGO"].ToString();
                imagemTO.Observacao = Convert.ToString(drAtual["IMG_OBSERVACAO"]);
                imagemTO.Nome = Convert.ToString(drAtual["IMG_NOME"]);
                imagemTO.Posicionamento = (PosicionamentoImagemEnum)Convert.ToInt32(drAtual["IMG_POSICIONAMENTO"]);
                imagemTO.Data = Convert.ToDateTime(drAtual["IMG_DATA"]);

                Imagens.Add(imagemTO);
            }
        }

        return Imagens;
    }

    public List<AbstractTO> SelecionaTOsRodape()
    {
        List<AbstractTO> Imagens = new List<AbstractTO>();

        SqlParameter[] parametros = new SqlParameter[1];
        parametros[0] = new SqlParameter("@IMG_POSICIONAMENTO", PosicionamentoImagemEnum.RODAPE);

        DataSet dsRetorno = Seleciona("selecionarImagemPorPosicionamento", parametros);
        if (dsRetorno.Tables.Count > 0)
        {
            ImagemTO imagemTO;
            foreach (DataRow drAtual in dsRetorno.Tables[0].Rows)
            {
                imagemTO = new ImagemTO();

                imagemTO.Codigo = drAtual["IMG_CODIGO"].ToString();
                imagemTO.Observacao = Convert.ToString(drAtual["IMG_OBSERVACAO"]);
                imagemTO.Nome = Convert.ToString(drAtual["IMG_NOME"]);
                imagemTO.Posicionamento = (PosicionamentoImagemEnum)Convert.ToInt32(drAtual["IMG_POSICIONAMENTO"]);
                imagemTO.Data = Convert.ToDateTime(drAtual["IMG_DATA"]);

                Imagens.Add(imagemTO);
            }
        }

        return Imagens;
    }

    /// <summary>
    /// Returns null, not an empty list, when the query yields no table. The progress bar advances
    /// once per row, including rows that are skipped, so its total should match the row count.
    /// </summary>
    public List<ImagemTO> ConsultaImagensNaoAssociadasBalanca(List<string> listaAssociacaoEntidade)
    {
        List<ImagemTO> lstRetorno = null;
        DataSet dsRetorno = Seleciona("selecionarImagensNaoAssociadas");

        if (dsRetorno.Tables.Count > 0)
        {
            lstRetorno = new List<ImagemTO>();

            ImagemTO imagemTO;
            foreach (DataRow drAtual in dsRetorno.Tables[0].Rows)
            {
                BarraProgresso.IncrementaProgresso();
                // Matching compares the code as text, so the list must hold codes in the same form
                // that IMG_CODIGO's ToString produces (for example "45", not "045").
                if (!listaAssociacaoEntidade.Contains(drAtual["IMG_CODIGO"].ToString()))
                {
                    imagemTO = new ImagemTO();

                    imagemTO.Codigo = drAtual["IMG_CODIGO"].ToString();
                    imagemTO.Observacao = Convert.ToString(drAtual["IMG_OBSERVACAO"]);
                    imagemTO.Nome = Convert.ToString(drAtual["IMG_NOME"]);
                    imagemTO.Posicionamento = (PosicionamentoImagemEnum)Convert.ToInt32(drAtual["IMG_POSICIONAMENTO"]);
                    imagemTO.Data = Convert.ToDateTime(drAtual["IMG_DATA"]);

                    lstRetorno.Add(imagemTO);
                }

            }
        }

        return lstRetorno;
    }

    internal override void ValidaExcluir()
    {
        // Deletion is refused for both built-in ranges (1..21 and 190..260).
        if (Validador.ValidaIntervalo(Convert.ToInt32(Codigo), 1, FIM_FAIXA1_IMAGEM_PADRAO) ||
            Validador.ValidaIntervalo(Convert.ToInt32(Codigo), INICIO_FAIXA2_IMAGEM_PADRAO, FIM_FAIXA2_IMAGEM_PADRAO))
            throw new DadosInvalidosException("6998");

        base.ValidaExcluir();
    }

    /// <summary>
    /// NovoRegistro is read before base.Salva runs, so the label association below depends on
    /// whether the record was new when saving began.
    /// </summary>
    public override bool Salva()
    {
        TransactionFacade transacao = TransactionFacade.ObtemInstancia(this);
        using (ImagemNegocio imagemNegocioTransaction = transacao.Fabrica<ImagemNegocio>(NumeroUnidadeNegocio))
        using (ImagemEtiquetaNegocio imagemEtiquetaNegocio = transacao.Fabrica<ImagemEtiquetaNegocio>(NumeroUnidadeNegocio))
        {
            ImagemTO imagemTOCampoTela = new ImagemTO(); // TO que contem os campos de imagem da tela
            bool bNovo = NovoRegistro;

            try
            {
                AbreConexao();
                transacao.BeginTransaction();

                // Salva a imagem
                if (!base.Salva())
                {
                    transacao.RollBackTransaction();
                    return false;
                }

                imagemTOCampoTela.Codigo = Codigo;
                imagemTOCampoTela.Imagem = Imagem;
                imagemTOCampoTela.Posicionamento = Posicionamento;

                // Only a newly inserted image is associated with labels, passing the code, bytes
                // and positioning copied from this instance; updates skip this step.
                if (bNovo)
                {
                    imagemEtiquetaNegocio.AssociaImagemEtiqueta(imagemTOCampoTela, null);
                }

                transacao.CommitTransaction();
            }
            catch (SqlException sqlErro)
            {
                transacao.RollBackTransaction();
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, sqlErro, GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(sqlErro);
                return false;
            }
            catch (Exception erro)
            {
                transacao.RollBackTransaction();
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, erro, GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = erro.Message;
                if (!ChamaErroEvento())
                    throw erro;
                return false;
            }
            finally
            {
                FinalizaConexao();
            }

            return true;
        }
    }

    /// <summary>
    /// Public, while the two other relationship deletes are private; callers outside Exclui can use
    /// it to unlink an image from scales on their own.
    /// </summary>
    public void ExcluiRelacionamentoBalanca()
    {
        SqlParameter[] parametros = ObtemParametros();
        Executa("excluirRelacionamentoBalanca", parametros, false);
    }

    private void ExcluiRelacionamentoOrgaoInspecaoEstadual()
    {
        SqlParameter[] parametros = ObtemParametros();
        Executa("excluirRelacionamentoOrgaoInspecaoEstadual", parametros, false);
    }

    /// <summary>
    /// Exclui o relacionamento da imagem e configurações de bateria de informação nutricional.
    /// </summary>
    private void ExcluiRelacionamentoCfgInfNutricional()
    {
        SqlParameter[] parametros = ObtemParametros();
        Executa("excluirRelacionamentoCFGInfNutri", parametros, false);
    }

    /// <summary>
    /// Every dependent link is removed before the image row so the final delete does not leave
    /// references to a missing image; all five steps share one transaction, so a failure in any of
    /// them rolls back the ones already done.
    /// </summary>
    public override bool Exclui()
    {
        TransactionFacade transacao = TransactionFacade.ObtemInstancia(this);
        ItemNegocio itemNegocio = transacao.Fabrica<ItemNegocio>(NumeroUnidadeNegocio);

        try
        {
            AbreConexao();
            transacao.BeginTransaction();

            ExcluiRelacionamentoBalanca();

            ExcluiRelacionamentoOrgaoInspecaoEstadual();

            ExcluiRelacionamentoCfgInfNutricional();

            // Items are unlinked by code through ItemNegocio, which must therefore be given the
            // numeric code before DesassociaImagem is called.
            itemNegocio.CodImagem = Convert.ToInt32(Codigo);
            itemNegocio.DesassociaImagem();

            if (!base.Exclui())
            {
                transacao.RollBackTransaction();
                return false;
            }

            transacao.CommitTransaction();
        }
        catch (SqlException sqlErro)
        {
            transacao.RollBackTransaction();
            LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, sqlErro, GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            TrataErro(sqlErro);
            return false;
        }
        catch (Exception erro)
        {
            transacao.RollBackTransaction();
            LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, erro, GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            MensagemErroCadastro = erro.Message;
            ChamaErroEvento();
            return false;
        }
        finally
        {
            FinalizaConexao();
        }

        return true;
    }

    public List<AbstractTO> ConsultaImagensAssociadasBalanca(int codigoBalanca, string query)
    {
        List<AbstractTO> lstRetorno = null;

        SqlParameter[] parametros = new SqlParameter[1];
        parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);
        DataSet dsRetorno = Seleciona(query, parametros);

        if (dsRetorno.Tables.Count > 0)
            lstRetorno = new List<AbstractTO>();

        ImagemTO imagemTO;
        foreach (DataRow drAtual in dsRetorno.Tables[0].Rows)
        {
            imagemTO = new ImagemTO();

            imagemTO.Codigo = drAtual["IMG_CODIGO"].ToString();
            imagemTO.Observacao = Convert.ToString(drAtual["IMG_OBSERVACAO"]);
            imagemTO.Nome = Convert.ToString(drAtual["IMG_NOME"]);
            imagemTO.Posicionamento = (PosicionamentoImagemEnum)Convert.ToInt32(drAtual["IMG_POSICIONAMENTO"]);
            imagemTO.Data = Convert.ToDateTime(drAtual["IMG_DATA"]);
            imagemTO.Imagem = (Byte[])drAtual["IMG_ARQUIVO"];

            lstRetorno.Add(imagemTO);
        }

        return lstRetorno;
    }

    public ImagemTO SelecionaPorCodigo(Int32 codImagem, bool lerImagem = false)
    {
        return ConsultaPorCodigo(codImagem, lerImagem);
    }

    /// <summary>
    /// Goes through SelecionaTOs and MontaTO, so lerImagem decides whether Imagem is filled; when
    /// several rows match only the first is returned, and no row gives null.
    /// </summary>
    internal ImagemTO ConsultaPorCodigo(Int32 codigoImagem, bool lerImagem)
    {
        List<AbstractTO> lstTO;

        SqlParameter[] parametros = new SqlParameter[1];
        parametros[0] = new SqlParameter("@IMG_CODIGO", codigoImagem);
        lstTO = SelecionaTOs("selecionarPorCodigo", parametros, lerImagem);

        if (lstTO.Count > 0)
            return (ImagemTO)lstTO[0];

        return null;
    }

    public List<AbstractTO> SelecionaTOs(string queryAlias, SqlParameter[] parametros, bool lerImagem)
    {
        List<AbstractTO> lstRetorno = new List<AbstractTO>();
        DataSet dsRetorno = Seleciona(queryAlias, parametros);

        if (dsRetorno.Tables.Count > 0)
        {
            foreach (DataRow drAtual in dsRetorno.Tables[0].Rows)
            {
                lstRetorno.Add(MontaTO(drAtual, lerImagem));
            }
        }

        return lstRetorno;
    }

    /// <summary>
    /// Central row-to-object mapping; when lerImagem is false the IMG_ARQUIVO column is not read at
    /// all, so queries without that column can still use this method.
    /// </summary>
    internal AbstractTO MontaTO(DataRow drAtual, bool lerImagem)
    {
        ImagemTO imagemTO = new ImagemTO();
        imagemTO.Codigo = drAtual["IMG_CODIGO"].ToString();
        imagemTO.Observacao = Convert.ToString(drAtual["IMG_OBSERVACAO"]);
        imagemTO.Nome = Convert.ToString(drAtual["IMG_NOME"]);
        imagemTO.Posicionamento = (PosicionamentoImagemEnum)Convert.ToInt32(drAtual["IMG_POSICIONAMENTO"]);
        imagemTO.Data = Convert.ToDateTime(drAtual["IMG_DATA"]);
        if (lerImagem)
        {
            imagemTO.Imagem = (Byte[])drAtual["IMG_ARQUIVO"];
        }

        return imagemTO;
    }

    /// <summary>
    /// Keyed by code as text; two rows with the same code would make Dictionary.Add throw. This
    /// version leaves out the bytes, while the next one includes them.
    /// </summary>
    public IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
    {
        AbstractTO imagemTO;
        IDictionary<string, AbstractTO> imagens = new Dictionary<string, AbstractTO>();

        DataSet dsRetorno = Seleciona("selecionarTodos");
        if (dsRetorno.Tables.Count > 0)
        {
            foreach (DataRow drAtual in dsRetorno.Tables[0].Rows)
            {
                imagemTO = MontaTO(drAtual, false);

                imagens.Add(imagemTO.Codigo, imagemTO);
            }
        }

        return imagens;
    }

    public IDictionary<string, AbstractTO> SelecionaDicionarioComBytesDaImagemTOs()
    {
        ImagemTO imagemTO;
        IDictionary<string, AbstractTO> imagens = new Dictionary<string, AbstractTO>();

        DataSet dsRetorno = Seleciona("selecionarTodos");
        if (dsRetorno.Tables.Count > 0)
        {
            foreach (DataRow drAtual in dsRetorno.Tables[0].Rows)
            {
                imagemTO = (ImagemTO)MontaTO(drAtual, true);

                imagens.Add(imagemTO.Codigo, imagemTO);
            }
        }

        return imagens;
    }


    /// <summary>
    /// Apaga todas as imagens do banco exceto as imagens default do MGV
    /// </summary>
    public void ApagaImagensBanco()
    {
        // With the constants this builds a statement deleting rows where IMG_CODIGO > 21 and not
        // between 190 and 260, so 1..21, 190..260 and any code of 0 or less are kept; only
        // constants are formatted in, never user input.
        string query = string.Format("delete tbImagem where IMG_CODIGO > {0} ", FIM_FAIXA1_IMAGEM_PADRAO) +
                        string.Format("and IMG_CODIGO not between {0} and {1}", INICIO_FAIXA2_IMAGEM_PADRAO, FIM_FAIXA2_IMAGEM_PADRAO);

        Executa(query);
    }

    /// <summary>
    /// Verifica se esta faixa de codigo esta sendo usada pelo MGV
    /// Esses codigos sendo de 1 á 21, ou de 190 á 260
    /// </summary>
    /// <param name="codigo">Codigo</param>
    /// <returns>verdadeiro caso esteja usando a faixa em questão</returns>
    public static bool VerificaSeImagemEhPadrao(int codigo)
    {
        // Since && binds tighter than ||, this reads as code <= 21, or code in 190..260. For
        // example 22 gives false and 255 gives true; 0 and negative codes also give true because
        // the first test has no lower bound.
        return (
                Convert.ToInt32(codigo) <= FIM_FAIXA1_IMAGEM_PADRAO ||
                Convert.ToInt32(codigo) >= INICIO_FAIXA2_IMAGEM_PADRAO && Convert.ToInt32(codigo) <= FIM_FAIXA2_IMAGEM_PADRAO
               );
    }

    /// <summary>
    /// MAX_DESCRICAO sets the width of the name field in each export line and is a writable static,
    /// so changing it changes every later export.
    /// </summary>
    public class CONSTANTES
    {
        // Tamanho do campo descrição no arquivo de exportação de imagem
        public static int MAX_DESCRICAO = 100;
    }

    /// <summary>
    /// Each item in lista must be an ImagemEtiquetaTO, or the foreach cast throws. The export file
    /// is deleted and rebuilt line by line, while image files go to a media folder next to it and
    /// are written only when missing, so files left by earlier runs are kept.
    /// </summary>
    public void ExportaParaBalancaFTP(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> lista)
    {
        string CaminhoMidia = Metodos.IncluiBarra(Path.GetDirectoryName(exportaArquivoTO.CaminhoArquivo)) + ConstantesComuns.PastaMidias;

        CaminhoMidia = Metodos.IncluiBarra(CaminhoMidia);
        if (!Directory.Exists(CaminhoMidia))
            Directory.CreateDirectory(CaminhoMidia);

        Encoding encoding = Encoding.Default;
        using (var configAppNegocio = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio))
            encoding = configAppNegocio.CarregaDadosEncoding(null).EncodingAlnolor;

        if (File.Exists(exportaArquivoTO.CaminhoArquivo))
            File.Delete(exportaArquivoTO.CaminhoArquivo);

        string conteudo = string.Empty;

        foreach (ImagemEtiquetaTO imagemEtiquetaTO in lista)
        {
            ImagemTO imagemTO = ConsultaPorCodigo(imagemEtiquetaTO.CodigoDaImagemNaTabelaImagem, true);

            // Example: image code 45 becomes "000045"; the position code that follows is the
            // enum's numeric value formatted with two digits.
            string codigo = imagemEtiquetaTO.CodigoDaImagemNaTabelaImagem.ToString("000000");

            string tipoImagem;
            if (imagemEtiquetaTO.TipoImagem == PosicionamentoImagemEnum.CABECALHO)
                tipoImagem = ((Int32)ExportacaoImagem.PosicaoImagemEnum.PRIMEIRA).ToString("00");
            else if (imagemEtiquetaTO.TipoImagem == PosicionamentoImagemEnum.RODAPE)
                tipoImagem = ((Int32)ExportacaoImagem.PosicaoImagemEnum.ULTIMA).ToString("00");
            else
                tipoImagem = ((Int32)ExportacaoImagem.PosicaoImagemEnum.TODAS).ToString("00");

            // The name is padded with spaces and then cut to exactly 100 characters, so every line
            // has the same layout: 6-digit code, 2-digit position, 100-character description, file
            // name.
            string descricao = imagemTO.Nome.PadRight(ImagemNegocio.CONSTANTES.MAX_DESCRICAO, ' ').Substring(0, ImagemNegocio.CONSTANTES.MAX_DESCRICAO);
            // The file name takes its extension from the image name, so a name such as "logo.bmp"
            // with code 45 gives "000045_" plus the position and ".bmp"; a name without an
            // extension gives a file with none.
            string nomeArquivoImagem = codigo + "_" + tipoImagem + System.IO.Path.GetExtension(imagemTO.Nome);

            conteudo = codigo + tipoImagem + descricao + nomeArquivoImagem;
            // Appending once per image reopens the file each time; lines end with the platform
            // newline and use the encoding loaded from the application settings above.
            File.AppendAllText(exportaArquivoTO.CaminhoArquivo, conteudo + Environment.NewLine, encoding);

            // Caso o arquivo não exista na pasta
            if (!File.Exists(CaminhoMidia + nomeArquivoImagem))
                Funcoes.SalvaImagem(imagemTO.Imagem, CaminhoMidia + nomeArquivoImagem);
        }
    }

    public List<AbstractTO> SelecionaTOsExportacao()
    {
        List<AbstractTO> lstRetorno = new List<AbstractTO>();
        DataSet dsRetorno = Seleciona("selecionarimagemexportacao");

        if (dsRetorno.Tables.Count > 0)
        {
            foreach (DataRow drAtual in dsRetorno.Tables[0].Rows)
            {
                lstRetorno.Add(MontaTO(drAtual, true));
            }
        }

        return lstRetorno;
    }

    /// <summary>
    /// When incluiImagensPadrao is true every row from selecionarTodos is exported; otherwise the
    /// rows come from the export query. Both lists include image bytes.
    /// </summary>
    public void ExportaImagens(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao, bool incluiImagensPadrao = false)
    {
        List<AbstractTO> lstImagem;
        if (!incluiImagensPadrao)
            lstImagem = SelecionaTOsExportacao();
        else
            lstImagem = this.SelecionaTOs();

        ExportaImagens(lstImagem, exportaArquivoTO, tipoExportacao);
    }

    /// <summary>
    /// The export is built with the image import layout, and the common ExportaEntidade routine
    /// writes the list in the requested export type.
    /// </summary>
    public void ExportaImagens(List<AbstractTO> lstImagem, ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
    {
        ExportacaoImagem exportaImagem = new ExportacaoImagem(exportaArquivoTO, new LayoutArquivoImportacaoImagem(), NumeroUnidadeNegocio);

        this.ExportaEntidade<ImagemTO>(tipoExportacao, exportaImagem, lstImagem);
    }
}

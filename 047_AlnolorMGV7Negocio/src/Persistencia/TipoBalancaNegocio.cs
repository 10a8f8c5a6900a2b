/*
 * Loads, edits and saves scale-type records of the tbTipoBalanca table through the AbstractNegocio
 * base class, turning each row into a TipoBalancaTO in MontaTO. Reads go through named queries run
 * by Seleciona, and every list method drops inactive records in memory unless the caller asks for
 * them. Salva writes the main record and four related sets (RAMs, sound cards, communication means
 * and languages) inside one TransactionFacade transaction on a single shared connection, replacing
 * each set by deleting and then reinserting it. The explicit ICadastro and IAcessoBanco members
 * only forward to the base class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Transactions;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Properties;
using FormataImagem = cloud.zalvivik.comuns.Static.FormataImagem;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Business class for the scale-type registry; the current record lives in Codigo, NovoRegistro
    /// and FTipoBalancaTO, which AtualizaDados, ValorPadrao, ObtemParametros and Salva all read or
    /// write.
    /// </summary>
    public class TipoBalancaNegocio : AbstractNegocio, ITipoBalancaNegocio
    {
        #region Propriedades

        /// <summary>
        /// ITOs utilizados pelo Cadastro
        /// </summary>
        public TipoBalancaTO FTipoBalancaTO { get; set; }
        /// <summary>
        /// RAM rows that Salva writes for this scale type; the caller must set this list before
        /// Salva, because the constructors leave it null and Salva enumerates it without a check.
        /// </summary>
        public List<RamTipoBalancaTO> FListaRAMsTipoBalanca { get; set; }
        /// <summary>
        /// Sound-card rows that Salva writes for this scale type; like the RAM list, it must be
        /// non-null before Salva runs.
        /// </summary>
        public List<CartaoSomTipoBalancaTO> FListaCartoesSomTipoBalanca { get; set; }

        #endregion Propriedades

        #region Negócio

        /// <summary>
        /// Construtor responsável por construir as classes e setar os valores padrões que o cadastro irá utilizar
        /// </summary>
        private void ConstroiClasse()
        {
            // Tabela and Chave tell the base class which table and key column its generic
            // operations (navigation, counting, key checks) work on.
            Tabela = "tbTipoBalanca";
            Chave = "TPB_CODIGO";
            // A fresh TO is created here so that ValorPadrao, ObtemParametros and Salva always
            // have an object to write to or read from.
            FTipoBalancaTO = new TipoBalancaTO();
        }

        /// <summary>
        /// Visualização e manutenção dos TipoBalanca.
        /// </summary>
        public TipoBalancaNegocio()
            : base()
        {
            // Both constructors share the same setup; this one leaves the business-unit number to
            // the base class.
            ConstroiClasse();
        }

        /// <summary>
        /// Visualização e manutenção dos TipoBalanca.
        /// </summary>
        /// <param name="numeroUnidadeNegocio">
        /// Número da unidade de negócio que o cadastro deverá utilizar.
        /// </param>
        public TipoBalancaNegocio(int numeroUnidadeNegocio)
            : base(numeroUnidadeNegocio)
        {
            // Same setup as the parameterless constructor, but the base class receives the
            // business-unit number that later queries and child objects use.
            ConstroiClasse();
        }

        #endregion Negócio

        #region Métodos

        /// <summary>
        /// Responsável por efetuar a configuração das informações relacionadas a tabela responsável em guardar os tipos de balança para os
        /// objetos do Negócio e Transfer Object.
        /// </summary>
        /// <param name="dados">Objeto que representa o Dataset.</param>
        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row of the first table is read; any further rows are ignored.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dtbAtual = dados.Tables[0].Rows[0];

                // Codigo is kept as a string here and later converted with Convert.ToInt32 in
                // Salva, so it must hold a numeric key.
                Codigo = dtbAtual["TPB_CODIGO"].ToString();
                // MontaTO is called with its defaults, so loading a record also loads its image
                // and runs an extra query for its communication means.
                FTipoBalancaTO = MontaTO(dtbAtual) as TipoBalancaTO;

                NovoRegistro = false;
            }
            else
            {
                // An empty result puts the object into new-record mode with default values instead
                // of leaving the previous record's data in place.
                ValorPadrao();
                NovoRegistro = true;
            }

            // The event is raised only after Codigo, the TO and NovoRegistro have been set, so
            // listeners see a consistent state.
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Visualização e manutenção dos TipoBalanca.
        /// </summary>
        public override void LimpaCampos()
        {
            // Clearing the key together with the defaults leaves the object ready for a new
            // record.
            Codigo = string.Empty;

            ValorPadrao();

            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Responsável por setar os valores padrões no TO que será utilizado pelo negócio.
        /// </summary>
        public TipoBalancaTO ValorPadrao()
        {
            FTipoBalancaTO.Nome = string.Empty;
            // The default photo is the placeholder bitmap from the project resources, converted to
            // a byte array so it can be saved as TPB_FOTOBALANCA.
            FTipoBalancaTO.Fotobalanca = FormataImagem.TrasnformaBitmapParaArrayByte(Resources.ImageNotAvaliable);
            FTipoBalancaTO.PossuiMensagem = false;
            FTipoBalancaTO.PossuiTeclado = false;
            FTipoBalancaTO.PossuiMemoria = false;
            FTipoBalancaTO.PossuiEtiqueta = false;
            FTipoBalancaTO.AcumulaTransacao = false;
            FTipoBalancaTO.AcumulaEtiqueta = false;
            FTipoBalancaTO.Sobrecarga = false;
            FTipoBalancaTO.Tolerancia = false;
            // The date defaults to the local time of this machine, not the database server.
            FTipoBalancaTO.Data = DateTime.Now;
            FTipoBalancaTO.Observacoes = string.Empty;
            FTipoBalancaTO.CodigoModeloTecladoAssociado = null;
            FTipoBalancaTO.Ativo = true;
            // These AutoManager codes and the value on the next lines are fixed defaults written
            // as literal strings and an integer; they are stored exactly as they appear here.
            FTipoBalancaTO.CodigoDoHardwareAutoManager = "00001101";
            FTipoBalancaTO.ValorTipoInformativaAutoManager = 1;
            FTipoBalancaTO.CodigoTipoHardwareAutoManager = "00000040";
            FTipoBalancaTO.ModeloTerminalAutoManager = "00001101";
            // A null compatible type is stored as DBNull through ObtemParametros.
            FTipoBalancaTO.TipoBalancaCompativel = null;

            return FTipoBalancaTO;
        }

        /// <summary>
        /// Visualização e manutenção dos TipoBalanca.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            // The array order matters: SelecionaPorCodigo replaces element 0 and expects it to be
            // @TPB_CODIGO. Nullable fields (photo, keyboard model, compatible type) go through
            // NullAsDBNull so that a null is written as a database NULL.
            return new SqlParameter[] { 
           new SqlParameter("@TPB_CODIGO", Codigo),
           new SqlParameter("@TPB_NOME", FTipoBalancaTO.Nome), 
           new SqlParameter("@TPB_FOTOBALANCA", Componentes.Metodos.NullAsDBNull(FTipoBalancaTO.Fotobalanca)),
           new SqlParameter("@TPB_POSSUI_MENSAGEM", FTipoBalancaTO.PossuiMensagem),
           new SqlParameter("@TPB_POSSUI_TECLADO", FTipoBalancaTO.PossuiTeclado),
           new SqlParameter("@TPB_POSSUI_MEMORIA", FTipoBalancaTO.PossuiMemoria),
           new SqlParameter("@TPB_POSSUI_ETIQUETA", FTipoBalancaTO.PossuiEtiqueta),
            new SqlParameter("@MTC_CODIGO", Componentes.Metodos.NullAsDBNull(FTipoBalancaTO.CodigoModeloTecladoAssociado)),
           new SqlParameter("@TPB_ACUM_TRANSACAO", FTipoBalancaTO.AcumulaTransacao), 
           new SqlParameter("@TPB_ACUM_ETIQUETA", FTipoBalancaTO.AcumulaEtiqueta), 
           new SqlParameter("@TPB_SOBRECARGA", FTipoBalancaTO.Sobrecarga),
           new SqlParameter("@TPB_TOLERANCIA", FTipoBalancaTO.Tolerancia), 
           new SqlParameter("@TPB_DATA", FTipoBalancaTO.Data), 
           new SqlParameter("@TPB_OBSERVACOES", FTipoBalancaTO.Observacoes),          
           new SqlParameter("@TPB_ATIVA", FTipoBalancaTO.Ativo),
           new SqlParameter("@TPB_COD_HARD_AUTOMANAGER", FTipoBalancaTO.CodigoDoHardwareAutoManager),
           new SqlParameter("@TPB_TIPO_HARD_AUTOMANAGER", FTipoBalancaTO.CodigoTipoHardwareAutoManager),
           new SqlParameter("@TPB_MODELO_TERMINAL_AUTOMANAGER", FTipoBalancaTO.ModeloTerminalAutoManager),
            new SqlParameter("@TPB_VALOR_TIPO_INFORMATIVA_AUTOMANAGER", FTipoBalancaTO.ValorTipoInformativaAutoManager),
            new SqlParameter("@TPB_CODIGO_COMPATIVEL", Componentes.Metodos.NullAsDBNull(FTipoBalancaTO.TipoBalancaCompativel))
           };
        }

        /// <summary>
        /// Visualização e manutenção dos TipoBalanca.
        /// </summary>
        public override bool Salva()
        {
            // The facade instance is obtained for this object, and every child business object
            // below is added to it so that all writes commit or roll back together.
            TransactionFacade transaction = TransactionFacade.ObtemInstancia(this);

            bool retorno = false;
            try
            {
                // The connection is opened before the transaction begins, because the child
                // objects below copy this Conexao and must all share it.
                AbreConexao();
                transaction.BeginTransaction();

                // The main record is added first, so the children join the transaction that this
                // object's connection drives.
                transaction.Adiciona(this);

                var ramNegocio = new RAMsTipoBalancaNegocio(NumeroUnidadeNegocio);
                // Each child gets the same connection object; without it the children would run
                // their commands outside the shared transaction.
                ramNegocio.Conexao = Conexao;
                transaction.Adiciona(ramNegocio);

                var cartaoSomNegocio = new CartaoSomTipoBalancaNegocio(NumeroUnidadeNegocio);
                cartaoSomNegocio.Conexao = Conexao;
                transaction.Adiciona(cartaoSomNegocio);

                var meioComunicacaoNegocio = new MeioComunicacaoNegocio(NumeroUnidadeNegocio);
                meioComunicacaoNegocio.Conexao = Conexao;
                transaction.Adiciona(meioComunicacaoNegocio);

                var tipoIdiomaBalancaNegocio = new TipoIdiomaBalancaNegocio(NumeroUnidadeNegocio);
                tipoIdiomaBalancaNegocio.Conexao = Conexao;
                transaction.Adiciona(tipoIdiomaBalancaNegocio);

                // base.Salva writes the main row first. The child sets are touched only if it
                // succeeds, and from this point Codigo is converted to int for every child key.
                if (base.Salva())
                {
                    // The RAM set is replaced, not merged. For example, if the stored set had RAMs
                    // 1, 2 and 3 and the list now holds 2 and 4, all three rows are deleted and
                    // two new rows are inserted.
                    ramNegocio.ExcluiPorCodigoTipoBalanca(Convert.ToInt32(this.Codigo));

                    foreach (var ram in this.FListaRAMsTipoBalanca)
                    {
                        ram.CodTipoBalanca = Convert.ToInt32(this.Codigo);
                        ramNegocio.FRamTipoBalancaTO = ram;
                        // NovoRegistro is forced to true on every pass, so each RAM is inserted as
                        // a new row after the delete above.
                        ramNegocio.NovoRegistro = true;
                        if (!ramNegocio.Salva())
                        {
                            // One failed child insert rolls back the whole transaction, including
                            // the main row and any children already written, and returns false;
                            // the finally block still closes the connection.
                            transaction.RollBackTransaction();
                            return false;
                        }
                    }

                    // Sound cards follow the same delete-then-insert pattern, with the same
                    // rollback on the first failure.
                    cartaoSomNegocio.ExcluiPorCodigoTipoBalanca(Convert.ToInt32(this.Codigo));

                    foreach (var cartaSom in this.FListaCartoesSomTipoBalanca)
                    {
                        cartaSom.CodigoTipoBal = Convert.ToInt32(this.Codigo);
                        cartaoSomNegocio.FCartaoSomTipoBalancaTO = cartaSom;
                        cartaoSomNegocio.NovoRegistro = true;
                        if (!cartaoSomNegocio.Salva())
                        {
                            transaction.RollBackTransaction();
                            return false;
                        }
                    }

                    // Communication means come from the TO's ListaMeioComunicacaoTipoBal rather
                    // than a property of this class; each entry is inserted as a pair of the
                    // scale-type key and the communication-mean key.
                    meioComunicacaoNegocio.ApagaMeiosComPorTipoBalanca(Convert.ToInt32(this.Codigo));

                    foreach (MeioComunicacaoTO meioComunicacao in this.FTipoBalancaTO.ListaMeioComunicacaoTipoBal)
                    {
                        meioComunicacaoNegocio.InsereMeiosComPorTipoBalanca(Convert.ToInt32(this.Codigo), Convert.ToInt32(meioComunicacao.Codigo));
                    }

                    tipoIdiomaBalancaNegocio.ApagaIdiomaPorTipoBalanca(Convert.ToInt32(this.Codigo));
                    // Unlike the other three sets, the language list may be null or empty; in that
                    // case the stored languages are only deleted.
                    if (FTipoBalancaTO.Idiomas != null && FTipoBalancaTO.Idiomas.Any())
                    {
                        foreach (var idioma in FTipoBalancaTO.Idiomas)
                        {
                            tipoIdiomaBalancaNegocio.InsereIdiomaPorTipoBalanca(Convert.ToInt32(this.Codigo), Convert.ToInt32(idioma.CodigoDoIdioma));
                        }
                    }

                    // The commit happens only after all four child sets have been rewritten;
                    // retorno becomes true only on this path.
                    transaction.CommitTransaction();
                    retorno = true;
                }
                else
                {
                    // When base.Salva reports failure, nothing else has been written, and the
                    // method returns false.
                    transaction.RollBackTransaction();
                }
            }
            catch (SqlException sqlError)
            {
                // Database errors roll back, are logged with the current user's code, and are
                // passed to TrataErro; the method then returns false.
                transaction.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, sqlError, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataErro(sqlError);
            }
            catch (Exception error)
            {
                transaction.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, error, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);

                // Any other error stores its message for the UI, and it is rethrown only when
                // ChamaErroEvento returns false.
                MensagemErroCadastro = error.Message;

                if (!ChamaErroEvento())
                {
                    throw error;
                }
            }
            finally
            {
                // The connection is closed on every path, including the early returns inside the
                // child loops.
                FinalizaConexao();
            }

            return retorno;
        }

        /// <summary>
        /// Visualização e manutenção dos TipoBalanca.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            // The interface version always excludes inactive scale types.
            return SelecionaTOs(false);
        }

        /// <summary>
        /// Visualização e manutenção dos TipoBalanca.
        /// Retorna a lista de tipos de balança, e caso parametro seja true, traz os inativos também.
        /// </summary>
        public List<AbstractTO> SelecionaTOs(bool IncluiInativo = false)
        {
            List<AbstractTO> TOs = new List<AbstractTO>();
            // Every row comes back from the query and inactive ones are dropped in memory. For
            // example, 5 rows with 2 inactive return 3 TOs when IncluiInativo is false.
            DataSet ds = Seleciona("selecionarTodos");

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dtbAtual in ds.Tables[0].Rows)
                {
                    // MontaTO runs with its defaults, so each row costs one extra query for its
                    // communication means.
                    TipoBalancaTO tipoBalanca = MontaTO(dtbAtual) as TipoBalancaTO;

                    bool add = true;
                    if (!IncluiInativo && tipoBalanca.Ativo == false)
                    {
                        add = false;
                    }

                    if (add)
                    {
                        TOs.Add(tipoBalanca);
                    }
                }
            }

            return TOs;
        }

        /// <summary>
        /// Looks up one scale type by numeric code and returns null when no row matches.
        /// </summary>
        public TipoBalancaTO SelecionaPorCodigo(int codigo, bool selecionaImagem = true, bool selecionaMeioComunicacao = true)
        {
            TipoBalancaTO retorno = null;

            // The full parameter array is built from the current TO, and only the key at index 0
            // is replaced with the requested code.
            SqlParameter[] parametros = ObtemParametros();
            parametros[0] = new SqlParameter("@TPB_CODIGO", codigo);

            DataSet ds = Seleciona("selecionarPorCodigo", parametros);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                retorno = new TipoBalancaTO();

                DataRow dtbAtual = ds.Tables[0].Rows[0];

                // Besides returning a TO, this call loads the found row into this object (Codigo,
                // FTipoBalancaTO, NovoRegistro) and raises the data-updated event.
                AtualizaDados(ds);

                // The returned TO is a separate instance built with the caller's flags. With
                // selecionaImagem false, its Fotobalanca is null even though FTipoBalancaTO
                // received the image through AtualizaDados.
                retorno = (TipoBalancaTO)MontaTO(dtbAtual, selecionaImagem, selecionaMeioComunicacao);

            }

            return retorno;
        }

        /// <summary>
        /// Returns true when the query returns at least one row for the pair of scale type and RAM;
        /// the contents of the row are not read.
        /// </summary>
        public bool ExisteCompatibilidadeMemoria(string codTipoBalanca, int codRam)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@TPB_CODIGO", codTipoBalanca);
            parametros[1] = new SqlParameter("@RAM_CODIGO", codRam);

            DataSet ds = Seleciona("existeCompatibilidadeMemoria", parametros);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the value in the first column of the first row as an int, or -1 when the query
        /// returns no rows.
        /// </summary>
        public int RetornaCodigoMemoriaRam(int codTipoBalanca)
        {
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@TPB_CODIGO", codTipoBalanca);

            DataSet ds = Seleciona("selecionaTipoRam", parametros);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
            }

            return -1;
        }

        /// <summary>
        /// Retorna a lista de tipos de balança, e caso parametro seja true, traz os inativos também.
        /// A lista vem em forma de dicionario, com chave sendo o codigo do tipo de balança.
        /// </summary>
        public IDictionary<string, AbstractTO> SelecionaDicionarioTOs(bool IncluiInativo = false)
        {
            // Same filtering as SelecionaTOs, keyed by the TO's string Codigo; Dictionary.Add
            // throws ArgumentException if two rows ever share a code.
            IDictionary<string, AbstractTO> TOs = new Dictionary<string, AbstractTO>();
            DataSet ds = Seleciona("selecionarTodos");

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dtbAtual in ds.Tables[0].Rows)
                {
                    TipoBalancaTO tipoBalanca = MontaTO(dtbAtual) as TipoBalancaTO;

                    bool add = true;
                    if (!IncluiInativo && tipoBalanca.Ativo == false)
                    {
                        add = false;
                    }

                    if (add)
                    {
                        TOs.Add(tipoBalanca.Codigo, tipoBalanca);
                    }
                }
            }

            return TOs;
        }

        /// <summary>
        /// Retorna um TO através do dataRow.
        /// </summary>
        /// <param name="selecionaImagem">
        ///  Caso true, traz a imagem da balança
        /// Caso false, não traz a imagem
        /// </param>
        private AbstractTO MontaTO(DataRow drAtual, bool selecionaImagem = true, bool selecionaMeioComunicacao = true)
        {
            TipoBalancaTO tipoBalancaTO = new TipoBalancaTO();

            tipoBalancaTO.Codigo = drAtual["TPB_CODIGO"].ToString();
            tipoBalancaTO.Nome = Convert.ToString(drAtual["TPB_NOME"]);
            tipoBalancaTO.Data = Convert.ToDateTime(drAtual["TPB_DATA"]);
            tipoBalancaTO.Observacoes = Componentes.Metodos.NullAsString(drAtual["TPB_OBSERVACOES"]);
            tipoBalancaTO.Sobrecarga = Convert.ToBoolean(drAtual["TPB_SOBRECARGA"]);
            tipoBalancaTO.Tolerancia = Convert.ToBoolean(drAtual["TPB_TOLERANCIA"]);
            tipoBalancaTO.AcumulaTransacao = Convert.ToBoolean(drAtual["TPB_ACUM_TRANSACAO"]);
            tipoBalancaTO.AcumulaEtiqueta = Convert.ToBoolean(drAtual["TPB_ACUM_ETIQUETA"]);
            // MTC_CODIGO is converted from DBNull to null and cast to int?, so a NULL column
            // leaves no keyboard model.
            tipoBalancaTO.CodigoModeloTecladoAssociado = (int?)Componentes.Metodos.DBNullAsNull(drAtual["MTC_CODIGO"]);
            tipoBalancaTO.PossuiMensagem = Convert.ToBoolean(drAtual["TPB_POSSUI_MENSAGEM"]);
            tipoBalancaTO.PossuiTeclado = Convert.ToBoolean(drAtual["TPB_POSSUI_TECLADO"]);
            tipoBalancaTO.PossuiMemoria = Convert.ToBoolean(drAtual["TPB_POSSUI_MEMORIA"]);
            tipoBalancaTO.PossuiEtiqueta = Convert.ToBoolean(drAtual["TPB_POSSUI_ETIQUETA"]);
            tipoBalancaTO.Ativo = Convert.ToBoolean(drAtual["TPB_ATIVA"]);
            tipoBalancaTO.CodigoDoHardwareAutoManager = Componentes.Metodos.DBNullAsString(drAtual["TPB_COD_HARD_AUTOMANAGER"]);
            tipoBalancaTO.CodigoTipoHardwareAutoManager = Componentes.Metodos.DBNullAsString(drAtual["TPB_TIPO_HARD_AUTOMANAGER"]);
            tipoBalancaTO.ModeloTerminalAutoManager = Componentes.Metodos.DBNullAsString(drAtual["TPB_MODELO_TERMINAL_AUTOMANAGER"]);
            tipoBalancaTO.ValorTipoInformativaAutoManager = Componentes.Metodos.DBNullAsInt(drAtual["TPB_VALOR_TIPO_INFORMATIVA_AUTOMANAGER"]);
            

            // The photo starts as null and is read only when requested and present; the as cast
            // gives null if the column does not hold a byte array.
            tipoBalancaTO.Fotobalanca = null;
            if (selecionaImagem && drAtual["TPB_FOTOBALANCA"] != DBNull.Value)
            {
                tipoBalancaTO.Fotobalanca = drAtual["TPB_FOTOBALANCA"] as byte[];
            }

            if (selecionaMeioComunicacao)
            {
                // A new MeioComunicacaoNegocio is created for each row, so building N TOs this way
                // runs N extra queries.
                MeioComunicacaoNegocio meioComunicacaoNegocio = new MeioComunicacaoNegocio(NumeroUnidadeNegocio);
                meioComunicacaoNegocio.Link(this);

                foreach (MeioComunicacaoTO meioComunicacao in meioComunicacaoNegocio.SelecionaPorTipoBalanca(Convert.ToInt32(tipoBalancaTO.Codigo)))
                {
                    tipoBalancaTO.ListaMeioComunicacaoTipoBal.Add(meioComunicacao);
                }
            }
            // The compatible type keeps NULL as a null int rather than zero.
            tipoBalancaTO.TipoBalancaCompativel = Componentes.Metodos.DBNullAsIntNullable(drAtual["TPB_CODIGO_COMPATIVEL"]);
            tipoBalancaTO.NumeroDaUnidadeDeNegocio = NumeroUnidadeNegocio;
            // Only a delegate to TipoIdiomaBalancaNegocio.SelecionaTosPorId is stored, not its
            // result, so no language query runs while the TO is built.
            tipoBalancaTO.SelecionaIdiomaToPorIdHandler = TipoIdiomaBalancaNegocio.SelecionaTosPorId;
            return tipoBalancaTO;
        }

        /// <summary>
        /// Returns true when the query returns at least one row for the sound card and scale type;
        /// the parameter order here differs from ExisteCompatibilidadeMemoria.
        /// </summary>
        public bool ExisteCompatibilidadeCartaoSom(int codCartaoSom, int codTipoBalanca)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@CTS_CODIGO", codCartaoSom);
            parametros[1] = new SqlParameter("@TPB_CODIGO", codTipoBalanca);

            DataSet ds = Seleciona("existeCompatibilidadeCartaoSom", parametros);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }

            return false;
        }
        #endregion Métodos

        #region Consultas

        /// <summary>
        /// Scale types linked to one language, with the same in-memory filter for inactive records
        /// and the same extra query per row from MontaTO.
        /// </summary>
        public IEnumerable<AbstractTO> SelecionaTiposDeBalancaPorIdioma(int codigoIdioma, bool IncluiInativo = false)
        {
            List<SqlParameter> @params = new List<SqlParameter>
            {
                new SqlParameter("@IDM_CODIGO", codigoIdioma)
            };

            var TOs = new List<AbstractTO>();
            DataSet ds = Seleciona("selecionaTodosPorIdioma", @params.ToArray());

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dtbAtual in ds.Tables[0].Rows)
                {
                    TipoBalancaTO tipoBalanca = MontaTO(dtbAtual) as TipoBalancaTO;

                    bool add = true;
                    if (!IncluiInativo && tipoBalanca.Ativo == false)
                    {
                        add = false;
                    }

                    if (add)
                    {
                        TOs.Add(tipoBalanca);
                    }
                }
            }

            return TOs;
        }

        /// <summary>
        /// The default language is looked up with the store-or-matrix unit number rather than this
        /// object's unit, and that business object is disposed before the scale types are queried.
        /// </summary>
        public IEnumerable<AbstractTO> SelecionaTiposDeBalancaPorIdiomaDefault(bool IncluiInativo = false)
        {
            IdiomaTO idioma;
            using (var negocio = new IdiomaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                idioma = negocio.SelecionaDefault();
            }

            // The language code is converted from its string form with Convert.ToInt32 and passed
            // on with the caller's inactive flag.
            return SelecionaTiposDeBalancaPorIdioma(Convert.ToInt32(idioma.Codigo), IncluiInativo);
        }
        #endregion

        #region Interface ICadastro

        /// <summary>
        /// The ICadastro members below are explicit implementations that only read and write the
        /// matching base-class members, so the interface and the class share the same state.
        /// </summary>
        int ICadastro.ValorCampoSequencial
        {
            get
            {
                return base.ValorCampoSequencial;
            }
            set
            {
                base.ValorCampoSequencial = value;
            }
        }
        string ICadastro.IndiceAtual
        {
            get
            {
                return base.IndiceAtual;
            }
            set
            {
                base.IndiceAtual = value;
            }
        }
        bool ICadastro.NovoRegistro
        {
            get
            {
                return base.NovoRegistro;
            }
            set
            {
                base.NovoRegistro = value;
            }
        }
        string ICadastro.Chave
        {
            get
            {
                return base.Chave;
            }
            set
            {
                base.Chave = value;
            }
        }
        string ICadastro.MensagemErroCadastro
        {
            get
            {
                return base.MensagemErroCadastro;
            }
            set
            {
                base.MensagemErroCadastro = value;
            }
        }
        Exception ICadastro.UltimaExcecao
        {
            get
            {
                return base.UltimaExcecao;
            }
            set
            {
                base.UltimaExcecao = value;
            }
        }
        string ICadastro.Ordem
        {
            get
            {
                return base.Ordem;
            }
            set
            {
                base.Ordem = value;
            }
        }
        string ICadastro.CamposCadastro
        {
            get
            {
                return base.CamposCadastro;
            }
            set
            {
                base.CamposCadastro = value;
            }
        }
        string ICadastro.Join
        {
            get
            {
                return base.Join;
            }
            set
            {
                base.Join = value;
            }
        }
        string ICadastro.GroupBy
        {
            get
            {
                return base.GroupBy;
            }
            set
            {
                base.GroupBy = value;
            }
        }
        bool ICadastro.UtilizaSP
        {
            get
            {
                return base.UtilizaSP;
            }
            set
            {
                base.UtilizaSP = value;
            }
        }
        bool ICadastro.RealizaAuditoria
        {
            get
            {
                return base.RealizaAuditoria;
            }
            set
            {
                base.RealizaAuditoria = value;
            }
        }
        string ICadastro.NomeCampoSequencial
        {
            get
            {
                return base.NomeCampoSequencial;
            }
            set
            {
                base.NomeCampoSequencial = value;
            }
        }
        /// <summary>
        /// Navigation, listing, counting and key checks through ICadastro go straight to the base
        /// class, which uses the Tabela and Chave set in ConstroiClasse.
        /// </summary>
        void ICadastro.Anterior(SqlTransaction transacao)
        {
            base.Anterior(transacao);
        }
        DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(baixarNivelIsolamento);
        }
        DataSet ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(transacao, baixarNivelIsolamento);
        }
        DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento);
        }
        void ICadastro.Primeiro(SqlTransaction transacao)
        {
            base.Primeiro(transacao);
        }
        void ICadastro.Proximo(SqlTransaction transacao)
        {
            base.Proximo(transacao);
        }
        string ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro)
        {
            return base.ProximoCodigoParaCadastro(transaction, campoInteiro);
        }
        int ICadastro.QuantidadeRegistros(SqlTransaction transacao)
        {
            return base.QuantidadeRegistros(transacao);
        }
        int ICadastro.RetornaChecksumTabela(SqlTransaction transacao)
        {
            return base.RetornaChecksumTabela(transacao);
        }
        void ICadastro.Ultimo(SqlTransaction transacao)
        {
            base.Ultimo(transacao);
        }
        bool ICadastro.ValidaChave(int Codigo)
        {
            return base.ValidaChave(Codigo);
        }
        #endregion
        #region IAcessoBanco Members
        /// <summary>
        /// The IAcessoBanco members below forward to the base class in the same way; setting
        /// Conexao through the interface changes the same connection that Salva shares with its
        /// children.
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado
        {
            get
            {
                return base.TrabalharDesconectado;
            }
            set
            {
                base.TrabalharDesconectado = value;
            }
        }
        string IAcessoBanco.StringConexao
        {
            get
            {
                return base.StringConexao;
            }
            set
            {
                base.StringConexao = value;
            }
        }
        SqlConnection IAcessoBanco.Conexao
        {
            get
            {
                return base.Conexao;
            }
            set
            {
                base.Conexao = value;
            }
        }
        string IAcessoBanco.CamposListaRegistro
        {
            get
            {
                return base.CamposListaRegistro;
            }
            set
            {
                base.CamposListaRegistro = value;
            }
        }
        bool IAcessoBanco.ControleTransacionalViaSQLTransaction
        {
            get
            {
                return base.ControleTransacionalViaSQLTransaction;
            }
            set
            {
                base.ControleTransacionalViaSQLTransaction = value;
            }
        }
        bool IAcessoBanco.UtilizaConexaoMatriz
        {
            get
            {
                return base.UtilizaConexaoMatriz;
            }
            set
            {
                base.UtilizaConexaoMatriz = value;
            }
        }
        int IAcessoBanco.NumeroUnidadeNegocio
        {
            get
            {
                return base.NumeroUnidadeNegocio;
            }
            set
            {
                base.NumeroUnidadeNegocio = value;
            }
        }
        /// <summary>
        /// Opening the connection through the interface is the same call that Salva makes before it
        /// begins its transaction.
        /// </summary>
        void IAcessoBanco.AbreConexao()
        {
            base.AbreConexao();
        }
        void IAcessoBanco.CarregaCamposListaRegistro(DataSet dsTraduzido)
        {
            base.CarregaCamposListaRegistro(dsTraduzido);
        }
        DateTime IAcessoBanco.DataEHoraServidor()
        {
            return base.DataEHoraServidor();
        }
        /// <summary>
        /// Commands and queries sent through the interface run on the base class's connection, with
        /// the given parameters passed through unchanged.
        /// </summary>
        int IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros)
        {
            return base.ExecutaComando(comandoSQL, parametros);
        }
        object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
        {
            return base.ExecutaQueryScalar(Query, baixarNivelIsolamento);
        }
        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
        }
        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
        }
        DataSet IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Query, baixarNivelIsolamento);
        }
        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }
        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        }
        DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }
        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }
        /// <summary>
        /// Returns whatever connection string the base class currently resolves; nothing is added
        /// here.
        /// </summary>
        string IAcessoBanco.RetornaStringConexaoAtual()
        {
            return base.RetornaStringConexaoAtual();
        }

        #endregion
    }
}

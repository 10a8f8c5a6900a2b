/*
 * Keeps one keyboard key assignment in memory (keyboard, layer, key, item, option, three text
 * lines and an image) and moves it between the database, transfer objects and exports. Rows come
 * in through AtualizaDados or MontaTeclaTecladoTO, and go out through ObtemParametros, which
 * Salva, MaxCodigo and the base class use for stored procedure calls. ValidaSalvar checks the
 * current fields, and Validar turns its exceptions into a message string. Other methods query or
 * unlink keys by keyboard, layer and key, wrap a key's text into fixed-width lines, and export
 * keyboards and their keys as text or as two Excel sheets.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.EntidadesImportacao;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Exportacao;
using Alnolor.MGV7.Negocio.Importacao;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class TeclaTecladoNegocio : AbstractNegocio, ITeclaTecladoNegocio
    {
        /// <summary>
        /// The three text fields start empty, not null, so a new instance passes the length checks
        /// and ObtemParametros sends NULL for each.
        /// </summary>
        private string FTexto1 = string.Empty;
        private string FTexto2 = string.Empty;
        private string FTexto3 = string.Empty;
        /// <summary>
        /// Starts as null, meaning no image, as after LimpaCampos or a load with a null image.
        /// </summary>
        private byte[] FImagem = null;
        /// <summary>
        /// Backing field for the ItemNegocio property below; stays null until that property is
        /// first read.
        /// </summary>
        private ItemNegocio FItemNegocio;

        /// <summary>
        /// Creates the item business object on first use with this object's unit number and links
        /// it to this object; later reads reuse the same instance.
        /// </summary>
        private ItemNegocio ItemNegocio
        {
            get
            {
                if (FItemNegocio == null)
                {
                    FItemNegocio = new ItemNegocio(this.NumeroUnidadeNegocio);
                    FItemNegocio.Link(this);
                }

                return FItemNegocio;
            }
        }

        private int FCodTeclado;
        public int CodTeclado
        {
            get { return FCodTeclado; }
            set { FCodTeclado = value; }
        }

        private int FLayerTeclado;
        public int LayerTeclado
        {
            get { return FLayerTeclado; }
            set { FLayerTeclado = value; }
        }

        private int FTecla;
        public int Tecla
        {
            get { return FTecla; }
            set { FTecla = value; }
        }

        private int FCodItem;
        public int CodItem
        {
            get { return FCodItem; }
            set { FCodItem = value; }
        }

        private int FOpcao;
        public int Opcao
        {
            get { return FOpcao; }
            set { FOpcao = value; }
        }

        public string Texto1
        {
            get { return FTexto1; }
            set { FTexto1 = value; }
        }

        public string Texto2
        {
            get { return FTexto2; }
            set { FTexto2 = value; }
        }

        public string Texto3
        {
            get { return FTexto3; }
            set { FTexto3 = value; }
        }

        public byte[] Imagem
        {
            get { return FImagem; }
            set { FImagem = value; }
        }

        /// <summary>
        /// Sets the table and key column names; both constructors call this so the base class
        /// always knows which table and key this object works on.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbTeclasTeclado";
            Chave = "TTC_CODIGO";
        }

        public TeclaTecladoNegocio()
        {
            ConstroiClasse();
        }

        public TeclaTecladoNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Loads the first row of the first table into the fields; any further rows are ignored.
        /// Nullable text columns become null here, while LimpaCampos uses empty strings;
        /// ObtemParametros sends NULL for both. An empty table clears the fields instead, and the
        /// updated-data event fires in both cases.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];

                CodTeclado = Convert.ToInt32(drAtual["TCL_CODIGO"]);
                LayerTeclado = Convert.ToInt32(drAtual["TTC_LAYER_TECLADO"]);
                Tecla = Convert.ToInt32(drAtual["TTC_TECLA"]);
                CodItem = Convert.ToInt32(drAtual["ITN_CODIGO"]);
                Opcao = Convert.ToInt32(drAtual["TTC_OPCAO"]);
                if (drAtual["TTC_TEXTO1"] != DBNull.Value)
                {
                    Texto1 = Convert.ToString(drAtual["TTC_TEXTO1"]);
                }
                else
                {
                    Texto1 = null;
                }
                if (drAtual["TTC_TEXTO2"] != DBNull.Value)
                {
                    Texto2 = Convert.ToString(drAtual["TTC_TEXTO2"]);
                }
                else
                {
                    Texto2 = null;
                }
                if (drAtual["TTC_TEXTO3"] != DBNull.Value)
                {
                    Texto3 = Convert.ToString(drAtual["TTC_TEXTO3"]);
                }
                else
                {
                    Texto3 = null;
                }
                if (drAtual["TTC_IMAGEM"] != DBNull.Value)
                {
                    Imagem = (byte[])drAtual["TTC_IMAGEM"];
                }
                else
                {
                    Imagem = null;
                }
            }
            else
            {
                LimpaCampos();
            }

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Copies a transfer object into the fields; a null argument changes nothing and, unlike
        /// the DataSet overload, raises no event. Codigo is not copied.
        /// </summary>
        public void AtualizaDados(TeclaTecladoTO teclasTecladoTO)
        {
            if (teclasTecladoTO != null)
            {
                CodItem = teclasTecladoTO.CodItem;
                CodTeclado = teclasTecladoTO.CodTeclado;
                LayerTeclado = teclasTecladoTO.LayerTeclado;
                Opcao = teclasTecladoTO.Opcao;
                Tecla = teclasTecladoTO.Tecla;
                // Opcao picks what the key shows: 0 keeps the three text lines and drops the
                // image, any other value keeps the image and drops the texts, so the two are never
                // stored together.
                if (Opcao == 0)
                {
                    Texto1 = teclasTecladoTO.Texto1;
                    Texto2 = teclasTecladoTO.Texto2;
                    Texto3 = teclasTecladoTO.Texto3;
                    Imagem = null;
                }
                else
                {
                    Texto1 = null;
                    Texto2 = null;
                    Texto3 = null;
                    Imagem = teclasTecladoTO.Imagem;
                }
            }
        }

        /// <summary>
        /// Resets every field, including Codigo, to its empty value, then raises the empty-record
        /// event.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            CodTeclado = 0;
            LayerTeclado = 0;
            Tecla = 0;
            CodItem = 0;
            Opcao = 0;
            Texto1 = string.Empty;
            Texto2 = string.Empty;
            Texto3 = string.Empty;
            Imagem = null;

            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Builds the ten parameters in a fixed order for the stored procedures; MaxCodigo and the
        /// base class use this same array.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] arrParametros = new SqlParameter[10];
            arrParametros[0] = new SqlParameter("@TTC_CODIGO", Codigo);
            arrParametros[1] = new SqlParameter("@TCL_CODIGO", CodTeclado);
            arrParametros[2] = new SqlParameter("@TTC_LAYER_TECLADO", LayerTeclado);
            arrParametros[3] = new SqlParameter("@TTC_TECLA", Tecla);
            arrParametros[4] = new SqlParameter("@ITN_CODIGO", CodItem);
            arrParametros[5] = new SqlParameter("@TTC_OPCAO", Opcao);

            // Null and empty text both go to the database as NULL, so an empty string is never
            // stored.
            if (!string.IsNullOrEmpty(Texto1))
            {
                arrParametros[6] = new SqlParameter("@TTC_TEXTO1", Texto1);
            }
            else
            {
                arrParametros[6] = new SqlParameter("@TTC_TEXTO1", DBNull.Value);
            }
            if (!string.IsNullOrEmpty(Texto2))
            {
                arrParametros[7] = new SqlParameter("@TTC_TEXTO2", Texto2);
            }
            else
            {
                arrParametros[7] = new SqlParameter("@TTC_TEXTO2", DBNull.Value);
            }
            if (!string.IsNullOrEmpty(Texto3))
            {
                arrParametros[8] = new SqlParameter("@TTC_TEXTO3", Texto3);
            }
            else
            {
                arrParametros[8] = new SqlParameter("@TTC_TEXTO3", DBNull.Value);
            }

            if (Imagem != null)
            {
                arrParametros[9] = new SqlParameter("@TTC_IMAGEM", Imagem);
            }
            else
            {
                // With no image the parameter is still declared as VarBinary, since a DBNull value
                // alone gives the parameter no binary type for the column.
                arrParametros[9] = new SqlParameter("@TTC_IMAGEM", SqlDbType.VarBinary);
                arrParametros[9].Value = System.Convert.DBNull;
            }

            return arrParametros;
        }

        /// <summary>
        /// Decides whether to insert or update, then calls the base save; the connection is
        /// finalized in every case, including after an exception.
        /// </summary>
        public override bool Salva()
        {
            try
            {
                // MaxCodigo returns true when a row already matches the current parameters, so
                // that case is saved as an existing record and any other as a new one.
                if (!MaxCodigo())
                {
                    this.NovoRegistro = true;
                }
                else
                {
                    this.NovoRegistro = false;
                }

                if (!base.Salva())
                {
                    return false;
                }
                else
                { return true; }

            }
            catch (SqlException exc)
            {
                this.TrataErro(exc);
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.CADASTROS, exc, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                return false;
            }
            catch (Exception ex)
            {
                base.MensagemErroCadastro = ex.Message;
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.CADASTROS, ex, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                if (!ChamaErroEvento())
                    throw ex;
                return false;
            }
            finally
            {
                FinalizaConexao();
            }
        }

        /// <summary>
        /// Checks run in this order and stop at the first failure: required fields, image format,
        /// item existence, layer range 1 to 20, then text lengths of at most 10 characters.
        /// </summary>
        public override void ValidaSalvar()
        {
            if (ValidaCamposObrigatorios())
            {
                throw new CampoObrigatorioException("998");
            }

            if (!VerificaImagem(Imagem))
            {
                throw new DadosInvalidosException("20500");
            }

            if (!VerificaItem(CodItem))
            {
                throw new DadosInvalidosException("20501");
            }
            if (!Validador.ValidaIntervalo(LayerTeclado, 1, 20))
            {
                throw new DadosInvalidosException("20504");
            }

            ValidaTamanhoDescricao(10);
        }

        /// <summary>
        /// Runs ValidaSalvar without throwing: any exception becomes its message in erro and a
        /// false result, and success leaves erro empty.
        /// </summary>
        public bool Validar(out string erro)
        {
            try
            {
                ValidaSalvar();
                erro = "";
                return true;
            }
            catch (Exception ex)
            {
                erro = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Each of the three text lines has its own error code; null texts pass, and the first text
        /// that is too long stops the check.
        /// </summary>
        private void ValidaTamanhoDescricao(int comprimento)
        {
            if (Texto1 != null && Texto1.Length > comprimento)
            { throw new DadosInvalidosException("20505"); }
            if (Texto2 != null && Texto2.Length > comprimento)
            { throw new DadosInvalidosException("20506"); }
            if (Texto3 != null && Texto3.Length > comprimento)
            { throw new DadosInvalidosException("20507"); }
        }

        /// <summary>
        /// Returns true when a field is missing, that is when keyboard, key or layer is still 0;
        /// callers treat true as a failure.
        /// </summary>
        private bool ValidaCamposObrigatorios()
        {
            return ((CodTeclado == 0) || (Tecla == 0) || (LayerTeclado == 0));
        }

        /// <summary>
        /// Goes through the lazily created ItemNegocio, so repeated checks share one instance.
        /// </summary>
        internal bool VerificaItem(int codItem)
        {
            return this.ItemNegocio.ExisteItem(codItem);
        }

        /// <summary>
        /// A null image counts as valid, since a key may have no image. Otherwise the bytes must
        /// decode as an image whose format is BMP or JPEG; bytes that fail to decode throw inside
        /// the try and return false.
        /// </summary>
        public bool VerificaImagem(byte[] imagemBytes)
        {
            try
            {
                if (imagemBytes != null)
                {
                    using (var ms = new MemoryStream(imagemBytes))
                    {
                        using (var img = Image.FromStream(ms))
                        {
                            return img.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Bmp) || img.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Jpeg);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs the unlink procedure for every key of the keyboard in CodTeclado, without reading
        /// any result.
        /// </summary>
        public void DesassociaTeclasPorTeclado()
        {
            SqlParameter[] arrParametros = new SqlParameter[] { new SqlParameter("@TCL_CODIGO", CodTeclado) };
            Executa("desassociaTeclasPorTeclado", arrParametros, false);
        }

        /// <summary>
        /// Runs the unlink procedure for one key, named by key, keyboard and layer through its
        /// arguments rather than the current fields.
        /// </summary>
        public void DesassociaTeclaItem(int tecla, int codTeclado, int layerTeclado)
        {
            SqlParameter[] arrParametros = new SqlParameter[] { 
                new SqlParameter("@TTC_TECLA", tecla),
                new SqlParameter("@TCL_CODIGO", codTeclado),
                new SqlParameter("@TTC_LAYER_TECLADO", layerTeclado)
            };
            Executa("desassociaTeclaItem", arrParametros, false);
        }

        /// <summary>
        /// Wraps a key's text into numLinhas lines of at most caracteresPorLinha characters each;
        /// unused lines stay empty strings. With non-empty text numLinhas must be at least 1, since
        /// the first line is read. Words that do not fit after the last line are dropped.
        /// </summary>
        public string[] FormataTextoLinhas(string texto, int numLinhas, int caracteresPorLinha)
        {
            int linha = 0;
            string[] linhas = InicializaLinhas(numLinhas);

            if (!string.IsNullOrEmpty(texto))
            {
                // Only the part before the first "$#$" marker is laid out; the rest is discarded.
                if (texto.Contains("$#$"))
                {
                    texto = texto.Substring(0, texto.IndexOf("$#$"));
                }

                texto = texto.TrimEnd();
                texto = texto.TrimStart();

                // Splits on single spaces, so repeated spaces give empty words, which still add a
                // space to the current line.
                foreach (string pal in texto.Split(' '))
                {
                    // A word longer than a line is cut to the line width and gets a line of its
                    // own, starting on a fresh line if the current one has text. With width 6,
                    // "ABCDEFGH" becomes "ABCDEF" and the next word starts on the following line.
                    if (pal.Length > caracteresPorLinha)
                    {
                        if (linhas[linha].Length > 0)
                        {
                            linha++;
                            if (linha == numLinhas)
                            {
                                break;
                            }
                        }
                        linhas[linha] = pal.Substring(0, caracteresPorLinha);
                        linha++;
                        if (linha == numLinhas)
                        {
                            break;
                        }
                        continue;
                    }

                    // The check counts the trailing space already on the line but not the one
                    // appended now, so a line can reach width plus one before the final trim.
                    // Example with 3 lines of 6: "CAFE COM LEITE" gives "CAFE " (0+4<=6), then
                    // "COM" does not fit (5+3=8) and moves on, and likewise "LEITE", giving
                    // "CAFE", "COM", "LEITE" after trimming.
                    if ((linhas[linha].Length + pal.Length) <= caracteresPorLinha)
                    {
                        linhas[linha] += pal + " ";
                    }
                    else
                    {
                        // On the last line a word that does not fit ends the layout instead of
                        // moving past the array.
                        if (linha >= numLinhas - 1)
                        {
                            break;
                        }
                        linha++;
                        linhas[linha] += pal + " ";
                    }
                }

                linhas = RetiraEspacosDireita(linhas);
            }

            return linhas;
        }

        /// <summary>
        /// Removes the trailing space left by each appended word; the same array is changed in
        /// place and returned.
        /// </summary>
        private string[] RetiraEspacosDireita(string[] linhas)
        {
            for (int i = 0; i < linhas.Length; i++)
            {
                linhas[i] = linhas[i].TrimEnd();
            }

            return linhas;
        }

        /// <summary>
        /// Fills each slot with an empty string so later length checks and appends never meet null.
        /// </summary>
        private string[] InicializaLinhas(int numLinhas)
        {
            string[] linhasRetorno = new string[numLinhas];

            for (int i = 0; i < linhasRetorno.Length; i++)
            {
                linhasRetorno[i] = string.Empty;
            }

            return linhasRetorno;
        }

        /// <summary>
        /// Uses its own ItemNegocio, not the cached one, to build the item from the first matching
        /// row; returns null when the query gives no table or no rows.
        /// </summary>
        public ItemTO SelecionaItemPorTecla(int tecla)
        {
            ItemTO item = new ItemTO();
            ItemNegocio itemN = new ItemNegocio(this.NumeroUnidadeNegocio);

            SqlParameter[] arrParametros = new SqlParameter[] { new SqlParameter("@TTC_TECLA", tecla) };

            DataSet ds = Seleciona("selecionaItemPorTecla", arrParametros);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = ds.Tables[0].Rows[0];
                item = (ItemTO)itemN.MontaTO(drAtual, true, false);
            }
            else
                return null;
            return item;
        }

        /// <summary>
        /// Sends the full parameter set from ObtemParametros and returns true only when the first
        /// row's QTD_REGISTROS is non-zero; an empty result counts as not existing.
        /// </summary>
        public bool MaxCodigo()
        {
            SqlParameter[] arrParametros = ObtemParametros();
            DataSet ds = Seleciona("selecionaTeclaTecladosAssociados", arrParametros);

            bool existe = false;
            if (ds.Tables[0].Rows.Count > 0 && System.Convert.ToInt32(ds.Tables[0].Rows[0]["QTD_REGISTROS"]) != 0)
            {
                existe = true;
            }

            return existe;
        }

        /// <summary>
        /// Same count query as MaxCodigo, but with only keyboard, layer and key passed as
        /// arguments; it reads QTD_REGISTROS from the first row of the result.
        /// </summary>
        public Boolean ExisteRegistro(int codTeclado, int layerTeclado, int tecla)
        {
            SqlParameter[] arrParametros = new SqlParameter[] {
                new SqlParameter("@TTC_LAYER_TECLADO", layerTeclado),
                new SqlParameter("@TTC_TECLA", tecla),
                new SqlParameter("@TCL_CODIGO", codTeclado)
            };
            DataSet ds = Seleciona("selecionaTeclaTecladosAssociados", arrParametros);

            bool existe = false;
            if (System.Convert.ToInt32(ds.Tables[0].Rows[0]["QTD_REGISTROS"]) != 0)
            {
                existe = true;
            }

            return existe;
        }

        /// <summary>
        /// Returns the first matching assignment, or null when there is none; a database error is
        /// logged and also gives null, so callers cannot tell the two apart.
        /// </summary>
        public TeclaTecladoTO ConsultaPorTeclaTeclado(int codTeclado, int layerTeclado, int tecla)
        {
            try
            {
                TeclaTecladoTO TeclaTecladoTOAtual = null;

                SqlParameter[] arrParametros = new SqlParameter[] {
                    new SqlParameter("@TTC_LAYER_TECLADO", layerTeclado),
                    new SqlParameter("@TTC_TECLA", tecla),
                    new SqlParameter("@TCL_CODIGO", codTeclado)
                };
                DataSet ds = Seleciona("selecionaTeclasAssociadas", arrParametros);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow drAtual = ds.Tables[0].Rows[0];
                    TeclaTecladoTOAtual = new TeclaTecladoTO();
                    TeclaTecladoTOAtual = MontaTeclaTecladoTO(drAtual);
                }

                return TeclaTecladoTOAtual;
            }
            catch (SqlException se)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.CADASTROS, se, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }
            return null;
        }
        /// <summary>
        /// When tbTeclas is given its rows are mapped directly and no query runs; otherwise the
        /// keyboard and layer are queried. Returns an empty list when there are no rows and null
        /// after a logged database error.
        /// </summary>
        public IEnumerable<TeclaTecladoTO> ConsultaPorTecladoLayer(int codTeclado, int layerTeclado, DataTable tbTeclas = null)
        {
            try
            {
                TeclaTecladoTO TeclaTecladoTOAtual = null;
                List<TeclaTecladoTO> teclas = new List<TeclaTecladoTO>();

                DataTable dtRetorno = tbTeclas;
                if (tbTeclas == null)
                {
                    SqlParameter[] arrParametros = new SqlParameter[] {
                     new SqlParameter("@TTC_LAYER_TECLADO", layerTeclado),
                     new SqlParameter("@TCL_CODIGO", codTeclado)
                 };

                    DataSet ds = Seleciona("selecionaTeclasLayersAssociadas", arrParametros);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        dtRetorno = ds.Tables[0];
                    }
                }

                if (dtRetorno != null)
                {
                    foreach (DataRow drAtual in dtRetorno.Rows)
                    {
                        TeclaTecladoTOAtual = new TeclaTecladoTO();
                        TeclaTecladoTOAtual = MontaTeclaTecladoTO(drAtual);
                        teclas.Add(TeclaTecladoTOAtual);
                    }
                }

                return teclas;
            }
            catch (SqlException se)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.CADASTROS, se, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }
            return null;
        }

        /// <summary>
        /// Maps one row to a transfer object; unlike AtualizaDados, null text columns become empty
        /// strings here, while a null image stays null.
        /// </summary>
        public TeclaTecladoTO MontaTeclaTecladoTO(DataRow drAtual)
        {
            TeclaTecladoTO TeclaTecladoTOAtual = new TeclaTecladoTO();
            TeclaTecladoTOAtual.Codigo = Convert.ToString(drAtual["TTC_CODIGO"]);
            TeclaTecladoTOAtual.CodTeclado = Convert.ToInt32(drAtual["TCL_CODIGO"]);
            TeclaTecladoTOAtual.LayerTeclado = Convert.ToInt32(drAtual["TTC_LAYER_TECLADO"]);
            TeclaTecladoTOAtual.Tecla = Convert.ToInt32(drAtual["TTC_TECLA"]);
            TeclaTecladoTOAtual.CodItem = Convert.ToInt32(drAtual["ITN_CODIGO"]);
            TeclaTecladoTOAtual.Opcao = Convert.ToInt32(drAtual["TTC_OPCAO"]);
            if (drAtual["TTC_TEXTO1"] != DBNull.Value)
            {
                TeclaTecladoTOAtual.Texto1 = Convert.ToString(drAtual["TTC_TEXTO1"]);
            }
            else
            {
                TeclaTecladoTOAtual.Texto1 = string.Empty;
            }
            if (drAtual["TTC_TEXTO2"] != DBNull.Value)
            {
                TeclaTecladoTOAtual.Texto2 = Convert.ToString(drAtual["TTC_TEXTO2"]);
            }
            else
            {
                TeclaTecladoTOAtual.Texto2 = string.Empty;
            }
            if (drAtual["TTC_TEXTO3"] != DBNull.Value)
            {
                TeclaTecladoTOAtual.Texto3 = Convert.ToString(drAtual["TTC_TEXTO3"]);
            }
            else
            {
                TeclaTecladoTOAtual.Texto3 = string.Empty;
            }
            if (drAtual["TTC_IMAGEM"] != DBNull.Value)
            {
                TeclaTecladoTOAtual.Imagem = (byte[])drAtual["TTC_IMAGEM"];
            }
            else
            {
                TeclaTecladoTOAtual.Imagem = null;
            }

            return TeclaTecladoTOAtual;
        }

        /// <summary>
        /// Builds one display entry per linked key. Convert.ToString turns a NULL text into an
        /// empty string, so Descricao always has three parts separated by CR LF; texts "CAFE",
        /// "COM" and NULL give "CAFE\r\nCOM\r\n". Indice takes the key number.
        /// </summary>
        public List<TeclaTO> SelecionaTeclasAssociadas(int codTeclado, int layerTeclado)
        {
            TeclaTO TeclaTOAtual = new TeclaTO();
            List<TeclaTO> TeclasAssociadas = new List<TeclaTO>();

            SqlParameter[] arrParametros = new SqlParameter[] {
                    new SqlParameter("@TTC_LAYER_TECLADO", layerTeclado),
                    new SqlParameter("@TCL_CODIGO", codTeclado)
                 };

            DataSet ds = Seleciona("selecionaTodasTeclasAssociadas", arrParametros);

            foreach (DataRow drAtual in ds.Tables[0].Rows)
            {
                TeclaTOAtual = new TeclaTO();

                string texto1 = Convert.ToString(drAtual["TTC_TEXTO1"]);
                string texto2 = Convert.ToString(drAtual["TTC_TEXTO2"]);
                string texto3 = Convert.ToString(drAtual["TTC_TEXTO3"]);

                TeclaTOAtual.Indice = Convert.ToInt32(drAtual["TTC_TECLA"]);
                TeclaTOAtual.Descricao = string.Format("{0}\r\n{1}\r\n{2}", texto1, texto2, texto3);
                TeclaTOAtual.CodTeclado = Convert.ToInt32(drAtual["TCL_CODIGO"]);
                TeclaTOAtual.LayerTeclado = Convert.ToInt32(drAtual["TTC_LAYER_TECLADO"]);
                TeclaTOAtual.CodItem = Convert.ToInt32(drAtual["ITN_CODIGO"]);
                if (drAtual["TTC_IMAGEM"] != DBNull.Value)
                {
                    TeclaTOAtual.Imagem = (byte[])drAtual["TTC_IMAGEM"];
                }
                else
                {
                    TeclaTOAtual.Imagem = null;
                }

                TeclasAssociadas.Add(TeclaTOAtual);
            }

            return TeclasAssociadas;
        }

        /// <summary>
        /// Maps every row to a transfer object that is both key and value; Add throws if two
        /// objects count as equal under TeclaTecladoTO's equality.
        /// </summary>
        public IDictionary<TeclaTecladoTO, TeclaTecladoTO> SelecionaDicionarioTOs()
        {
            TeclaTecladoTO dadoTO;
            IDictionary<TeclaTecladoTO, TeclaTecladoTO> dicRetorno = new Dictionary<TeclaTecladoTO, TeclaTecladoTO>();

            DataSet dados = Seleciona("selecionarTodos");
            if (dados.Tables.Count > 0)
            {
                foreach (System.Data.DataRow linha in dados.Tables[0].Rows)
                {
                    dadoTO = MontaTeclaTecladoTO(linha);
                    dicRetorno.Add(dadoTO, dadoTO);
                }
            }

            return dicRetorno;
        }

        /// <summary>
        /// Same rows as SelecionaDicionarioTOs, returned as a list in query order with no duplicate
        /// check.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> lista = new List<AbstractTO>();

            DataSet dados = this.Seleciona("selecionarTodos");

            if (dados.Tables.Count > 0)
            {
                AbstractTO dadoTO;
                foreach (System.Data.DataRow linha in dados.Tables[0].Rows)
                {
                    dadoTO = MontaTeclaTecladoTO(linha);
                    lista.Add(dadoTO);
                }
            }

            return lista;
        }

        /// <summary>
        /// Loads all keyboards and all key assignments, then writes either one text export or two
        /// Excel sheets, one for keys and one for keyboards.
        /// </summary>
        public void ExportaTeclasTeclado(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            ExportacaoTeclas exportacaoTeclas = new ExportacaoTeclas(exportaArquivoTO, new LayoutArquivoTeclas(this.NumeroUnidadeNegocio), this.NumeroUnidadeNegocio);
            TecladoNegocio tecladoN = new TecladoNegocio(this.NumeroUnidadeNegocio);
            List<AbstractTO> lstTeclados = new List<AbstractTO>();
            var listaTecladoTO = tecladoN.SelecionaTOs();
            var listaTeclaTecladoTO = this.SelecionaTOs();

            // The text export gets keyboards first and their keys after them in one list; each
            // list is queried again when it is not empty.
            if (listaTecladoTO.Count > 0)
            {
                lstTeclados.AddRange(tecladoN.SelecionaTOs());
            }

            if (listaTeclaTecladoTO.Count > 0)
            {
                lstTeclados.AddRange(this.SelecionaTOs());
            }

            if (tipoExportacao == EnumTipoExportacao.TXT)
            {
                exportacaoTeclas.Exporta(lstTeclados);
            }
            else
            {
                // Exported key columns are the TO's properties without IgnoreDataMember, minus the
                // last one in the reflected list, joined with the base TO's properties; a repeated
                // column name would make Add throw.
                List<PropertyInfo> propsTeclaTecladoToJoin = typeof(TeclaTecladoTO).GetProperties().Where(pi => !Attribute.IsDefined(pi, typeof(IgnoreDataMemberAttribute))).ToList<PropertyInfo>();
                propsTeclaTecladoToJoin.RemoveAt(propsTeclaTecladoToJoin.Count - 1);

                PropertyInfo[] propsTeclaTecladoTo = typeof(AbstractTO).GetProperties()
                    .Where(pi => !Attribute.IsDefined(pi, typeof(IgnoreDataMemberAttribute)))
                    .ToList<PropertyInfo>()
                    .Union(propsTeclaTecladoToJoin).ToArray();

                Dictionary<string, Type> propsExportacaoTeclaTeclado = new Dictionary<string, Type>();

                foreach (PropertyInfo propriedade in propsTeclaTecladoTo)
                {
                    propsExportacaoTeclaTeclado.Add(propriedade.Name, propriedade.PropertyType);
                }

                exportacaoTeclas.ExportaExcel(listaTeclaTecladoTO, propsExportacaoTeclaTeclado, string.Empty);

                // The keyboard columns are chosen the same way, then only strings and
                // non-collection types are kept, so list properties such as the layers are not
                // written to the sheet.
                List<PropertyInfo> propsTecladoToJoin = typeof(TecladoTO).GetProperties().Where(pi => !Attribute.IsDefined(pi, typeof(IgnoreDataMemberAttribute))).ToList<PropertyInfo>();
                propsTecladoToJoin.RemoveAt(propsTecladoToJoin.Count - 1);

                PropertyInfo[] propertyInfosTecladoTO = typeof(AbstractTO).GetProperties()
                    .Where(pi => !Attribute.IsDefined(pi, typeof(IgnoreDataMemberAttribute)))
                    .ToList<PropertyInfo>()
                    .Union(propsTecladoToJoin).ToArray();

                Dictionary<string, Type> propsTecladoToNestedJson = new Dictionary<string, Type>();
                foreach (PropertyInfo pTecladoTo in propertyInfosTecladoTO)
                {
                    if (pTecladoTo.PropertyType == typeof(string) || !typeof(System.Collections.IEnumerable).IsAssignableFrom(pTecladoTo.PropertyType))
                    {
                        propsTecladoToNestedJson.Add(pTecladoTo.Name, pTecladoTo.PropertyType);
                    }
                }

                // The keyboard sheet is named "TECLADO"; the key sheet above passes an empty name.
                exportacaoTeclas.ExportaExcel(listaTecladoTO, propsTecladoToNestedJson, "TECLADO");
            }
        }

        /// <summary>
        /// Valida os teclados informados e retorna as mensagens caso algum teclado não tenha layers
        /// </summary>
        /// <param name="teclados"></param>
        /// <returns></returns>
        public IEnumerable<ERetornoImp> ValidaSalvar(IEnumerable<TecladoTO> teclados)
        {
            // Null or empty input gives an empty list. Each keyboard with a null or empty layer
            // list gets one not-imported entry whose translated message includes its code;
            // keyboards with layers add nothing.
            List<ERetornoImp> retorno = new List<ERetornoImp>();

            if (teclados != null && teclados.Any())
            {
                foreach (TecladoTO itemTeclado in teclados)
                {
                    if (itemTeclado.ListaLayers == null || !itemTeclado.ListaLayers.Any())
                    {
                        retorno.Add(new ERetornoImp()
                        {
                            Importado = false,
                            Codigo = itemTeclado.Codigo,
                            Msg = string.Format(TraducaoAlnolor.TraduzTagCache(116805), itemTeclado.Codigo)
                        });
                    }                    
                }
            }
            return retorno;
        }
    }
}

/*
 * Stores and reads key assignments for keyboard layouts. Each record ties a keyboard code, a layer
 * and a key number to an item code, and carries either up to three text lines or an image, chosen
 * by Opcao. The instance properties hold one record: ValidaSalvar checks them, ObtemParametros
 * turns them into stored procedure parameters, and Salva sets NovoRegistro from MaxCodigo before
 * calling the base Salva. Read methods run named procedures through Seleciona and map rows into
 * transfer objects with MontaTeclaTecladoTO. FormataTextoLinhas wraps a caption into fixed-width
 * lines, and ExportaTeclasTeclado passes keyboards and keys together to one exporter.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Negocio.Importacao;
using Alnolor.MGV6.Comuns.EntidadesImportacao;

namespace Alnolor.MGV6.Negocio.Persistencia
{

    public class TeclaTecladoNegocio : AbstractNegocio
    {
        #region Atributos

        // Dependências de Negócio
        private ItemNegocio ItemNegocio { get { if (FItemNegocio == null) { FItemNegocio = new ItemNegocio(this.NumeroUnidadeNegocio); FItemNegocio.Link(this); } return FItemNegocio; } }
        private ItemNegocio FItemNegocio = null;
        #endregion

        #region Propriedades

        public int CodTeclado { get => FCodTeclado; set => FCodTeclado = value; }
        public int LayerTeclado { get => FLayerTeclado; set => FLayerTeclado = value; }
        public int Tecla { get => FTecla; set => FTecla = value; }
        public int CodItem { get => FCodItem; set => FCodItem = value; }
        public int Opcao { get => FOpcao; set => FOpcao = value; }
        public string Texto1 { get => FTexto1; set => FTexto1 = value; }
        public string Texto2 { get => FTexto2; set => FTexto2 = value; }
        public string Texto3 { get => FTexto3; set => FTexto3 = value; }
        public byte[] Imagem { get => FImagem; set => FImagem = value; }

        #endregion

        /// <summary>
        /// Both constructors call this, so every instance works against table tbTeclasTeclado with
        /// key column TTC_CODIGO whichever constructor is used.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbTeclasTeclado";
            this.Chave = "TTC_CODIGO";
        }
        private int FCodTeclado = 0;
        private int FLayerTeclado = 0;
        private int FTecla = 0;
        private int FCodItem = 0;
        private int FOpcao = 0;
        private string FTexto1 = string.Empty;
        private string FTexto2 = string.Empty;
        private string FTexto3 = string.Empty;
        /// <summary>
        /// Starts as null, meaning no image. LimpaCampos and AtualizaDados set it to null.
        /// </summary>
        private byte[] FImagem = null;

        public TeclaTecladoNegocio()
            : base()
        {
            ConstroiClasse();
        }

        public TeclaTecladoNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Only the first row of the first table is read. DBNull texts become null and a DBNull
        /// image becomes null. An empty table clears the fields through LimpaCampos, which raises
        /// the empty-record event. ChamaEventoDadoAtualizado is raised in both cases, so listeners
        /// see an update even after a clear.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow registro = dados.Tables[0].Rows[0];
                CodTeclado = Convert.ToInt32(registro["TCL_CODIGO"]);
                LayerTeclado = Convert.ToInt32(registro["TTC_LAYER_TECLADO"]);
                Tecla = Convert.ToInt32(registro["TTC_TECLA"]);
                CodItem = Convert.ToInt32(registro["ITN_CODIGO"]);
                Opcao = Convert.ToInt32(registro["TTC_OPCAO"]);
                if (registro["TTC_TEXTO1"] != DBNull.Value)
                    Texto1 = Convert.ToString(registro["TTC_TEXTO1"]);
                else Texto1 = null;
                if (registro["TTC_TEXTO2"] != DBNull.Value)
                    Texto2 = Convert.ToString(registro["TTC_TEXTO2"]);
                else Texto2 = null;
                if (registro["TTC_TEXTO3"] != DBNull.Value)
                    Texto3 = Convert.ToString(registro["TTC_TEXTO3"]);
                else Texto3 = null;
                if (registro["TTC_IMAGEM"] != DBNull.Value)
                    Imagem = (byte[])registro["TTC_IMAGEM"];
                else Imagem = null;
            }
            else
            {
                LimpaCampos();
            }
            this.ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Keeps text and image mutually exclusive. Opcao 0 keeps the three texts and drops the
        /// image, and any other value keeps the image and nulls the texts. For example, Opcao 1
        /// with Texto1 "PAO" and an image stores only the image. A null argument leaves every
        /// property as it was, and no event is raised here.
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
        /// Texts are reset to empty strings rather than null. ObtemParametros sends empty and null
        /// texts the same way, as DBNull, so both states save identically. ChamaEventoCadastroVazio
        /// is raised at the end.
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
            this.ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// The ten parameters are always built in the same order, and the same array also feeds
        /// MaxCodigo. Null or empty texts are sent as DBNull, so an empty caption is stored as NULL
        /// and never as an empty string.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            var paramentro = new SqlParameter[10];
            paramentro[0] = new SqlParameter("@TTC_CODIGO", Codigo);
            paramentro[1] = new SqlParameter("@TCL_CODIGO", CodTeclado);
            paramentro[2] = new SqlParameter("@TTC_LAYER_TECLADO", LayerTeclado);
            paramentro[3] = new SqlParameter("@TTC_TECLA", Tecla);
            paramentro[4] = new SqlParameter("@ITN_CODIGO", CodItem);
            paramentro[5] = new SqlParameter("@TTC_OPCAO", Opcao);
            if (!string.IsNullOrEmpty(Texto1))
                paramentro[6] = new SqlParameter("@TTC_TEXTO1", Texto1);
            else
                paramentro[6] = new SqlParameter("@TTC_TEXTO1", System.DBNull.Value);
            if (!string.IsNullOrEmpty(Texto2))
                paramentro[7] = new SqlParameter("@TTC_TEXTO2", Texto2);
            else
                paramentro[7] = new SqlParameter("@TTC_TEXTO2", System.DBNull.Value);
            if (!string.IsNullOrEmpty(Texto3))
                paramentro[8] = new SqlParameter("@TTC_TEXTO3", Texto3);
            else
                paramentro[8] = new SqlParameter("@TTC_TEXTO3", System.DBNull.Value);
            if (Imagem != null)
                paramentro[9] = new SqlParameter("@TTC_IMAGEM", Imagem);
            else
            {
                // The null image gets an explicit VarBinary type, because a parameter built only
                // from a DBNull value carries no binary type for the column.
                paramentro[9] = new SqlParameter("@TTC_IMAGEM", SqlDbType.VarBinary);
                paramentro[9].Value = DBNull.Value;
            }
            return paramentro;
        }

        /// <summary>
        /// Salva os dados referentes a entidade Tecla em Teclado na base de dados
        /// Utiliza os atributos definidos para a entidade, para a insercao ou alteração
        /// </summary>
        /// <returns>Se a insercao ou a alteracao foi realizada</returns>
        public override bool Salva()
        {
            try
            {
                // NovoRegistro is false when MaxCodigo counts at least one matching record for the
                // current parameters, and true otherwise. It is decided before base.Salva runs.
                if (!MaxCodigo()) NovoRegistro = true;
                else NovoRegistro = false;
                if (!base.Salva())
                {
                    return false;
                }
                return true;
            }
            catch (SqlException ex)
            {
                // SQL errors go to TrataErro and the log, and Salva returns false without
                // rethrowing.
                TrataErro(ex);
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Servidor, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                return false;
            }
            catch (Exception ex)
            {
                // Any other error stores its message in MensagemErroCadastro and is logged. It is
                // rethrown only when ChamaErroEvento returns false, and otherwise Salva returns
                // false.
                MensagemErroCadastro = ex.Message;
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Servidor, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                if (!ChamaErroEvento()) throw (ex);
                return false;
            }
            finally
            {
                // Runs on every path, including the rethrow, so the connection is finalized even
                // when the exception leaves Salva.
                FinalizaConexao();
            }
        }

        /// <summary>
        /// Testa se há algo errado nos valores dos atributos desta classe
        /// </summary>
        /// <exception cref="DadosInvalidosException">
        /// Exceção que informa os erros ocorridos durante a validação. São eles:
        ///         1.	O campo Layer não pode ser vazio
        ///         3.	Item não existente.
        ///         5.	A quantidade de caracteres informada é acima da permitida.
        ///         6.	O arquivo da Imagem é inválido.
        /// </exception>
        public override void ValidaSalvar()
        {
            // Checks run in this order and stop at the first failure: required fields, image
            // format, item existence, layer between 1 and 20, then text lengths of at most 10
            // characters. For example, LayerTeclado 0 fails here at the required-field check,
            // before the range check is reached. A null image passes the image check.
            if (ValidaCamposObrigatorios()) throw new CampoObrigatorioException("998");
            if (!VerificaImagem(Imagem)) throw new DadosInvalidosException("20500");
            if (!VerificaItem(CodItem)) throw new DadosInvalidosException("20501");
            if (!Validador.ValidaIntervalo(LayerTeclado, 1, 20)) throw new DadosInvalidosException("20504");
            ValidaTamanhoDescricao(10);
        }

        /// <summary>
        /// Wraps ValidaSalvar. It returns true with erro set to "" on success, or false with the
        /// message of whatever exception was thrown.
        /// </summary>
        public bool Validar(out string erro)
        {
            try
            {
                this.ValidaSalvar();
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
        /// Each text is checked on its own and raises its own exception code. Null texts are
        /// skipped. For example, with a limit of 10, an 11-character Texto2 passes the first check
        /// and throws at the second.
        /// </summary>
        private void ValidaTamanhoDescricao(int comprimento)
        {
            if (Texto1 != null && (Texto1.Length) > comprimento) throw new DadosInvalidosException("20505");
            if (Texto2 != null && (Texto2.Length) > comprimento) throw new DadosInvalidosException("20506");
            if (Texto3 != null && (Texto3.Length) > comprimento) throw new DadosInvalidosException("20507");
        }

        /// <summary>
        /// Returns true when something is missing: CodTeclado is 0, Tecla is 0, or LayerTeclado is
        /// 0. For example, CodTeclado 5, Tecla 0 and layer 1 give !(true &amp;&amp; false), which
        /// is true. CodItem is not checked here but by VerificaItem.
        /// </summary>
        private bool ValidaCamposObrigatorios()
        {
            return !(this.CodTeclado != 0 && this.Tecla != 0) || this.LayerTeclado == 0;
        }

        internal bool VerificaItem(int codItem)
        {
            return this.ItemNegocio.ExisteItem(codItem);
        }

        /// <summary>
        /// A null array counts as valid, meaning no image. Other bytes are decoded with
        /// System.Drawing and accepted only when the decoded raw format is BMP or JPEG. Bytes that
        /// fail to decode land in the catch and return false. The using blocks dispose the stream
        /// and the image.
        /// </summary>
        public bool VerificaImagem(byte[] imagemBytes)
        {
            try
            {
                if (imagemBytes != null)
                {
                    using (MemoryStream ms = new MemoryStream(imagemBytes))
                    using (Image image1 = Image.FromStream(ms))
                    {
                        return (image1.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Bmp) || image1.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Jpeg));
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
        /// Desassocia as teclas de um teclado.
        /// </summary>
        public void DesassociaTeclasPorTeclado()
        {
            // Uses the CodTeclado property rather than an argument, so it must be set before the
            // call.
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@TCL_CODIGO", CodTeclado);
            Executa("desassociaTeclasPorTeclado", parametros, false);
        }

        /// <summary>
        /// Takes the key, keyboard and layer from its arguments and ignores the instance
        /// properties.
        /// </summary>
        public void DesassociaTeclaItem(int tecla, int codTeclado, int layerTeclado)
        {
            SqlParameter[] parametros = new SqlParameter[3];
            parametros[0] = new SqlParameter("@TTC_TECLA", tecla);
            parametros[1] = new SqlParameter("@TCL_CODIGO", codTeclado);
            parametros[2] = new SqlParameter("@TTC_LAYER_TECLADO", layerTeclado);

            Executa("desassociaTeclaItem", parametros, false);
        }

        /// <summary>
        /// Always returns exactly numLinhas strings, with unused lines empty. Words are appended
        /// with a trailing space. The fit test counts the space already in the line but not the one
        /// about to be added, and the trailing spaces are trimmed at the end.
        /// </summary>
        public string[] FormataTextoLinhas(string texto, int numLinhas, int caracteresPorLinha)
        {
            int indexLinha = 0;
            string[] linhas = InicializaLinhas(numLinhas);
            if (!string.IsNullOrEmpty(texto))
            {
                // Everything from the first "$#$" onward is discarded before wrapping.
                if (texto.Contains("$#$"))
                {
                    texto = texto.Substring(0, texto.IndexOf("$#$"));
                }
                texto = texto.TrimEnd();
                texto = texto.TrimStart();

                // StringSplitOptions.None keeps empty entries. Two consecutive spaces therefore
                // yield an empty word, which appends only a space to the current line.
                string[] textoQuebrado = texto.Split(new string[] { " " }, StringSplitOptions.None);
                foreach (string parte in textoQuebrado)
                {
                    // A word longer than a line is cut to its first caracteresPorLinha characters
                    // and takes a line of its own, after the words already placed. Example with 10
                    // per line: "A ABCDEFGHIJKL" gives "A" and then "ABCDEFGHIJ".
                    if (parte.Length > caracteresPorLinha)
                    {
                        if (linhas[indexLinha].Length > 0)
                        {
                            indexLinha++;
                            // Moving past the last line stops the loop before an index beyond the
                            // array is written. Any remaining words are dropped.
                            if (indexLinha == numLinhas) break;
                        }
                        linhas[indexLinha] = parte.Substring(0, caracteresPorLinha);
                        indexLinha++;
                        if (indexLinha == numLinhas) break;
                        continue;
                    }
                    if (linhas[indexLinha].Length + parte.Length > caracteresPorLinha)
                    {
                        // On the last line, a word that does not fit ends wrapping, and later
                        // words are dropped even if they are shorter and would fit.
                        if (indexLinha >= numLinhas - 1) break;
                        indexLinha++;
                        linhas[indexLinha] = linhas[indexLinha] + parte + " ";
                        continue;
                    }
                    linhas[indexLinha] = linhas[indexLinha] + parte + " ";
                }
                // Removes the trailing space that every appended word leaves.
                linhas = RetiraEspacosDireita(linhas);
            }
            return linhas;
        }

        private string[] RetiraEspacosDireita(string[] linhas)
        {
            for (int i = 0; i < linhas.Length; i++)
            {
                linhas[i] = linhas[i].TrimEnd();
            }
            return linhas;
        }

        /// <summary>
        /// Lines start as empty strings, not null, so Length and concatenation in
        /// FormataTextoLinhas work from the first word.
        /// </summary>
        private string[] InicializaLinhas(int numLinhas)
        {
            string[] retLinhas = new string[numLinhas];

            for (int i = 0; i < retLinhas.Length; i++)
            {
                retLinhas[i] = string.Empty;
            }
            return retLinhas;
        }

        /// <summary>
        /// Searches by key number only, with no keyboard or layer filter, and maps the first row
        /// through ItemNegocio.MontaTO. It returns null when the result has no tables or no rows.
        /// </summary>
        public ItemTO SelecionaItemPorTecla(int tecla)
        {
            ItemTO itemTO = new ItemTO();
            ItemNegocio itemNegocio = new ItemNegocio(this.NumeroUnidadeNegocio);
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@TTC_TECLA", tecla);

            DataSet retDados = Seleciona("selecionaItemPorTecla", parametros);
            if (retDados.Tables.Count > 0 && retDados.Tables[0].Rows.Count > 0)
            {
                DataRow registroAtual = retDados.Tables[0].Rows[0];
                itemTO = (ItemTO)itemNegocio.MontaTO(registroAtual, true);
            }
            else
                return null;
            return itemTO;
        }

        /// <summary>
        /// Sends all ten parameters from ObtemParametros to selecionaTeclaTecladosAssociados. It
        /// returns true only when the first row's QTD_REGISTROS is nonzero, and false when there is
        /// no row or the count is zero.
        /// </summary>
        public bool MaxCodigo()
        {
            SqlParameter[] parametros = ObtemParametros();
            DataSet retDados = this.Seleciona("selecionaTeclaTecladosAssociados", parametros);
            if (retDados.Tables[0].Rows.Count > 0)
            {
                DataRow registroAtual = retDados.Tables[0].Rows[0];
                if (Convert.ToInt32(registroAtual["QTD_REGISTROS"]) != 0)
                {
                    
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Same procedure as MaxCodigo, but with only keyboard, layer and key. It reads Rows[0]
        /// directly, so it relies on the result always holding one row.
        /// </summary>
        public bool ExisteRegistro(int codTeclado, int layerTeclado, int tecla)
        {
            SqlParameter[] parametros = new SqlParameter[3];
            parametros[0] = new SqlParameter("@TTC_LAYER_TECLADO", layerTeclado);
            parametros[1] = new SqlParameter("@TTC_TECLA", tecla);
            parametros[2] = new SqlParameter("@TCL_CODIGO", codTeclado);
            DataSet retDados = this.Seleciona("selecionaTeclaTecladosAssociados", parametros);
            DataRow registroAtual = retDados.Tables[0].Rows[0];
            if (Convert.ToInt32(registroAtual["QTD_REGISTROS"]) != 0)
            {
                return true;
                
            }

            return false;
        }

        /// <summary>
        /// Returns the first matching row as a TO. It returns null both when nothing matches and
        /// when a SqlException is caught and logged. Other exceptions propagate.
        /// </summary>
        public TeclaTecladoTO ConsultaPorTeclaTeclado(int codTeclado, int layerTeclado, int tecla)
        {
            TeclaTecladoTO teclasTecladoTO = null;
            try
            {
                SqlParameter[] parametros = new SqlParameter[3];
                parametros[0] = new SqlParameter("@TTC_LAYER_TECLADO", layerTeclado);
                parametros[1] = new SqlParameter("@TTC_TECLA", tecla);
                parametros[2] = new SqlParameter("@TCL_CODIGO", codTeclado);

                DataSet retDados = this.Seleciona("selecionaTeclasAssociadas", parametros);
                if (retDados.Tables[0].Rows.Count > 0)
                {
                    DataRow registroAtual = retDados.Tables[0].Rows[0];
                    teclasTecladoTO = new TeclaTecladoTO();
                    teclasTecladoTO = MontaTeclaTecladoTO(registroAtual);                   
                }
                return teclasTecladoTO;
            }
            catch (SqlException ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Servidor, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                return null;
            }
        }

        /// <summary>
        /// Seleciona o tbTeclaTeclado correspondente pelo codTeclado e layerTeclado
        /// </summary>
        //CRGE12-MVGE-293
        public IEnumerable<TeclaTecladoTO> ConsultaPorTecladoLayer(int codTeclado, int layerTeclado, DataTable tbTeclas = null)
        {
            TeclaTecladoTO teclasTecladoTO = null;
            try
            {
                // A table passed in is mapped as is, with no database call and no filtering by
                // codTeclado or layerTeclado. Without one, the layer is queried. No rows gives an
                // empty list, and a SqlException gives null after logging.
                var dtRetorno = tbTeclas;
                List<TeclaTecladoTO> lstRetorno = new List<TeclaTecladoTO>();
                if (tbTeclas == null)
                {
                    SqlParameter[] parametros = new SqlParameter[2];
                    parametros[0] = new SqlParameter("@TTC_LAYER_TECLADO", layerTeclado);
                    parametros[1] = new SqlParameter("@TCL_CODIGO", codTeclado);
                    DataSet retDados = Seleciona("selecionaTeclasLayersAssociadas", parametros);
                    if (retDados.Tables[0].Rows.Count > 0)
                        dtRetorno = retDados.Tables[0];
                }
                if (dtRetorno != null)
                {
                    foreach (DataRow registroAtual in dtRetorno.Rows)
                    {
                        teclasTecladoTO = new TeclaTecladoTO();
                        teclasTecladoTO = MontaTeclaTecladoTO(registroAtual);
                        lstRetorno.Add(teclasTecladoTO);
                    }
                }
                return lstRetorno;
            }
            catch (SqlException ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Servidor, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                return null;
            }
        }

        /// <summary>
        /// Unlike AtualizaDados(DataSet), DBNull texts become empty strings here. A DBNull image
        /// still becomes null, and Codigo is read as a string.
        /// </summary>
        public TeclaTecladoTO MontaTeclaTecladoTO(DataRow drAtual)
        {
            TeclaTecladoTO teclasTecladoTO = new TeclaTecladoTO();
            teclasTecladoTO.Codigo = Convert.ToString(drAtual["TTC_CODIGO"]);
            teclasTecladoTO.CodTeclado = Convert.ToInt32(drAtual["TCL_CODIGO"]);
            teclasTecladoTO.LayerTeclado = Convert.ToInt32(drAtual["TTC_LAYER_TECLADO"]);
            teclasTecladoTO.Tecla = Convert.ToInt32(drAtual["TTC_TECLA"]);
            teclasTecladoTO.CodItem = Convert.ToInt32(drAtual["ITN_CODIGO"]);
            teclasTecladoTO.Opcao = Convert.ToInt32(drAtual["TTC_OPCAO"]);
            //CRGE12-MVGE-293
            // Estes campos no sistema foram alterados para preencher com String.Empty, pois se não estão preenchidos no banco, é considerado null, se considerado assim, é usado o valor do teclado.
            if (drAtual["TTC_TEXTO1"] != DBNull.Value)
                teclasTecladoTO.Texto1 = Convert.ToString(drAtual["TTC_TEXTO1"]);
            else teclasTecladoTO.Texto1 = string.Empty;
            if (drAtual["TTC_TEXTO2"] != DBNull.Value)
                teclasTecladoTO.Texto2 = Convert.ToString(drAtual["TTC_TEXTO2"]);
            else teclasTecladoTO.Texto2 = string.Empty;
            if (drAtual["TTC_TEXTO3"] != DBNull.Value)
                teclasTecladoTO.Texto3 = Convert.ToString(drAtual["TTC_TEXTO3"]);
            else teclasTecladoTO.Texto3 = string.Empty;
            if (drAtual["TTC_IMAGEM"] != DBNull.Value)
                teclasTecladoTO.Imagem = (byte[])drAtual["TTC_IMAGEM"];
            else teclasTecladoTO.Imagem = null;
            return teclasTecladoTO;
        }

        public List<TeclaTO> SelecionaTeclasAssociadas(int codTeclado, int layerTeclado)
        {
            TeclaTO teclaTO = new TeclaTO();
            List<TeclaTO> lstRetTO = new List<TeclaTO>();
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@TTC_LAYER_TECLADO", layerTeclado);
            parametros[1] = new SqlParameter("@TCL_CODIGO", codTeclado);
            var dsRetorno = Seleciona("selecionaTodasTeclasAssociadas", parametros);
            foreach (DataRow drRegistroAtual in dsRetorno.Tables[0].Rows)
            {
                teclaTO = new TeclaTO();
                // Convert.ToString turns DBNull into an empty string, so Descricao always has
                // three CRLF-separated lines. For example, "PAO" with two null texts gives
                // "PAO\r\n\r\n".
                string texto1 = Convert.ToString(drRegistroAtual["TTC_TEXTO1"]);
                string texto2 = Convert.ToString(drRegistroAtual["TTC_TEXTO2"]);
                string texto3 = Convert.ToString(drRegistroAtual["TTC_TEXTO3"]);
                teclaTO.Indice = Convert.ToInt32(drRegistroAtual["TTC_TECLA"]);
                teclaTO.Descricao = string.Format("{0}\r\n{1}\r\n{2}", texto1, texto2, texto3);
                teclaTO.CodTeclado = Convert.ToInt32(drRegistroAtual["TCL_CODIGO"]); ;
                teclaTO.LayerTeclado = Convert.ToInt32(drRegistroAtual["TTC_LAYER_TECLADO"]);
                teclaTO.CodItem = Convert.ToInt32(drRegistroAtual["ITN_CODIGO"]);
                if (drRegistroAtual["TTC_IMAGEM"] != DBNull.Value)
                    teclaTO.Imagem = (byte[])drRegistroAtual["TTC_IMAGEM"];
                else teclaTO.Imagem = null;
                lstRetTO.Add(teclaTO);
            }
            return lstRetTO;
        }

        
        /// <summary>
        /// Each TO is both key and value. Dictionary.Add throws if two rows produce TOs that
        /// compare equal under TeclaTecladoTO's equality. No tables gives an empty dictionary.
        /// </summary>
        public IDictionary<TeclaTecladoTO, TeclaTecladoTO> SelecionaDicionarioTOs()
        {
            TeclaTecladoTO TO2;
            IDictionary<TeclaTecladoTO, TeclaTecladoTO> dicRetorno = new Dictionary<TeclaTecladoTO, TeclaTecladoTO>();
            DataSet retDados = this.Seleciona("selecionarTodos");
            if (retDados.Tables.Count > 0)
            {
                foreach (DataRow registroAtual in retDados.Tables[0].Rows)
                {
                    TO2 = MontaTeclaTecladoTO(registroAtual);
                    dicRetorno.Add(TO2, TO2);
                }
            }
            return dicRetorno;
        }

        /// <summary>
        /// Same selecionarTodos query as SelecionaDicionarioTOs, returned as a list in row order.
        /// ExportaTeclasTeclado uses this method.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> tos = new List<AbstractTO>();
            DataSet retDados = this.Seleciona("selecionarTodos");
            if (retDados.Tables.Count > 0)
            {
                foreach (DataRow registroAtual in retDados.Tables[0].Rows)
                {
                    AbstractTO TO2 = MontaTeclaTecladoTO(registroAtual);
                    tos.Add(TO2);
                }
            }
            return tos;
        }

        //CancelaVendaRapida - SATIF-3386 - 15/01/2020
        public void ExportaTeclasTeclado(ExportaArquivoTO exportaArquivoTO)
        {
            // All keyboards are added to the list before all keys, so the exporter receives them
            // in that order within one list. An empty source contributes nothing.
            ExportacaoTeclas exportacaoTeclas = new ExportacaoTeclas(exportaArquivoTO, new LayoutArquivoTeclas(this.NumeroUnidadeNegocio), this.NumeroUnidadeNegocio);
            TecladoNegocio teclado = new TecladoNegocio(this.NumeroUnidadeNegocio);
            List<AbstractTO> lstExport = new List<AbstractTO>();
            List<AbstractTO> teclados = teclado.SelecionaTOs();
            List<AbstractTO> teclaTeclados = this.SelecionaTOs();
            if (teclados.Count > 0) lstExport.AddRange(teclado.SelecionaTOs());
            if (teclaTeclados.Count > 0) lstExport.AddRange(this.SelecionaTOs());
            exportacaoTeclas.Exporta(lstExport);
        }

        /// <summary>
        /// Produces one failed ERetornoImp for each keyboard whose ListaLayers is null or empty.
        /// The message is the translated tag formatted with the keyboard code. Keyboards with
        /// layers add no entry, and a null or empty input returns an empty list.
        /// </summary>
        public IEnumerable<ERetornoImp> ValidaSalvar(IEnumerable<TecladoTO> teclados)
        {
            List<ERetornoImp> eRetornoImp = new List<ERetornoImp>();
            if (teclados != null && teclados.Any())
            {
                foreach (var item in teclados)
                {
                    if (item.ListaLayers == null || !item.ListaLayers.Any())
                        eRetornoImp.Add(new ERetornoImp()
                        {
                            Importado = false,
                            Codigo = item.Codigo,
                            Msg = string.Format(TraducaoAlnolor.TraduzTagCache(116805), item.Codigo)
                        });
                }
            }
            return eRetornoImp;
        }
    }
}

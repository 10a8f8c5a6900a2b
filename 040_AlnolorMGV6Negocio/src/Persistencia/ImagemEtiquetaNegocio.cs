/*
 * Stores and prepares per-label image records, each tying an image code to a label code and
 * carrying a monochrome bitmap of the image cut to the label's area plus a slot count.
 * AssociaImagemEtiqueta checks the image's position against the label's print options, crops the
 * image through EditaImagemParaEtiqueta and sizes it with CalculaTamanhoSlot. It then saves
 * through the base class from the instance's own properties, which ObtemParametros turns into SQL
 * parameters. RecarregaImagensEtiquetas rebuilds the records by deleting each label's mappings and
 * then associating every eligible image with every label. Queries map rows into ImagemEtiquetaTO
 * through MontaTO, and EditaImagemParaTransmissao formats an image for sending without saving it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    //***************************************************************
    //** Classe para a camada de negócio das Imagens Etiquetas
    //***************************************************************
    public class ImagemEtiquetaNegocio : AbstractNegocio
    {
        #region Propriedades

        public int ImagemCodigo
        {
            get { return FImagemCodigo; }
            set { FImagemCodigo = value; }
        }

        public int EtiquetaCodigo
        {
            get { return FEtiquetaCodigo; }
            set { FEtiquetaCodigo = value; }
        }

        public int Valor
        {
            get { return FValor; }
            set { FValor = value; }
        }

        public byte[] Dados
        {
            get { return FDados; }
            set { FDados = value; }
        }
        #endregion
     
        #region Construtor

        private int FImagemCodigo = 0;

        private int FEtiquetaCodigo = 0;

        private int FValor = 0;

        /// <summary>
        /// Starts as a one-byte array rather than null, and LimpaCampos resets it to the same
        /// shape.
        /// </summary>
        private byte[] FDados = new byte[1];

        /// <summary>
        /// Both constructors call this so the base class always works against the same table name,
        /// whichever constructor is used.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbTamImgEtq";
        }

        public ImagemEtiquetaNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }
        public ImagemEtiquetaNegocio() {
            ConstroiClasse(); 
        }
        #endregion

        #region Métodos Publicos

        /// <summary>
        /// Only the first row of the first table is loaded. An empty table clears the fields, which
        /// raises the empty-record event, and then the updated event is raised as well, so callers
        /// see both.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtualizar = dados.Tables[0].Rows[0];
                this.Codigo = drAtualizar["TIE_CODIGO"].ToString();
                this.ImagemCodigo = Convert.ToInt32(drAtualizar["IMG_CODIGO"]);
                this.EtiquetaCodigo = Convert.ToInt32(drAtualizar["ETQ_CODIGO"]);
                this.Valor = Convert.ToInt32(drAtualizar["TIE_VALOR"]);
                this.Dados = (byte[])drAtualizar["TIE_DADOS"];
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        public override void LimpaCampos()
        {
            this.Codigo = String.Empty;
            this.ImagemCodigo = 0;
            this.EtiquetaCodigo = 0;
            this.Valor = 0;
            this.Dados = new byte[1];
            ChamaEventoCadastroVazio();
        }
        /// <summary>
        /// Parameter order and names mirror the properties. AssociaImagemEtiqueta sets those
        /// properties before calling Salva, so whatever they hold at that moment is what gets
        /// written.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[5];
            parametros[0] = new SqlParameter("@TIE_CODIGO", this.Codigo);
            parametros[1] = new SqlParameter("@IMG_CODIGO", ImagemCodigo);
            parametros[2] = new SqlParameter("@ETQ_CODIGO", EtiquetaCodigo);
            parametros[3] = new SqlParameter("@TIE_VALOR", Valor);
            parametros[4] = new SqlParameter("@TIE_DADOS", Dados);
                      
            return parametros;
        }

        /// <summary>
        /// Raises CampoObrigatorioException with message key "998" when the required-field check
        /// fails.
        /// </summary>
        public override void ValidaSalvar()
        {
            if (!CamposObrigatoriosPreenchidos())
                throw new CampoObrigatorioException("998");
        }

        /// <summary>
        /// Codigo must be non-blank after trimming. The other terms compare the string forms of the
        /// codes and the data against the empty string.
        /// </summary>
        private bool CamposObrigatoriosPreenchidos() {
            return (
               (!this.Codigo.Trim().Equals(string.Empty))
               && (!this.ImagemCodigo.ToString().Trim().Equals(string.Empty))
               && (!this.EtiquetaCodigo.ToString().Trim().Equals(string.Empty))
               && (!this.Dados.ToString().Trim().Equals(string.Empty))
                );
        }

        /// <summary>
        /// Remove o mapeamento da imagem com a etiqueta
        /// </summary>
        /// <param name="codEtiqueta"></param>
        public void DesassociaImagemEtiqueta(int codEtiqueta)
        {
            // Deletes every image mapping of one label through a stored command, and is the first
            // half of the rebuild in RecarregaImagensEtiquetas.
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("ETQ_CODIGO", codEtiqueta);
            Executa("excluiImagemEtiquetaPorEtiqueta", parametros, false);
        }

        /// <summary>
        /// Realiza o mapeamento da imagem na etiqueta
        /// </summary>
        /// <param name="imagem">Imagem que será inserida na etiqueta</param>
        /// <param name="etiquetaTO">Etiqueta que a imagem será salva</param>
        /// <returns>Retorna se gravado com sucesso ou não</returns>
        public bool AssociaImagemEtiqueta(ImagemTO imagem, EtiquetaTO etiquetaTO)
        {
            // A null etiquetaTO means all labels of the store are processed. Otherwise the list
            // holds just the one label passed in.
            EtiquetaNegocio etiquetaNegocio = new EtiquetaNegocio(NumeroUnidadeNegocio);
            List<EtiquetaTO> listaEtiquetas = new List<EtiquetaTO>();

            bool retorno = false;
            if (etiquetaTO == null)
            {
                listaEtiquetas = etiquetaNegocio.SelecionaEtiquetasPorLoja();
            }
            else {
                listaEtiquetas.Add(etiquetaTO);
            }

            foreach (EtiquetaTO etiqueta in listaEtiquetas)
            {
                // The flag is reset for each label, so the value returned reflects only the last
                // label in the list. With a single label, it simply tells whether that save
                // succeeded.
                retorno = false;
                bool associaImagemNoModelo = false;
                // Each position is matched against its own print option on the label. The mapping
                // is made only when that option is anything other than NaoImprimir, so, for
                // example, a header image on a label with no header printing is skipped.
                if ((int)imagem.Posicionamento == Convert.ToInt32(PosicionamentoImagemEnum.Cabecalho))
                {
                    if ((int)etiqueta.OpcImpImgCabecalho != (int)ImpressaoImagemCabecalhoEnum.NaoImprimir)
                    {
                        associaImagemNoModelo = true;
                    }
                }
                if (imagem.Posicionamento == PosicionamentoImagemEnum.Item)
                {
                    if ((int)etiqueta.OpcImpImgItem != (int)ImpressaoImagemItemEnum.NaoImprimir)
                    {
                        associaImagemNoModelo = true;
                    }
                }
                if (imagem.Posicionamento == PosicionamentoImagemEnum.Rodape)
                {
                    if ((int)etiqueta.OpcImpImgRodape != (int)ImpressaoImagemRodapeEnum.NaoImprimir)
                    {
                        associaImagemNoModelo = true;
                    }
                }

                if (associaImagemNoModelo)
                {
                    using (Bitmap imagemCorrigida = EditaImagemParaEtiqueta(imagem, etiqueta))
                    {
                        // A null bitmap comes back when the image has no bytes or its position
                        // matches no case. That label is then skipped and retorno stays false.
                        if (imagemCorrigida == null)
                            continue;
                        int tamanhoSlot = CalculaTamanhoSlot(imagemCorrigida);

                        // The same instance is reused for every label. Each save is marked as new
                        // with code "0", and all fields are overwritten here before Salva reads
                        // them.
                        this.NovoRegistro = true;
                        this.Codigo = 0.ToString();
                        this.Valor = tamanhoSlot;
                        this.Dados = FormataImagem.TrasnformaBitmapParaArrayByte(imagemCorrigida);
                        this.ImagemCodigo = Convert.ToInt32(imagem.Codigo);
                        this.EtiquetaCodigo = Convert.ToInt32(etiqueta.Codigo);

                        if (Salva())
                        {
                            retorno = true;                            
                        }
                    }
                }
            }
            return retorno;
        }

        /// <summary>
        /// Realiza o corte da imagem a ser carregado na etiqueta
        /// </summary>
        /// <param name="imagem"></param>
        /// <param name="etiqueta"></param>
        /// <returns></returns>
        public Bitmap EditaImagemParaEtiqueta(ImagemTO imagem, EtiquetaTO etiqueta)
        {
            // Decodes the stored bytes and crops them to the label's height and width for the
            // image's position. The stream and source bitmap are disposed on leaving the using
            // blocks.
            if (imagem.Imagem != null)
            {
                using (MemoryStream dadosDaImagem = new MemoryStream(imagem.Imagem))
                {
                    using (Bitmap imagemPosicao = (Bitmap)Image.FromStream(dadosDaImagem))
                    {
                        switch (imagem.Posicionamento)
                        {
                            case PosicionamentoImagemEnum.Cabecalho:
                                return FormataImagem.CortaMonocromatico(imagemPosicao, etiqueta.AlturaImgCabecalho, etiqueta.LarguraImgCabecalho);                            
                            case PosicionamentoImagemEnum.Item:
                                return FormataImagem.CortaMonocromatico(imagemPosicao, etiqueta.AlturaImgItem, etiqueta.LarguraImgItem);
                            case PosicionamentoImagemEnum.Rodape:
                                return FormataImagem.CortaMonocromatico(imagemPosicao, etiqueta.AlturaImgRodape, etiqueta.LarguraImgRodape);
                            default:
                                break;
                        }
                    }
                }                
            }
            return null;
        }
        
        /// <summary>
        /// Prepara a imagem para ser carregada na etiqueta
        /// </summary>
        /// <param name="imagem"></param>
        /// <param name="etiqueta"></param>
        /// <param name="larguraImagem"></param>
        /// <param name="alturaImagem"></param>
        /// <returns>Dados da imagem preparados para transmissao</returns>
        public List<byte[]> EditaImagemParaTransmissao(ImagemTO imagem, EtiquetaTO etiqueta, ref int larguraImagem, ref int alturaImagem)
        {
            if (imagem.Imagem != null)
            {
                using (MemoryStream dadosDaImagem = new MemoryStream(imagem.Imagem))
                {
                    using (Bitmap imagemPosicao = (Bitmap)Image.FromStream(dadosDaImagem))
                    {
                        switch (imagem.Posicionamento)
                        {
                            case PosicionamentoImagemEnum.Cabecalho:
                                // Each side is capped at the label's area for that position. For
                                // example, a 300x80 image on a 200x100 header slot becomes 200x80.
                                larguraImagem = DefineTamanhoCorreto(imagemPosicao.Width, etiqueta.LarguraImgCabecalho);
                                alturaImagem = DefineTamanhoCorreto(imagemPosicao.Height, etiqueta.AlturaImgCabecalho);
                                return FormataImagem.PreparaImagemTransmissao(imagemPosicao, alturaImagem, larguraImagem);
                            case PosicionamentoImagemEnum.Item:
                                larguraImagem = DefineTamanhoCorreto(imagemPosicao.Width, etiqueta.LarguraImgItem);
                                alturaImagem = DefineTamanhoCorreto(imagemPosicao.Height, etiqueta.AlturaImgItem);
                                return FormataImagem.PreparaImagemTransmissao(imagemPosicao, alturaImagem, larguraImagem);
                            case PosicionamentoImagemEnum.Rodape:
                                larguraImagem = DefineTamanhoCorreto(imagemPosicao.Width, etiqueta.LarguraImgRodape);
                                alturaImagem = DefineTamanhoCorreto(imagemPosicao.Height, etiqueta.AlturaImgRodape);
                                return FormataImagem.PreparaImagemTransmissao(imagemPosicao, alturaImagem, larguraImagem);
                            default:
                                break;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the smaller of the two sizes, so an image never exceeds the label area but is
        /// never enlarged.
        /// </summary>
        private int DefineTamanhoCorreto(int tamanhoImagem, int tamanhoEtiqueta) {
            if (tamanhoImagem > tamanhoEtiqueta)
                return tamanhoEtiqueta;
            else
                return tamanhoImagem;
        }

        /// <summary>
        /// Rotina para calcular o tamanho do slot para ser carregado na balanca
        /// </summary>
        /// <param name="imagem"></param>
        /// <returns></returns>
        private int CalculaTamanhoSlot(Bitmap imagem)
        {
            int tamanhoSlot;
            int larguraImagem = imagem.Width;
            int alturaImagem = imagem.Height;

            // Bytes per row at one bit per pixel, rounded up. For example, a width of 100 gives 12
            // with remainder 4, so 13 bytes.
            int oitoBits = larguraImagem / 8;
            if (larguraImagem % 8 > 0)
            {
                oitoBits++;
            }

            // How many rows fit into a 320-byte slot. Continuing the example, 320 / 13 gives 24
            // rows per slot.
            tamanhoSlot = 320 / oitoBits;

            // Slots needed for the full height, rounded up. With a height of 50, 50 / 24 is 2 with
            // remainder 2, giving 3 slots, which is the value returned and stored in Valor.
            int qtdSlots = alturaImagem / tamanhoSlot;

            if (alturaImagem % tamanhoSlot > 0)
            {
                qtdSlots++;
            }

            return qtdSlots;
        }

        /// <summary>
        /// Seleciona a imagem da etiqueta por codigo
        /// </summary>
        /// <param name="codigo"></param>
        /// <returns></returns>
        public ImagemEtiquetaTO SelecionaPorCodigo(int codigo)
        {

            // Returns null when the query yields no table or no row; otherwise only the first row
            // is mapped.
            ImagemEtiquetaTO retorno = null;

            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@TIE_CODIGO", codigo);
            DataSet dados = Seleciona("selecionarPorCodigo", parametros);
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0)
            {
                retorno = MontaTO(dados.Tables[0].Rows[0]);
            }
            return retorno;
        }

        public List<ImagemEtiquetaTO> SelecionaImagemEtiquetaPorEtiqueta(int codigoEtiqueta)
        {

            List<ImagemEtiquetaTO> retorno = new List<ImagemEtiquetaTO>();
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@ETQ_CODIGO", codigoEtiqueta);
            DataSet dados = Seleciona("selecionarImagemEtiquetaPorEtiqueta", parametros);
            // An empty result gives an empty list, never null.
            if (dados.Tables.Count > 0)
            {
                foreach (DataRow drAtual in dados.Tables[0].Rows)
                {
                    retorno.Add(MontaTO(drAtual));
                }   
            }
            return retorno;
        }

        /// <summary>
        /// Shared by every query here, so the column names must match in each stored query's
        /// result. The data column is cast straight to a byte array.
        /// </summary>
        private ImagemEtiquetaTO MontaTO(DataRow drAtual)
        {
            ImagemEtiquetaTO imagemEtiquetaRetorno = new ImagemEtiquetaTO();
            imagemEtiquetaRetorno.Codigo = drAtual["TIE_CODIGO"].ToString();
            imagemEtiquetaRetorno.ImagemCodigo = Convert.ToInt32(drAtual["IMG_CODIGO"]);
            imagemEtiquetaRetorno.EtiquetaCodigo = Convert.ToInt32(drAtual["ETQ_CODIGO"]);
            imagemEtiquetaRetorno.Valor = Convert.ToInt32(drAtual["TIE_VALOR"]);
            imagemEtiquetaRetorno.Dados = (byte[])drAtual["TIE_DADOS"];
            return imagemEtiquetaRetorno;
        }

        /// <summary>
        /// Loads every record through the "selecionarTodos" query, returned as the base TO type to
        /// satisfy the override.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> retorno = new List<AbstractTO>();
            DataSet dados = Seleciona("selecionarTodos");
            if (dados.Tables.Count > 0) {
                foreach (DataRow drAtual in dados.Tables[0].Rows) {
                    retorno.Add(MontaTO(drAtual));
                }
            }
            return retorno;
        }

        /// <summary>
        /// Looks up the slot count stored for an image on a given scale. It returns 0 when no row
        /// is found, and when several rows come back the last one's value is kept.
        /// </summary>
        internal int ConsultaValorTamanhoImagem(int codigoBalanca, int codigoImagem)
        {
            int retorno = 0;
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);
            parametros[1] = new SqlParameter("@IMG_CODIGO", codigoImagem);
            DataSet dados = Seleciona("selecionarTamanhoSlot", parametros);
            if (dados.Tables.Count > 0)
            {
                foreach (DataRow drAtual in dados.Tables[0].Rows)
                {
                    retorno = Convert.ToInt32(drAtual["TIE_VALOR"].ToString());
                }
            }
            return retorno;
        }

        /// <summary>
        /// Rebuilds all mappings from scratch, so existing rows for the store's labels are removed
        /// before any new ones are saved.
        /// </summary>
        public void RecarregaImagensEtiquetas()
        {
            #region 1 - Buscando as imagens e Etiquetas cadastradas
            ImagemNegocio imagemNegocio = new ImagemNegocio(NumeroUnidadeNegocio);
            // Both helpers are given this instance's connection string so they read from the same
            // database.
            imagemNegocio.StringConexao = StringConexao;
            List<AbstractTO> imagens = imagemNegocio.SelecionaTOs();

            EtiquetaNegocio etiquetaNegocio = new EtiquetaNegocio(NumeroUnidadeNegocio);
            etiquetaNegocio.StringConexao = StringConexao;
            List<EtiquetaTO> etiquetas = etiquetaNegocio.SelecionaEtiquetasPorLoja();
            #endregion

            #region 2 - Desassociando a imagem da etiqueta

            // Every label is cleared first, so a label whose images no longer qualify ends up with
            // no mappings at all.
            foreach (EtiquetaTO etiqueta in etiquetas)
                DesassociaImagemEtiqueta(Convert.ToInt32(etiqueta.Codigo));

            #endregion

            #region 3 - Associando a imagem a etiqueta
            foreach (ImagemTO imagem in imagens)
            {
                int codImagem = Convert.ToInt32(imagem.Codigo);
                // Only codes from 22 through 189 and from 235 upward are associated. For example,
                // 21 and 200 are skipped, while 100 and 235 are processed.
                if (codImagem > 21 && (codImagem < 190 || codImagem > 234))
                {
                    foreach (EtiquetaTO etiqueta in etiquetas)
                        AssociaImagemEtiqueta(imagem, etiqueta);
                }
            }
            #endregion

        }


        #endregion

    }
}

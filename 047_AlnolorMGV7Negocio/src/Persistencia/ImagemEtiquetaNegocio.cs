using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using FormataImagem = cloud.zalvivik.comuns.Static.FormataImagem;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class ImagemEtiquetaNegocio : AbstractNegocio, IImagemEtiquetaNegocio
    {
        #region Propriedades

        private int FImagemCodigo;
        public int ImagemCodigo
        {
            get { return FImagemCodigo; }
            set { FImagemCodigo = value; }
        }

        private int FEtiquetaCodigo;
        public int EtiquetaCodigo
        {
            get { return FEtiquetaCodigo; }
            set { FEtiquetaCodigo = value; }
        }

        private int FValor;
        public int Valor
        {
            get { return FValor; }
            set { FValor = value; }
        }

        private byte[] FDados = new byte[1];
        public byte[] Dados
        {
            get { return FDados; }
            set { FDados = value; }
        }
        #endregion

        #region Construtores
        private void ConstroiClasse()
        {
            Tabela = "tbTamImgEtq";
        }

        public ImagemEtiquetaNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        public ImagemEtiquetaNegocio()
        {
            ConstroiClasse();
        }
        #endregion

        #region Métodos Virtuais
        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row is loaded. An empty result clears every field instead.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                Codigo = drAtual["TIE_CODIGO"].ToString();
                ImagemCodigo = Convert.ToInt32(drAtual["IMG_CODIGO"]);
                EtiquetaCodigo = Convert.ToInt32(drAtual["ETQ_CODIGO"]);
                Valor = Convert.ToInt32(drAtual["TIE_VALOR"]);
                // This cast throws if TIE_DADOS is DBNull.
                Dados = (byte[])drAtual["TIE_DADOS"];

            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            ImagemCodigo = 0;
            EtiquetaCodigo = 0;
            Valor = 0;
            // One-byte placeholder, so Dados is never null while the object is live.
            Dados = new byte[1];

            ChamaEventoCadastroVazio();
        }

        protected override SqlParameter[] ObtemParametros()
        {            
            var parametros = new SqlParameter[] {
                    new SqlParameter("@TIE_CODIGO", Codigo),
                    new SqlParameter("@IMG_CODIGO", ImagemCodigo),
                    new SqlParameter("@ETQ_CODIGO", EtiquetaCodigo),
                    new SqlParameter("@TIE_VALOR", Valor),
                    new SqlParameter("@TIE_DADOS", Dados)
            };
             return parametros;
        }

        public override void ValidaSalvar()
        {
            if (!CamposObrigatoriosPreenchidos())
            {
                throw new CampoObrigatorioException("998");
            }            
        }

        private bool CamposObrigatoriosPreenchidos()
        {
            // Only Codigo can make this check fail. An int, or an array's ToString, never gives an
            // empty string.
            return (
                 !Codigo.Trim().Equals(string.Empty) &&
                 !ImagemCodigo.ToString().Trim().Equals(string.Empty) &&
                 !EtiquetaCodigo.ToString().Trim().Equals(string.Empty) &&
                 !Dados.ToString().Trim().Equals(string.Empty));
        }

        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Método que desvincula ImagemEtiqueta de Etiqueta
        /// </summary>
        /// <param name="codEtiqueta">Código da Etiqueta a ser desvinculada</param>
        public void DesassociaImagemEtiqueta(int codEtiqueta)
        {
            var parametros = new SqlParameter[] {
                    new SqlParameter("ETQ_CODIGO", codEtiqueta)
            };
            // The parameter name has no @ prefix, unlike the other calls in this class.
            Executa("excluiImagemEtiquetaPorEtiqueta", parametros, false);
        }
        /// <summary>
        /// Método que associa uma imagem a uma etiqueta
        /// </summary>
        /// <param name="imagem">Objeto com a imagem a ser associada</param>
        /// <param name="etiquetaTO">Objeto etiqueta, se for preenchido, o método associará a imagem a etiqueta selecionada
        /// se esse objeto estiver vazio, o método associará a imagem a todas as etiquetas da loja</param>
        /// <returns>True caso a imagem tenha sido associada com sucesso, false caso tenha ocorrido algum erro</returns>
        public bool AssociaImagemEtiqueta(ImagemTO imagem, EtiquetaTO etiquetaTO)
        {
            // When etiquetaTO is null, every label of the store is used. With an empty list
            // nothing is saved and the method returns false.
            using (EtiquetaNegocio etiquetaNegocio = new EtiquetaNegocio(NumeroUnidadeNegocio))
            {
                etiquetaNegocio.StringConexao = StringConexao;
                List<EtiquetaTO> etiquetas = new List<EtiquetaTO>();
                bool associada = false;

                //Se a etiqueta estiver nula, o método busca todas as etiquetas da loja.
                if (etiquetaTO == null)
                {
                    etiquetas = etiquetaNegocio.SelecionaEtiquetasPorLoja();
                }
                else
                {
                    etiquetas.Add(etiquetaTO);
                }

                //loop de todas as etiquetas que receberám a imagem vinculada a ela
                foreach (EtiquetaTO etiqueta in etiquetas)
                {
                    // associada stays true once any label in the list has been saved.
                    bool verifica = false;

                    // A label is processed only when the image's position is printed on that
                    // label. Labels set to nao_utilizar for that position are skipped, with no
                    // record saved.
                    if (imagem.Posicionamento == (PosicionamentoImagemEnum)Convert.ToInt32(PosicionamentoImagemEnum.Cabecalho)
                        && etiqueta.OpcImpImgCabecalho != OpcaoImpressaoImagemEnum.nao_utilizar)
                    {
                        verifica = true;
                    }
                    if (imagem.Posicionamento == PosicionamentoImagemEnum.Item && etiqueta.OpcImpImgItem != OpcaoImpressaoImagemEnum.nao_utilizar)
                    {
                        verifica = true;
                    }
                    if (imagem.Posicionamento == PosicionamentoImagemEnum.Rodape && etiqueta.OpcImpImgRodape != OpcaoImpressaoImagemEnum.nao_utilizar)
                    {
                        verifica = true;
                    }

                    if (verifica)
                    {
                        using (Bitmap bitmap = EditaImagemParaEtiqueta(imagem, etiqueta))
                        {
                            if (bitmap == null)
                                continue;
                            // The slot count is measured on the cropped monochrome bitmap, not on
                            // the source image. It is stored in Valor and read back by
                            // ConsultaValorTamanhoImagem.
                            int tamanhoGuardaImagem = CalculaTamanhoSlot(bitmap);

                            // These fields are set to describe a new record with code 0 before
                            // each save, so every label gets its own row rather than overwriting
                            // the previous one.
                            NovoRegistro = true;
                            Codigo = 0.ToString();
                            Valor = tamanhoGuardaImagem;
                            Dados = FormataImagem.TrasnformaBitmapParaArrayByte(bitmap);
                            ImagemCodigo = Convert.ToInt32(imagem.Codigo);
                            EtiquetaCodigo = Convert.ToInt32(etiqueta.Codigo);
                            if (Salva())
                            {
                                associada = true;
                            }
                        }
                    }
                }
                return associada;
            }
        }

        /// <summary>
        /// Edita a imagem para ser inserida em uma etiqueta - ajusta a imagem na proporção da etiqueta
        /// </summary>
        /// <param name="imagem">Objeto com um objeto image armazenado na propriedade imagem</param>
        /// <param name="etiqueta">Objeto etiqueta que possui as delimitações da imagem a ser editada</param>
        /// <returns>Retorna a imagem editada</returns>
        public Bitmap EditaImagemParaEtiqueta(ImagemTO imagem, EtiquetaTO etiqueta)
        {
            if (imagem.Imagem != null)
            {
                using (MemoryStream stream = new MemoryStream(imagem.Imagem))
                {
                    using (Bitmap image = (Bitmap)Image.FromStream(stream))
                    {
                        switch (imagem.Posicionamento)
                        {
                            case PosicionamentoImagemEnum.Cabecalho:
                                // The bitmap returned outlives the using blocks, so the caller
                                // must dispose it. Positions outside the three cases fall through
                                // and return null, and so does a null Imagem.
                                return FormataImagem.CortaMonocromatico(image, etiqueta.AlturaImgCabecalho, etiqueta.LarguraImgCabecalho);

                            case PosicionamentoImagemEnum.Item:
                                return FormataImagem.CortaMonocromatico(image, etiqueta.AlturaImgItem, etiqueta.LarguraImgItem);

                            case PosicionamentoImagemEnum.Rodape:
                                return FormataImagem.CortaMonocromatico(image, etiqueta.AlturaImgRodape, etiqueta.LarguraImgRodape);
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The two ref parameters receive the size actually used, and each is capped at the label's
        /// limit for the position. They remain unchanged when null is returned.
        /// </summary>
        public List<byte[]> EditaImagemParaTransmissao(ImagemTO imagem, EtiquetaTO etiqueta, ref int larguraImagem, ref int alturaImagem)
        {
            if (imagem.Imagem != null)
            {
                using (MemoryStream stream = new MemoryStream(imagem.Imagem))
                {
                    using (Bitmap image = (Bitmap)Image.FromStream(stream))
                    {
                        switch (imagem.Posicionamento)
                        {
                            case PosicionamentoImagemEnum.Cabecalho:
                                larguraImagem = DefineTamanhoCorreto(image.Width, etiqueta.LarguraImgCabecalho);
                                alturaImagem = DefineTamanhoCorreto(image.Height, etiqueta.AlturaImgCabecalho);
                                return FormataImagem.PreparaImagemTransmissao(image, alturaImagem, larguraImagem);

                            case PosicionamentoImagemEnum.Item:
                                larguraImagem = DefineTamanhoCorreto(image.Width, etiqueta.LarguraImgItem);
                                alturaImagem = DefineTamanhoCorreto(image.Height, etiqueta.AlturaImgItem);
                                return FormataImagem.PreparaImagemTransmissao(image, alturaImagem, larguraImagem);

                            case PosicionamentoImagemEnum.Rodape:
                                larguraImagem = DefineTamanhoCorreto(image.Width, etiqueta.LarguraImgRodape);
                                alturaImagem = DefineTamanhoCorreto(image.Height, etiqueta.AlturaImgRodape);
                                return FormataImagem.PreparaImagemTransmissao(image, alturaImagem, larguraImagem);
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the smaller of the two values, so an image is never enlarged beyond its own
        /// size.
        /// </summary>
        private int DefineTamanhoCorreto(int tamanhoImagem, int tamanhoEtiqueta)
        {
            if (tamanhoImagem > tamanhoEtiqueta)
            {
                return tamanhoEtiqueta;
            }
            else
            {
                return tamanhoImagem;
            }
        }

        /// <summary>
        /// Método que calcula o tamanho da imagem, sempre arredondando o valor para mais
        /// Ex.: Divisão de 10/3, o método trará o valor 3.333... o método arredondará para 4
        /// </summary>
        /// <param name="imagem">Imagem a ser medida</param>
        /// <returns>Inteiro com o tamanho da imagem</returns>
        private int CalculaTamanhoSlot(Bitmap imagem)
        {
            int larguraImagem = imagem.Width;
            int quantidadeColunaBytes;
            int alturaImagem = imagem.Height;
            int tamanhoGuardaImagem;
            // Bytes per pixel row, rounded up because the image is one bit per pixel. Example: a
            // width of 100 gives 100 / 8 = 12 with remainder 4, so 13 bytes.
            int quantidadeLinhasNecessarias = larguraImagem / 8;

            if (larguraImagem % 8 > 0)
            {
                quantidadeLinhasNecessarias += 1;
            }

            // Number of pixel rows that fit in one 320-byte slot. Example: 13 bytes per row gives
            // 320 / 13 = 24 rows. A width above 2560 makes this zero, and the division on the next
            // line then throws DivideByZeroException.
            quantidadeColunaBytes = 320 / quantidadeLinhasNecessarias;
            // Slots the image needs, rounded up. Example: a height of 50 with 24 rows per slot
            // gives 50 / 24 = 2 with remainder 2, so 3 slots.
            tamanhoGuardaImagem = alturaImagem / quantidadeColunaBytes;

            if (alturaImagem % quantidadeColunaBytes > 0)
            {
                tamanhoGuardaImagem += 1;
            }
            return tamanhoGuardaImagem;
        }

        /// <summary>
        /// Método que busca todos os registros de tbTamImgEtq por código
        /// </summary>
        /// <param name="codigo">Código da tbTamImgEtq que será buscada</param>
        /// <returns>Objeto com todos os dados da tbTamImgEtq com o código passado por parâmetro</returns>
        public ImagemEtiquetaTO SelecionaPorCodigo(int codigo)
        {
            ImagemEtiquetaTO imagemTO = null;

            var parametros = new SqlParameter[] {
                    new SqlParameter("@TIE_CODIGO", codigo)
            };
            var tabela = Seleciona("selecionarPorCodigo", parametros);
            // Returns null when no row matches.
            if (tabela.Tables.Count > 0 && tabela.Tables[0].Rows.Count > 0)
            {
                imagemTO = MontaTO(tabela.Tables[0].Rows[0]);
            }
            return imagemTO;
        }

        /// <summary>
        /// Método que busca todos os registros de tbTamImgEtq por etiqueta
        /// </summary>
        /// <param name="codigoEtiqueta">Código da etiqueta para da tbTamImgEtq que será buscada</param>
        /// <returns>Objeto com todos os dados da tbTamImgEtq com o código da etiqueta passado por parâmetro</returns>
        public List<ImagemEtiquetaTO> SelecionaImagemEtiquetaPorEtiqueta(int codigoEtiqueta)
        {
            var parametros = new SqlParameter[] {
                    new SqlParameter("@ETQ_CODIGO", codigoEtiqueta)
            };
            var tabela = Seleciona("selecionarImagemEtiquetaPorEtiqueta", parametros);
            var ret = new List<ImagemEtiquetaTO>();
            if (tabela.Tables.Count > 0)
            {
                foreach (DataRow row in tabela.Tables[0].Rows)
                {
                    ret.Add(MontaTO(row));
                }
            }
            return ret;
        }

        private ImagemEtiquetaTO MontaTO(DataRow drAtual)
        {
            ImagemEtiquetaTO imagemEtiquetaTO = new ImagemEtiquetaTO();

            imagemEtiquetaTO.Codigo = drAtual["TIE_CODIGO"].ToString();
            imagemEtiquetaTO.ImagemCodigo = Convert.ToInt32(drAtual["IMG_CODIGO"]);
            imagemEtiquetaTO.EtiquetaCodigo = Convert.ToInt32(drAtual["ETQ_CODIGO"]);
            imagemEtiquetaTO.Valor = Convert.ToInt32(drAtual["TIE_VALOR"]);
            imagemEtiquetaTO.Dados = (byte[])drAtual["TIE_DADOS"];
            return imagemEtiquetaTO;
        }

        public override List<AbstractTO> SelecionaTOs()
        {
            DataSet tabela = Seleciona("selecionarTodos");
            var ret = new List<AbstractTO>();

            if (tabela.Tables.Count > 0)
            {
                foreach (DataRow row in tabela.Tables[0].Rows)
                {
                    ret.Add(MontaTO(row));
                }
            }
            return ret;
        }

        internal int ConsultaValorTamanhoImagem(int codigoBalanca, int codigoImagem)
        {
            var parametros = new SqlParameter[] {
                    new SqlParameter("@BAL_CODIGO", codigoBalanca),
                    new SqlParameter("@IMG_CODIGO", codigoImagem)
            };
            int valorTamanhoImagem = 0;
            var tabela = Seleciona("selecionarTamanhoSlot", parametros);

            if (tabela.Tables.Count > 0)
            {
                foreach (var row in tabela.Tables[0].Rows)
                {
                    // If several rows come back, only the last one's TIE_VALOR is kept. With no
                    // rows the result is 0.
                    valorTamanhoImagem = Convert.ToInt32(((DataRow)row)["TIE_VALOR"].ToString());
                }
            }
            return valorTamanhoImagem;
        }

        /// <summary>
        /// Quando alterar algum dado que engloba mais de uma imagem - alterar fonte do texto, alterar o texto que foi inserido na etiqueta, trocar a imagem usada no cabeçalho, rodapé e item, esse método deverá ser chamado
        /// </summary>
        public void RecarregaImagensEtiquetas()
        {
            using (ImagemNegocio imgNegocio = new ImagemNegocio(NumeroUnidadeNegocio))
            {
                imgNegocio.StringConexao = StringConexao;
                List<AbstractTO> images = imgNegocio.SelecionaTOs();

                using (EtiquetaNegocio etqNegocio = new EtiquetaNegocio(NumeroUnidadeNegocio))
                {
                    etqNegocio.StringConexao = StringConexao;
                    List<EtiquetaTO> etiquetaTOs = etqNegocio.SelecionaEtiquetasPorLoja();

                    foreach (EtiquetaTO etiqueta in etiquetaTOs)
                    {
                        // Every link for every label of the store is removed before any is
                        // rebuilt. If an association below fails, that label is left without its
                        // images.
                        DesassociaImagemEtiqueta(Convert.ToInt32(etiqueta.Codigo));

                    }

                    foreach (ImagemTO image in images)
                    {
                        int codigoImagem = Convert.ToInt32(image.Codigo);

                        // Only codes above 21 that fall outside 190 to 234 are linked again.
                        // Images with any other code lose their links in the loop above and are
                        // not restored here.
                        if (codigoImagem > 21)
                        {
                            if (codigoImagem < 190 || codigoImagem > 234)
                            {
                                foreach (EtiquetaTO etiqueta in etiquetaTOs)
                                {
                                    // Each call sends a single label, so the store-wide lookup
                                    // inside AssociaImagemEtiqueta is not repeated once per image.
                                    AssociaImagemEtiqueta(image, etiqueta);
                                }
                            }
                        }
                    }
                }
            }

        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Releases the image bytes. After disposal Dados is null.
            FDados = null;
            base.Dispose(disposing);
        }
    }
}

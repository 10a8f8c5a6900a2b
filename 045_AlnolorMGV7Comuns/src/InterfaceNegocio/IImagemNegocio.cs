/*
 * Declares the business object for stored images: name, position, date and raw bytes, validation,
 * the SelecionaTOsItem, SelecionaTOsCabecalho and SelecionaTOsRodape queries, balanca association
 * lookups, and export. The lookup by code takes a lerImagem flag. The dictionary comes in a plain
 * variant and a ComBytesDaImagem variant. It also inherits IInformacoesEntidade and
 * IExportaDadosBalancaFTP.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IImagemNegocio : IAbstractNegocio, IInformacoesEntidade, IExportaDadosBalancaFTP
    {
        string Observacao { get; set; }
        string Nome { get; set; }
        PosicionamentoImagemEnum Posicionamento { get; set; }
        DateTime Data { get; set; }
        byte[] Imagem { get; set; }

        void AtualizaDados(ImagemTO imagemTO);
        void ValidaSalvar();
        List<AbstractTO> SelecionaTOsItem();
        List<AbstractTO> SelecionaTOsCabecalho();
        List<AbstractTO> SelecionaTOsRodape();
        List<ImagemTO> ConsultaImagensNaoAssociadasBalanca(List<string> listaAssociacaoEntidade);
        List<AbstractTO> ConsultaImagensAssociadasBalanca(int codigoBalanca, string query);
        ImagemTO SelecionaPorCodigo(int codImagem, bool lerImagem);
        IDictionary<string, AbstractTO> SelecionaDicionarioTOs();
        IDictionary<string, AbstractTO> SelecionaDicionarioComBytesDaImagemTOs();
        void ApagaImagensBanco();
        List<AbstractTO> SelecionaTOsExportacao();
        /// <summary>
        /// incluiImagensPadrao is optional and defaults to false, so callers passing two arguments
        /// get false.
        /// </summary>
        void ExportaImagens(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao,
            bool incluiImagensPadrao = false);
        /// <summary>
        /// This overload takes the images from the caller as AbstractTO and has no
        /// incluiImagensPadrao parameter.
        /// </summary>
        void ExportaImagens(List<AbstractTO> lstImagem, ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao);
    }
}

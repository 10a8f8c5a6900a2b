/*
 * Declares the link between images and etiquetas: settable codes, a value and raw bytes,
 * association and removal, lookups, and two image edits. One edit yields a System.Drawing Bitmap
 * and the other yields a list of byte arrays for transmission.
 */
using System.Collections.Generic;
using System.Drawing;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IImagemEtiquetaNegocio : IAbstractNegocio
    {
        int ImagemCodigo { get; set; }
        int EtiquetaCodigo { get; set; }
        int Valor { get; set; }
        byte[] Dados { get; set; }

        void ValidaSalvar();
        void DesassociaImagemEtiqueta(int codEtiqueta);
        bool AssociaImagemEtiqueta(ImagemTO imagem, EtiquetaTO etiquetaTO);
        Bitmap EditaImagemParaEtiqueta(ImagemTO imagem, EtiquetaTO etiqueta);
        /// <summary>
        /// larguraImagem and alturaImagem are ref, so callers must pass variables, and the
        /// implementation can write sizes back into them.
        /// </summary>
        List<byte[]> EditaImagemParaTransmissao(ImagemTO imagem, EtiquetaTO etiqueta, ref int larguraImagem, ref int alturaImagem);
        ImagemEtiquetaTO SelecionaPorCodigo(int codigo);
        List<ImagemEtiquetaTO> SelecionaImagemEtiquetaPorEtiqueta(int codigoEtiqueta);
        void RecarregaImagensEtiquetas();
    }
}

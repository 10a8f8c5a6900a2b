/*
 * Declares storage of etiqueta preview images by numeroEtiqueta: a hash for one etiqueta or for
 * all of them, the stored preview, a save reporting bool, and VerificaExistenciaTabela. The file
 * has no using for the TOs namespace, so ImagemPreviewEtiquetaTO is written fully qualified.
 */
using System.Collections.Generic;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IImagemPreviewEtiquetaNegocio : IAbstractNegocio
    {
        Alnolor.MGV7.Comuns.TOs.ImagemPreviewEtiquetaTO ImagemPreviewEtiquetaTO { get; set; }

        string RecuperaHashImagemEtiqueta(int numeroEtiqueta);

        Alnolor.MGV7.Comuns.TOs.ImagemPreviewEtiquetaTO RecuperaImagemPreviewEtiqueta(int numeroEtiqueta);

        List<Alnolor.MGV7.Comuns.TOs.ImagemPreviewEtiquetaTO> RecuperaHashDeTodasAsEtiquetas();

        bool VerificaExistenciaTabela();

        bool SalvaImagemPreviewEtiqueta(int numeroEtiqueta, byte[] imagem);
    }
}

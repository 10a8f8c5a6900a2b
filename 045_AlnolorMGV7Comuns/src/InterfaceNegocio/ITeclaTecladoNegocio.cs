/*
 * Maps keyboard keys, each addressed by keyboard code, layer and key number, to an item, an
 * option, three text lines and an image. Members validate a key, dissociate keys, look up keys and
 * items, build TOs from DataRows, export, and check keyboards before saving.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.EntidadesImportacao;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ITeclaTecladoNegocio : IAbstractNegocio
    {
        Int32 CodTeclado { get; set; }
        Int32 LayerTeclado { get; set; }
        Int32 Tecla { get; set; }
        Int32 CodItem { get; set; }
        Int32 Opcao { get; set; }
        String Texto1 { get; set; }
        String Texto2 { get; set; }
        String Texto3 { get; set; }

        Byte[] Imagem { get; set; }

        void AtualizaDados(TeclaTecladoTO teclasTecladoTO);

        /// <summary>
        /// Returns a bool and reports the error text through the out parameter erro.
        /// </summary>
        Boolean Validar(out String erro);

        void DesassociaTeclasPorTeclado();

        void DesassociaTeclaItem(Int32 tecla, Int32 codTeclado, Int32 layerTeclado);
        
        /// <summary>
        /// Returns a string array from one text, given the line count and the characters allowed
        /// per line.
        /// </summary>
        String[] FormataTextoLinhas(String texto, Int32 numLinhas, Int32 caracteresPorLinha);

        ItemTO SelecionaItemPorTecla(Int32 tecla);

        Boolean MaxCodigo();

        Boolean ExisteRegistro(Int32 codTeclado, Int32 layerTeclado, Int32 tecla);

        TeclaTecladoTO ConsultaPorTeclaTeclado(Int32 codTeclado, Int32 layerTeclado, Int32 tecla);

        /// <summary>
        /// tbTeclas is optional and defaults to null.
        /// </summary>
        IEnumerable<TeclaTecladoTO> ConsultaPorTecladoLayer(Int32 codTeclado, Int32 layerTeclado, DataTable tbTeclas = null);

        TeclaTecladoTO MontaTeclaTecladoTO(DataRow drAtual);

        List<TeclaTO> SelecionaTeclasAssociadas(Int32 codTeclado, Int32 layerTeclado);

        IDictionary<TeclaTecladoTO, TeclaTecladoTO> SelecionaDicionarioTOs();

        void ExportaTeclasTeclado(ExportaArquivoTO exportaArquivoTO, Enums.EnumTipoExportacao tipoExportacao);

        /// <summary>
        /// Takes the keyboards as an IEnumerable and returns ERetornoImp results rather than
        /// throwing a single verdict.
        /// </summary>
        IEnumerable<ERetornoImp> ValidaSalvar(IEnumerable<TecladoTO> teclados);
    }
}

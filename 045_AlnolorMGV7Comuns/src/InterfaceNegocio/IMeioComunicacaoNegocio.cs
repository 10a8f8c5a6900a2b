using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    /// <summary>
    /// Business contract for communication channels and which scale types they work with.
    /// </summary>
    public interface IMeioComunicacaoNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
    {
        /// <summary>
        /// Obtém ou seta os dados do meio de comunicacao para um controle de Um para um
        /// </summary>
        MeioComunicacaoTO FMeioComunicacaoTO { get; set; }

        /// <summary>
        /// Channels that are allowed for a given scale type.
        /// </summary>
        List<AbstractTO> SelecionaPorTipoBalanca(int codigoTipoBalanca);

        /// <summary>
        /// Deletes every channel link of a scale type; InsereMeiosComPorTipoBalanca then adds links
        /// back one by one.
        /// </summary>
        void ApagaMeiosComPorTipoBalanca(int codigoTipoBalanca);

        /// <summary>
        /// Links one channel to the scale type.
        /// </summary>
        void InsereMeiosComPorTipoBalanca(int codigoTipoBalanca, int codigoMeioComunicacao);
        
        /// <summary>
        /// Loads one channel by its code.
        /// </summary>
        MeioComunicacaoTO SelecionaPorCodigo(int codigo);

        /// <summary>
        /// Tells whether the channel works with the scale model.
        /// </summary>
        bool ExisteCompatibilidadeModeloBalanca(int codTipoBalanca, string codMeioComunicacao);

        /// <summary>
        /// Dictionary of all the channels.
        /// </summary>
        IDictionary<string, AbstractTO> SelecionaDicionarioTOs();
    }
}

using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    /// <summary>
    /// Checks how much space each scale model has for each type of data before anything is loaded
    /// onto it.
    /// </summary>
    public interface ILimiteDadosNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
    {
        #region Propriedades

        // Auxiliares
        IFornecedorNegocio FornecedorN { get; set; }
        /// <summary>
        /// Business objects for the other entities, used when working out capacity.
        /// </summary>
        IInformacaoExtraNegocio InformacaoExtra { get; set; }
        IInformacaoNutricionalNegocio InformacaoNutricional { get; set; }
        IParametroBalancaNegocio ParametroBalanca { get; set; }
        IConfiguracaoAplicacaoNegocio ConfiguracaoAplicacao { get; set; }
        IEtiquetaLojaNegocio EtiquetaLoja { get; set; }
        IFracionadorNegocio Fracionador { get; set; }

        IConservacaoNegocio Conservacao { get; set; }
        ICampoExtra1Negocio CampoExtra1 { get; set; }
        ICampoExtra2Negocio CampoExtra2 { get; set; }

        //Principais
        IItemNegocio Item { get; set; }
        ITaraNegocio Tara { get; set; }
        ISomNegocio Som { get; set; }
        IImagemEtiquetaNegocio ImagemEtiqueta { get; set; }
        IImagemNegocio Imagem { get; set; }

        /// <summary>
        /// Used for scales of the MGVIII kind.
        /// </summary>
        IItemBalancaMGVIIINegocio ItemBalancaMGVIII { get; set; }
        IBalancaInfExtMGVIIINegocio BalancaInfExtMGVIII { get; set; }

        //Em disuso, nao sao necessarios em BD
        ICampoExtra3Negocio CampoExtra3 { get; set; }
        /// <summary>
        /// Kept on the interface even though the region comment says they are not needed in the
        /// database.
        /// </summary>
        ICampoExtra4Negocio CampoExtra4 { get; set; }
        IMidiaNegocio Midia { get; set; }
        #endregion

        /// <summary>
        /// The alias names the query to run.
        /// </summary>
        List<AbstractTO> SelecionaTOs(string queryAlias);

        List<AbstractTO> ConsultaPorTipoDadoECodTipoBalanca(TipoDadoEnum tipoDado, int codTipoBalanca);
        CapacidadeTO ConsultaCapacidade(TipoDadoEnum tipoDado, BalancaTO balancaTO);
        /// <summary>
        /// The MGVIII variant takes an entry/exit flag instead of a BalancaTO.
        /// </summary>
        CapacidadeTO ConsultaCapacidadeMGVIII(TipoDadoEnum tipoDado, bool balancaEntradaSaida);
        /// <summary>
        /// Each capacity parameter maps to whether it applies to this scale.
        /// </summary>
        Dictionary<ParametroCapacidadeEnum, bool> ConsultaParametrosCapacidade(TipoDadoEnum tipoDado, BalancaTO balancaTO);
        /// <summary>
        /// Tells whether the scale still has room for this entity, given its capacity.
        /// </summary>
        bool ExisteEspacoDisponivel(CapacidadeTO capacidadeTO, AbstractTO entidadeTO);
        bool ExisteEspacoDisponivelMGVIII(CapacidadeTO capacidadeTO, int codEntidade);
        /// <summary>
        /// Works out the first free slot for a sound on a scale, for the given number of slots and
        /// the number allowed.
        /// </summary>
        int ConsultaPosicaoSlotInicial(string codigoBalanca, string codigoSom, int qtdSlots, int qtdPermitida);

        /// <summary>
        /// Consulta todos os tipos de dados de um determinado tipo de balança.
        /// O retorno é um dicionário de cada tipo de dado como chave e um boleano que indica se ele existe para o tipo de balança informado.
        /// </summary>
        /// <param name="tipoBalanca">O tipo de balanca para consulta.</param>
        Dictionary<TipoDadoEnum, bool> ConsultaTipoDado(int tipoBalanca);
    }
}

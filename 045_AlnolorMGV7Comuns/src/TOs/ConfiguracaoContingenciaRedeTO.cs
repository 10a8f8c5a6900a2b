using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Classe responsável por representar a informação das regras da alteração da contigência de rede.
    /// </summary>
    [Serializable]
    public class ConfiguracaoContingenciaRedeTO : AbstractTO
    {
        /// <summary>
        /// Lookup supplied by the caller; this class never invokes it.
        /// </summary>
        public SelecionaTOPorIdHandler<EmailAlertaTO> EmailDeAlerta;

        /// <summary>
        /// Created here so callers can read ConfiguracaoBasicaDeContingencia without a null check.
        /// </summary>
        public ConfiguracaoContingenciaRedeTO()
        {
            ConfiguracaoBasicaDeContingencia = new ConfiguracaoBasicaDeContingenciaTO();
        }

        public ConfiguracaoBasicaDeContingenciaTO ConfiguracaoBasicaDeContingencia { get; set; }

        /// <summary>
        /// Configuração da loja para indicar se terá ou não propagação por rede para as outras lojas participantes da configuração de alteração da contingência da rede.
        /// </summary>
        public bool HabilitaConfiguracaoDeContingenciaDeRede { get; set; }

        /// <summary>
        /// Throws on every read, so nothing may display or log this TO through DescricaoTO.
        /// </summary>
        public override string DescricaoTO
        {
            get { throw new NotImplementedException(); }
        }

        public int NumeroUnidadeNegocio { get; set; }

        /// <summary>
        /// Builds fresh objects on each read, one per value of TipoDadoEnum, with an empty
        /// description and the numeric value as Codigo.
        /// </summary>
        public IEnumerable<AbstractTO> TipoDeDados
        {
            get
            {
                return ObtemTiposDeDados();
            }
        }

        private IEnumerable<AbstractTO> ObtemTiposDeDados()
        {
            foreach (TipoDadoEnum tipoDadoEnum in Enum.GetValues(typeof(TipoDadoEnum)))
            {
                var arquivoTO = new TipoDadoTO
                {
                    Descricao = string.Empty,
                    Codigo = ((int)tipoDadoEnum).ToString()
                };

                yield return arquivoTO;
            }
        }
    }
}

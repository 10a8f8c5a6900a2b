/*
 * Configuration record built on AbstractTO: identity and network address, device ids with a shared
 * key, error thresholds, four weight-send intervals, and weighing limits. The minimum weight and
 * both limits exist twice: once typed, in PesagemMinima, LimiteInferior and LimiteSuperior, and
 * once as raw text in the matching Input properties. Nothing in this class converts between the
 * two forms or keeps them in step.
 */
namespace cloud.zalvivik.MGV.Shared.TO
{
    #region

    using System;

    #endregion

    public class ScanAndGoTO : AbstractTO
    {
        #region Propriedades

        public int Id { get; set; }

        public string Descricao { get; set; }

        /// <summary>
        /// Initialized to true, so a new instance counts as active until it is cleared.
        /// </summary>
        public bool Ativo { get; set; } = true;

        public DateTime DataAlteracao { get; set; }

        public string IP { get; set; }

        public int Porta { get; set; }

        public int IdSequencialTipoProdutoAlnolor { get; set; }

        public int SequencialDispositivo { get; set; }

        public string SharedKey { get; set; }

        public string DevicePai { get; set; }

        public string DeviceId { get; set; }

        public string NumeroSerie { get; set; }

        public int QtErroAlerta { get; set; }

        public int QtErroFalha { get; set; }

        public int IntervaloEnvioPeso { get; set; }

        public int IntervaloEnvioPesoEstavel { get; set; }

        public int IntervaloEnvioPesoRealTime { get; set; }

        public int IntervaloEnvioPesoKeepAlive { get; set; }

        public int Protocolo { get; set; }

        /// <summary>
        /// Nullable, so a missing lower limit stays distinct from 0; LimiteSuperior follows the
        /// same rule.
        /// </summary>
        public float? LimiteInferior { get; set; }

        public float? LimiteSuperior { get; set; }

        public float ErroPermitido { get; set; }

        public int PesagemMinima { get; set; }

        public int QtPassagem { get; set; }

        public int Maximo { get; set; }

        /// <summary>
        /// These strings are stored separately from their typed counterparts, and no code here
        /// parses or validates them.
        /// </summary>
        public string PesagemMinimaInput { get; set; }
        public string LimiteInferiorInput { get; set; }
        public string LimiteSuperiorInput { get; set; }

        #endregion
    }
}

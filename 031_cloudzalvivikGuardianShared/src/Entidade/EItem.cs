using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using cloud.zalvivik.Guardian.Shared.Enums;
using Swashbuckle.AspNetCore.Annotations;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    /// <summary>
    /// Item que será utilizado nos tickets durante a Pesagem.
    /// </summary>
    public class EItem : EBase
    {
        /// <summary>
        /// Tolerances, counters and flow setup that govern how tickets using this item are weighed.
        /// </summary>
        string _codigo;
        int _tipo;
        string _nome;
        string _informacao;
        decimal _pesoUnitario;
        string _unidadeMedida;
        bool _podeConverter;
        decimal _fatorConversao;
        string _unidadeMedidaConversao;
        bool _utilizaContador;
        int _inicioContador;
        int _finalContador;
        /// <summary>
        /// The Swagger text marks the counter as not used at present. When it is used,
        /// ValorAtualContador runs from InicioContador to FinalContador and then returns to
        /// InicioContador.
        /// </summary>
        int _prefixoContador;
        int _valorAtualContador;
        DateTime _data;
        int _estado;
        /// <summary>
        /// CodigoFatorCorrecao holds the code as text.
        /// </summary>
        int _fatorCorrecao;
        string _codigoFatorCorrecao;
        /// <summary>
        /// Null means the item has no flow of its own. CodigoFluxo holds the same flow as text and
        /// is not kept in step with this value.
        /// </summary>
        int? _fluxo;
        string _fluxoCodigo;
        bool _inicialObrigatoria;
        /// <summary>
        /// By its summary, printing repeats while this is above 0, so 0 means no copies are
        /// printed. For example, 2 gives two copies.
        /// </summary>
        int _quantidadeViasRelatorioImpressas;
        /// <summary>
        /// The four tolerances are nullable; null means that side is not checked. Their unit comes
        /// from TipoVerificacaoPesoOrigem. With 0, a value of 50 allows 50 kg; with 1, a value of 2
        /// allows 2 percent, which is 600 kg on a 30000 kg origin weight.
        /// </summary>
        decimal? _recebimentoToleranciaNegativa;
        decimal? _recebimentoToleranciaPositiva;
        decimal? _expedicaoToleranciaNegativa;
        decimal? _expedicaoToleranciaPositiva;
        /// <summary>
        /// Plain int, and nothing here limits it to 0 (weight) or 1 (percent). Any other value
        /// leaves the tolerance unit undefined.
        /// </summary>
        int _tipoVerificacaoPesoOrigem;

        /// <summary>
        /// Inicializa a classe.
        /// </summary>
        public EItem()
            : base()
        {
        }

        /// <summary>
        /// Código único do item. Informado na criação do item.
        /// </summary>
        [DataMember]
        [Required]
        [StringLength(20)]
        [SwaggerSchema(Description = "Código do Item.")]
        public override string Codigo
        {
            get { return _codigo; }
            set { _codigo = value; }
        }

        /// <summary>
        /// Indica qual é o tipo de item (20 a 23).
        /// </summary>
        [DataMember]
        [Required]
        [Range(20, 23)]
        [SwaggerSchema(Description = "Indica qual é o tipo de item.")]
        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        /// <summary>
        /// Nome do item.
        /// </summary>
        [DataMember]
        [Required]
        [StringLength(50)]
        [SwaggerSchema(Description = "Nome do Item.")]
        public string Nome
        {
            get { return _nome; }
            set { _nome = value; }
        }

        /// <summary>
        /// Informação sobre o item. Preenchimento opcional.
        /// </summary>
        [DataMember]
        [StringLength(400)]
        [SwaggerSchema(Description = "Informações sobre o item.")]
        public string Informacao
        {
            get { return _informacao; }
            set { _informacao = value; }
        }

        /// <summary>
        /// Peso Unitário do item.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Peso Unitário do item.")]
        public decimal PesoUnitario
        {
            get { return _pesoUnitario; }
            set { _pesoUnitario = value; }
        }

        /// <summary>
        /// Unidade de Medida do Item.
        /// </summary>
        [DataMember]
        [StringLength(10)]
        [SwaggerSchema(Description = "Unidade de Medida do item.")]
        public string UnidadeMedida
        {
            get { return _unidadeMedida; }
            set { _unidadeMedida = value; }
        }

        /// <summary>
        /// Indica se pode converter, converter em sacas (1 a 1).
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Se Verdadeiro (true), habilita a conversão de peso para esse item.")]
        public bool PodeConverter
        {
            get { return _podeConverter; }
            set { _podeConverter = value; }
        }

        /// <summary>
        /// Numero de sacas do produto 1 TON.
        /// </summary>
        [DataMember]
        [Required]
        [SwaggerSchema(Description = "Fator de Conversão. Se não utilizado, preencher com 0.")]
        public decimal FatorConversao
        {
            get { return _fatorConversao; }
            set { _fatorConversao = value; }
        }

        /// <summary>
        /// Unidade de Medida do Item após a conversão.
        /// </summary>
        [DataMember]
        [StringLength(10)]
        [SwaggerSchema(Description = "Unidade de Medida após a Conversão.")]
        public string UnidadeMedidaConversao
        {
            get { return _unidadeMedidaConversao; }
            set { _unidadeMedidaConversao = value; }
        }

        /// <summary>
        /// Indica se utiliza contador.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Sinaliza que Utiliza Contador. Não utilizado atualmente.")]
        public bool UtilizaContador
        {
            get { return _utilizaContador; }
            set { _utilizaContador = value; }
        }

        /// <summary>
        /// Numero inicial do contador.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Valor Inicial do Contador.")]
        public int InicioContador
        {
            get { return _inicioContador; }
            set { _inicioContador = value; }
        }

        /// <summary>
        /// Numero final do contador.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Valor final do contador. Ao atingir esse valor, o contador volta para o valor inicial.")]
        public int FinalContador
        {
            get { return _finalContador; }
            set { _finalContador = value; }
        }

        /// <summary>
        /// Prefixo do codigo pedido em contador.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Prefixo do Contador.")]
        public int PrefixoContador
        {
            get { return _prefixoContador; }
            set { _prefixoContador = value; }
        }

        /// <summary>
        /// Valor atual do contador.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Valor Atual do Contador.")]
        public int ValorAtualContador
        {
            get { return _valorAtualContador; }
            set { _valorAtualContador = value; }
        }

        /// <summary>
        /// Data que o item foi cirado.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Data de criação do item.")]
        public DateTime Data
        {
            get { return _data; }
            set { _data = value; }
        }


        /// <summary>
        /// 0 - INATIVO
        /// 1 - ATIVO
        /// </summary>
        [DataMember]
        [Required]
        [Range(0, 1)]
        [SwaggerSchema(Description = "Estado do Item.")]
        public int Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        /// <summary>
        /// Codigo de fator de correção a ser utilizado quando a pesagem estiver correta.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Código do Fator de Correção associado.")]
        public int FatorCorrecao
        {
            // Range checks on Tipo (20 to 23) and Estado (0 to 1) run only when DataAnnotations
            // validation is invoked, and the setters accept any int.
            get { return _fatorCorrecao; }
            set { _fatorCorrecao = value; }
        }

        /// <summary>
        /// Codigo do fator de correção associado ao item.
        /// </summary>
        [DataMember]
        [StringLength(50)]
        [SwaggerSchema(Description = "Código do Fluxo exclusivo do item.")]
        public string CodigoFatorCorrecao
        {
            get { return _codigoFatorCorrecao; }
            set { _codigoFatorCorrecao = value; }
        }

        /// <summary>
        /// Codigo do fluxo que item vai fazer.
        /// </summary>
        [DataMember]
        public int? Fluxo
        {
            get { return _fluxo; }
            set { _fluxo = value; }
        }

        /// <summary>
        /// Codigo do fluxo que item vai fazer.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Código do Fluxo exclusivo do item.")]
        public string CodigoFluxo
        {
            get { return _fluxoCodigo; }
            set { _fluxoCodigo = value; }
        }

        /// <summary>
        /// Se true a pesagem inicial é obrigatoria.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Se verdadeiro (true), indica que os tickets que utilizam esse item devem fazer pesagem inicial. Valor padrão = falso.")]
        public bool InicialObrigatoria
        {
            get { return _inicialObrigatoria; }
            set { _inicialObrigatoria = value; }
        }

        /// <summary>
        /// Indica quantas vias de um relatorio será impresso. Será impresso enquanto este valor for maior que 0
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Quantidade máxima de vias do ticket.")]
        public int QuantidadeViasRelatorioImpressas
        {
            get { return _quantidadeViasRelatorioImpressas; }
            set { _quantidadeViasRelatorioImpressas = value; }
        }

        /// <summary>
        /// Campo de tolerância para o recebimento (Percentual ou kilograma de acordo com TipoVerificacaoPesoOrigem) 
        /// que será utilizado na consistência de pesagens negatuvas para itens pesados no módulo Aplicativo.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Verifica tolerância negativa de pesagem recebimento (quilograma ou percentual).")]
        public decimal? RecebimentoToleranciaNegativa
        {
            get { return _recebimentoToleranciaNegativa; }
            set { _recebimentoToleranciaNegativa = value; }
        }

        /// <summary>
        /// Campo de tolerância para o recebimento (Percentual ou kilograma de acordo com TipoVerificacaoPesoOrigem)
        /// que será utilizado na consistência de pesagens positivas para itens pesados no módulo Aplicativo.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Verifica tolerância positiva de pesagem recebimento (quilograma ou percentual).")]
        public decimal? RecebimentoToleranciaPositiva
        {
            get { return _recebimentoToleranciaPositiva; }
            set { _recebimentoToleranciaPositiva = value; }
        }

        /// <summary>
        /// Campo de tolerância para a expedição (Percentual ou kilograma de acordo com TipoVerificacaoPesoOrigem)
        /// que será utilizado na consistência de pesagens negatuvas para itens pesados no módulo Aplicativo.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Verifica tolerância negativa de pesagem expedição (quilograma ou percentual).")]
        public decimal? ExpedicaoToleranciaNegativa
        {
            get { return _expedicaoToleranciaNegativa; }
            set { _expedicaoToleranciaNegativa = value; }
        }

        /// <summary>
        /// Campo de tolerância para a expedição (Percentual ou kilograma de acordo com TipoVerificacaoPesoOrigem)
        /// que será utilizado na consistência de pesagens positivas para itens pesados no módulo Aplicativo.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Verifica tolerância positiva de pesagem expedição (quilograma ou percentual).")]
        public decimal? ExpedicaoToleranciaPositiva
        {
            get { return _expedicaoToleranciaPositiva; }
            set { _expedicaoToleranciaPositiva = value; }
        }

        /// <summary>
        /// Informa se a a tolerância será por peso (0) ou por porcentagem (1).
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Tipo de verificação do peso de origem. Pode ser quilograma ou percentual.")]
        public int TipoVerificacaoPesoOrigem
        {
            get { return _tipoVerificacaoPesoOrigem; }
            set { _tipoVerificacaoPesoOrigem = value; }
        }
    }
}

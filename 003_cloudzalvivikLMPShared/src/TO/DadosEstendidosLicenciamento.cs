using cloud.zalvivik.comuns.Enums;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace cloud.zalvivik.LMP.Shared.TO
{
    /// <summary>
    /// Extended licensing data. Several lists and flags are marked JsonIgnore and so never go
    /// through Newtonsoft.Json; they stay only in memory on each side.
    /// </summary>
    public class DadosEstendidosLicenciamento
    {
        private string _Id;

        private string _SharedKey;

        /// <summary>
        /// Data até onde o controle de licenças provem acesso as licenças
        /// </summary>
        private DateTime _Vigencia;

        /// <summary>
        /// Status da assinatura conforme retorno feito pelo Rastrowin
        /// 0 = Ok, 1 = Inadimplente, 2 = Clonada
        /// </summary>
        private int _StatusCobranca;

        /// <summary>
        /// Situação da assinatura do cliente no cadastro da nuvem
        /// </summary>
        private EnumSituacaoAssinatura _StatusAssinatura;

        /// <summary>
        /// Id da Assinatura na nuvem
        /// </summary>
        private int _AssinaturaId;

        /// <summary>
        /// Id da Produto na nuvem
        /// </summary>
        private int _ProdutoFenleLor;

        /// <summary>
        /// Utilizado em servidores para distinguir se utilizará nuvem ou servidor local para controlar licenças
        /// </summary>
        private string _OpcoesIntegracao;

        /// <summary>
        /// Indica se executou o processo de carga do controle de licenças na inicialização do servidor
        /// </summary>
        private bool _SucessoCarregamento;

        /// <summary>
        /// Ambiente ao qual o servidor está apontado (Homologação, Produção, Local)
        /// </summary>
        private string _Ambiente;

        /// <summary>
        /// JsonIgnore on a private field does nothing, because Newtonsoft.Json reads only public
        /// members by default. The property below carries the attribute that counts.
        /// </summary>
        [JsonIgnore]
        private List<LicencaLMP> _Licencas;

        /// <summary>
        /// Quantidade de unidades de licenciamento utilizadas / disponíveis
        /// </summary>
        private List<UnidadeLicenciamento> _UnidadesLicenciamento;

        /// <summary>
        /// Funcionalidades e politicas de apurações de utilização de licença para o licenciamento da assinatura
        /// </summary>
        private List<FuncionalidadeLicenciamento> _FuncionalidadesLicenciamento;

        /// <summary>
        /// Has no summary, like the two other lists; the public property is also excluded from
        /// JSON.
        /// </summary>
        private List<CadastroLicenciamento> _CadastrosLicenciamento;

        /// <summary>
        /// Versão usada do LMP para registrar a licença via email
        /// </summary>
        private string _VersaoLMP;

        /// <summary>
        /// Hash SHA dos arquivos da LMP
        /// </summary>
        private string _HashLMP;

        /// <summary>
        /// Indica se uma aplicação (website) solicitou o reset do LMP
        /// </summary>
        private bool _ResetLMP = false;

        /// <summary>
        /// Filled only in memory because its property is JsonIgnore.
        /// </summary>
        private bool _ObrigaConfigurarBancoDados;

        public string Id
        {
            get
            {
                return _Id;
            }

            set
            {
                _Id = value;
            }
        }

        public string SharedKey
        {
            get
            {
                return _SharedKey;
            }

            set
            {
                _SharedKey = value;
            }
        }

        public DateTime Vigencia
        {
            get
            {
                return _Vigencia;
            }

            set
            {
                _Vigencia = value;
            }
        }

        /// <summary>
        /// Plain int, not an enum, so codes other than 0, 1 and 2 are accepted without error.
        /// </summary>
        public int StatusCobranca
        {
            get
            {
                return _StatusCobranca;
            }

            set
            {
                _StatusCobranca = value;
            }
        }

        public EnumSituacaoAssinatura StatusAssinatura
        {
            get
            {
                return _StatusAssinatura;
            }

            set
            {
                _StatusAssinatura = value;
            }
        }

        public int AssinaturaId
        {
            get
            {
                return _AssinaturaId;
            }

            set
            {
                _AssinaturaId = value;
            }
        }

        public int ProdutoFenleLor
        {
            get
            {
                return _ProdutoFenleLor;
            }

            set
            {
                _ProdutoFenleLor = value;
            }
        }

        public string OpcoesIntegracao
        {
            get
            {
                return _OpcoesIntegracao;
            }

            set
            {
                _OpcoesIntegracao = value;
            }
        }

        public bool SucessoCarregamento
        {
            get
            {
                return _SucessoCarregamento;
            }

            set
            {
                _SucessoCarregamento = value;
            }
        }

        public string Ambiente
        {
            get
            {
                return _Ambiente;
            }

            set
            {
                _Ambiente = value;
            }
        }

        [JsonIgnore]
        public List<LicencaLMP> Licencas
        {
            get
            {
                return _Licencas;
            }

            set
            {
                _Licencas = value;
            }
        }


        /// <summary>
        /// Excluded from JSON, so a deserialized instance always has this list as null until it is
        /// set locally.
        /// </summary>
        [JsonIgnore]
        public List<UnidadeLicenciamento> UnidadesLicenciamento
        {
            get
            {
                return _UnidadesLicenciamento;
            }

            set
            {
                _UnidadesLicenciamento = value;
            }
        }

        [JsonIgnore]
        public List<FuncionalidadeLicenciamento> FuncionalidadesLicenciamento
        {
            get
            {
                return _FuncionalidadesLicenciamento;
            }

            set
            {
                _FuncionalidadesLicenciamento = value;
            }
        }

        [JsonIgnore]
        public List<CadastroLicenciamento> CadastrosLicenciamento
        {
            get
            {
                return _CadastrosLicenciamento;
            }

            set
            {
                _CadastrosLicenciamento = value;
            }
        }

        /// <summary>
        /// Not serialized, while HashLMP is, so the hash goes over the wire without the version it
        /// belongs to.
        /// </summary>
        [JsonIgnore]
        public string VersaoLMP
        {
            get
            {
                return _VersaoLMP;
            }

            set
            {
                _VersaoLMP = value;
            }
        }

        public string HashLMP
        {
            get
            {
                return _HashLMP;
            }

            set
            {
                _HashLMP = value;
            }
        }

        /// <summary>
        /// Defaults to false, so JSON without this field leaves no reset requested.
        /// </summary>
        public bool ResetLMP
        {
            get
            {
                return _ResetLMP;
            }

            set
            {
                _ResetLMP = value;
            }
        }

        /// <summary>
        /// Indica que o software adicionou uma instalação nova, é necessário configurar os dados para acesso ao
        /// banco de dados local do servidor.
        /// </summary>
        [JsonIgnore]
        public bool ObrigaConfigurarBancoDados
        {
            get
            {
                return _ObrigaConfigurarBancoDados;
            }

            set
            {
                _ObrigaConfigurarBancoDados = value;
            }
        }
    }
}

namespace Alnolor.Componentes
{
    /// <summary>
    /// Same layout as DadosDePesagem, plus three motor-4 integer fields. It lacks
    /// CapturaZeroRealizada and TaraManual, so the two structs cannot be copied field for field.
    /// </summary>
    public struct DadosDePesagemEasyLink
    {
        private decimal _Peso;
        private decimal _PesoTara;
        private decimal _PesoMenosPeso;
        /// <summary>
        /// Decimal, so fractional counts can be stored. Nothing here rounds them.
        /// </summary>
        private decimal _Pecas;
        private int _Incrementos;
        private bool _PesoLiquido;
        private bool _PesoNegativo;
        private bool _Sobrecarga;
        private bool _Movimento;
        private bool _TeclaImprimir;
        private bool _Expandido;

        /// <summary>
        /// boolean true se o peso esta liquida
        /// </summary>
        public bool PesoLiquido
        {
            get { return _PesoLiquido; }
            set { _PesoLiquido = value; }
        }
        /// <summary>
        /// boolean true se o peso esta negativo
        /// </summary>
        public bool PesoNegativo
        {
            get { return _PesoNegativo; }
            set { _PesoNegativo = value; }
        }
        /// <summary>
        /// boolean true se a balança esta operando em sobrecarga (acima do roleamento)
        /// </summary>
        public bool Sobrecarga
        {
            get { return _Sobrecarga; }
            set { _Sobrecarga = value; }
        }
        /// <summary>
        /// boolean true se a pesagem esta com movimento 
        /// </summary>
        public bool Movimento
        {
            get { return _Movimento; }
            set { _Movimento = value; }
        }
        /// <summary>
        /// boolean true se a tecla imprimir da balança foi pressionada 
        /// </summary>
        public bool TeclaImprimir
        {
            get { return _TeclaImprimir; }
            set { _TeclaImprimir = value; }
        }
        /// <summary>
        /// boolean true se a balança esta no modo de precisao expandida 
        /// </summary>
        public bool Expandido
        {
            get { return _Expandido; }
            set { _Expandido = value; }
        }

        /// <summary>
        /// inteiro - quantidade de caixas dentro do sistema 
        /// </summary>
        public int Incrementos
        {
            get { return _Incrementos; }
            set { _Incrementos = value; }
        } 
    
        /// <summary>
        /// decimal com o valor da tara do último produto pesado 
        /// </summary>
        public decimal Tara
        {
            get { return _PesoTara; }
            set { _PesoTara = value; }
        }
        /// <summary>
        /// método de acesso ao peso bruto do último produto pesado 
        /// </summary>
        public decimal Peso
        {
            get { return _Peso; }
            set { _Peso = value; }
        }
        /// <summary>
        /// método de acesso ao peso líquido do último produto pesado
        /// </summary>
        public decimal PMP
        {
            get { return _PesoMenosPeso; }
            set { _PesoMenosPeso = value; }
        }
        /// <summary>
        /// decimal com o valor da contagem do último produto pesado 
        /// </summary>
        public decimal Pecas
        {
            get { return _Pecas; }
            set { _Pecas = value; }
        }

        /// <summary>
        /// All flags default to false, which cannot be told apart from "not reported".
        /// </summary>
        private bool _CaixaPosicionada;
        private bool _EsperandoResposta;
        private bool _CaixaEntrando;
        private bool _CaixaSaindo;
        private bool _BalancaVazia;
        private bool _EsperandoRetirada;
        private bool _EconomiaEnergia;
        private bool _BalMotor1Sempre1;
        private bool _SistemaPausado;
        private bool _CaixasProximas;
        private bool _CaixaMaiorBalanca;
        private bool _ErroSensor;
        private bool _ErroMotor;
        private bool _ErroRolete;
        private bool _EmergencaPressionada;
        private bool _BalMotor2Sempre1;
        private bool _OperacaoIncorreta;
        private bool _ErroComunicacaoPlacaIO;
        private bool _ModoPesagem;
        private bool _PesagemForaFaixa;
        private bool _SensorEntrada;
        private bool _SensorSaida;
        private bool _BalMotor3Sempre1;
        /// <summary>
        /// The three motor-4 fields are independent ints with no range check. Nothing here combines
        /// them into one value.
        /// </summary>
        private int _BalMotor4DezenaCaixaMinuto;
        private int _BalMotor4UnidadeaixaMinuto;
        private int _BalMotor4Finalizador;



        /// <summary>
        /// boolean true se existe caixa posicionada na balança 
        /// </summary>
        public bool CaixaPosicionada
        {
            get { return _CaixaPosicionada; }
            set { _CaixaPosicionada = value; }
        }


        /// <summary>
        /// boolean true se o sistema estiver esperando resposta 
        /// </summary>
        public bool EsperandoResposta
        {
            get { return _EsperandoResposta; }
            set { _EsperandoResposta = value; }
        }


        /// <summary>
        /// boolean true caso exista uma caixa na entrada da balança 
        /// </summary>
        public bool CaixaEntrando
        {
            get { return _CaixaEntrando; }
            set { _CaixaEntrando = value; }
        }


        /// <summary>
        /// boolean true caso exista uma caixa na saida da balança 
        /// </summary>
        public bool CaixaSaindo
        {
            get { return _CaixaSaindo; }
            set { _CaixaSaindo = value; }
        }


        /// <summary>
        /// boolean true caso a balança esteja vazia 
        /// </summary>
        public bool BalancaVazia
        {
            get { return _BalancaVazia; }
            set { _BalancaVazia = value; }
        }


        /// <summary>
        /// boolean true caso a balança esteja esperando retirada 
        /// </summary>
        public bool EsperandoRetirada
        {
            get { return _EsperandoRetirada; }
            set { _EsperandoRetirada = value; }
        }


        /// <summary>
        /// boolean true caso a balança esta in economia de energia 
        /// </summary>
        public bool EconomiaEnergia
        {
            get { return _EconomiaEnergia; }
            set { _EconomiaEnergia = value; }
        }


        /// <summary>
        /// boolean true caso o motor 1 estiver sempre on 
        /// </summary>
        public bool BalMotor1Sempre1
        {
            get { return _BalMotor1Sempre1; }
            set { _BalMotor1Sempre1 = value; }
        }


        /// <summary>
        /// boolean true caso a balança esteja pausada 
        /// </summary>
        public bool SistemaPausado
        {
            get { return _SistemaPausado; }
            set { _SistemaPausado = value; }
        }


        /// <summary>
        /// boolean true caso o leitor de radio frequencia esteja detectando uma caixa próxima 
        /// </summary>
        public bool CaixasProximas
        {
            get { return _CaixasProximas; }
            set { _CaixasProximas = value; }
        }


        /// <summary>
        /// boolean true caso se detecte a entrada de uma caixa maior que o suportado pela balança 
        /// </summary>
        public bool CaixaMaiorBalanca
        {
            get { return _CaixaMaiorBalanca; }
            set { _CaixaMaiorBalanca = value; }
        }


        /// <summary>
        /// boolean true caso exista um erro de sensor na balança 
        /// </summary>
        public bool ErroSensor
        {
            get { return _ErroSensor; }
            set { _ErroSensor = value; }
        }


        /// <summary>
        /// boolean true caso esteja existindo um erro de motor 
        /// </summary>
        public bool ErroMotor
        {
            get { return _ErroMotor; }
            set { _ErroMotor = value; }
        }


        /// <summary>
        /// boolean true caso exista um erro de rolete na balança 
        /// </summary>
        public bool ErroRolete
        {
            get { return _ErroRolete; }
            set { _ErroRolete = value; }
        }


        /// <summary>
        /// boolean true caso o botão de emergência esteja pressionado 
        /// </summary>
        public bool EmergencaPressionada
        {
            get { return _EmergencaPressionada; }
            set { _EmergencaPressionada = value; }
        }


        /// <summary>
        /// boolean true caso o motor 2 estiver sempre on 
        /// </summary>
        public bool BalMotor2Sempre1
        {
            get { return _BalMotor2Sempre1; }
            set { _BalMotor2Sempre1 = value; }
        }


        /// <summary>
        /// boolean true caso esteja ocorrendo alguma tentativa de operação errônea 
        /// </summary>
        public bool OperacaoIncorreta
        {
            get { return _OperacaoIncorreta; }
            set { _OperacaoIncorreta = value; }
        }


        /// <summary>
        /// boolean true caso exista um erro de comunicação com a placa de I/O da balança 
        /// </summary>
        public bool ErroComunicacaoPlacaIO
        {
            get { return _ErroComunicacaoPlacaIO; }
            set { _ErroComunicacaoPlacaIO = value; }
        }


        /// <summary>
        /// boolean true caso os resultados sejam quando a placa solicitou a pesagem 
        /// </summary>
        public bool ModoPesagem
        {
            get { return _ModoPesagem; }
            set { _ModoPesagem = value; }
        }


        /// <summary>
        /// boolean true caso um processo de pesagem tenha sido efetuado mas o resultado esteja devido a erro está fora da faixa determinada 
        /// </summary>
        public bool PesagemForaFaixa
        {
            get { return _PesagemForaFaixa; }
            set { _PesagemForaFaixa = value; }
        }


        /// <summary>
        /// boolean true caso os resultados sejam referentes ao sensores sensor de entrada 
        /// </summary>
        public bool SensorEntrada
        {
            get { return _SensorEntrada; }
            set { _SensorEntrada = value; }
        }


        /// <summary>
        /// boolean true caso os resultados sejam referentes ao sensores sensor de saída 
        /// </summary>
        public bool SensorSaida
        {
            get { return _SensorSaida; }
            set { _SensorSaida = value; }
        }


        /// <summary>
        /// boolean true caso o motor 3 estiver sempre on 
        /// </summary>
        public bool BalMotor3Sempre1
        {
            get { return _BalMotor3Sempre1; }
            set { _BalMotor3Sempre1 = value; }
        }

        /// <summary>
        /// Stored exactly as set. No digit range is enforced.
        /// </summary>
        public int BalMotor4DezenaCaixaMinuto
        {
            get { return _BalMotor4DezenaCaixaMinuto; }
            set { _BalMotor4DezenaCaixaMinuto = value; }
        }

        /// <summary>
        /// Stored exactly as set. No digit range is enforced.
        /// </summary>
        public int BalMotor4UnidadeaixaMinuto
        {
            get { return _BalMotor4UnidadeaixaMinuto; }
            set { _BalMotor4UnidadeaixaMinuto = value; }
        }

        /// <summary>
        /// Stored exactly as set.
        /// </summary>
        public int BalMotor4Finalizador
        {
            get { return _BalMotor4Finalizador; }
            set { _BalMotor4Finalizador = value; }
        }


    } // fim da estrutura dados peso
} // namespace alnolor componentes 

using System;
using System.Linq;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Delegate para informar quando ocorreu erro com o checksum da serial da redeAlnolor.
    ///Erros comuns:
    /// * PesoProtocoloInvalido
    /// * TimeoutTransmissao
    /// * IterruptedException.
    /// </summary>
    /// <param name="sender">
    /// Quem chamou este evento.
    /// </param>
    /// <param name=" e">
    /// Argumento do evento. Tipo do erro gerado.
    /// </param>
    public delegate void ErroCheckSumEventHandler(object sender, ErroCheckSumEventArgs e);
    /// <summary>
    /// Gera um evento que contém as informações que a função que contém o evento irá exigir.
    /// </summary>
    public struct ErroCheckSumEventArgs
    {
        /// <summary>
        /// This is a struct: copies share the DadoPronto array but not the scalar fields.
        /// </summary>
        private string _EnderecoRemetente;
        private byte[] _DadoPronto;
        private int _qtdBytes;
        private string _opcode;
        /// <summary>
        /// Variavel que guarda a Exceçao Gerada
        /// </summary>
        public Exception Excecao;
       
        /// <summary>
        /// Variavel que informa o dado a ser transmitido para a balança.
        /// </summary>
        public string EnderecoRemetente
        {
            get
            {
                return this._EnderecoRemetente;
            }
            set
            {
                this._EnderecoRemetente = value;
            }
        }

        /// <summary>
        /// Variavel que informa o dado do pacote pronto.
        /// </summary>
        public byte[] DadoPronto
        {
            get
            {
                return this._DadoPronto;
            }
            set
            {
                this._DadoPronto = value;
            }
        }

        /// <summary>
        /// Variavel que informa o tamanho do pacote pronto.
        /// </summary>
        public int QtdBytes
        {
            get
            {
                return this._qtdBytes;
            }
            set
            {
                this._qtdBytes = value;
            }
        }

        /// <summary>
        /// Resultado no Pacote convertido para string.
        /// </summary>
        /// <returns>
        /// String do pacote.
        /// </returns>
        public string ResultadoString()
        {
            // One char per byte, covering only the first QtdBytes bytes; it throws when
            // DadoPronto is null.
            return new string(this._DadoPronto.Take(this._qtdBytes).Select(b => (char)b).ToArray());
        }

        /// <summary>
        /// Variavel que informa o opcode do protocolo antigo de Comunicação Serial Padrão;
        /// </summary>
        public string Opcode
        {
            get
            {
                return this._opcode;
            }
            set
            {
                this._opcode = value;
            }
        }

    }
}

using System;
using System.Text;
using Alnolor.Componentes;

namespace Alnolor.MGV7.Comunicacao.Balancas
{
    /// <summary>
    /// Classe com os Dados do Comando para processar o FTP de Aclas
    /// </summary>
    public class ComandoAclasTO
    {
        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public ComandoAclasTO()
        {

        }

        /// <summary>
        /// Plain data holder with no validation; every field stays null or zero until a caller sets
        /// it.
        /// </summary>
        string _ip;

        /// <summary>
        /// Ip a ser colocado no Comando para baixar os arquivos
        /// </summary>
        public string IP
        {
            set
            {
                _ip = value;
            }
            get
            {
                return _ip;
            }
        }

        string _arquivo;

        /// <summary>
        /// Arquivo de Destino 
        /// </summary>
        public string Arquivo
        {
            set
            {
                _arquivo = value;
            }
            get
            {
                return _arquivo;
            }
        }

        string _tipoCommando;

        /// <summary>
        /// Tipo de Comando
        /// </summary>
        public string TipoCommando
        {
            set
            {
                _tipoCommando = value;
            }
            get
            {
                return _tipoCommando;
            }
        }

        string _tipoDado;

        /// <summary>
        /// Tipo de Dado
        /// </summary>
        public string TipoDado
        {
            set
            {
                _tipoDado = value;
            }
            get
            {
                return _tipoDado;
            }
        }

        string _arquivoEnconder;

        /// <summary>
        /// Arquivo de Destino 
        /// </summary>
        public string ArquivoEnconder
        {
            set
            {
                _arquivoEnconder = value;
            }
            get
            {
                return _arquivoEnconder;
            }
        }

        /// <summary>
        /// DelayEnvio is not part of ToString, so two commands that differ only in delay print the
        /// same text.
        /// </summary>
        int _delayEnvio;

        /// <summary>
        /// Tempo de delay para o envio do registro
        /// </summary>
        public int DelayEnvio
        {
            set
            {
                _delayEnvio = value;
            }
            get
            {
                return _delayEnvio;
            }
        }

        /// <summary>
        /// Retorna a String da classe
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The output is a flat "Name = value;" list in a fixed order; a null property prints
            // as an empty value after the equals sign.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.AppendFormat("IP = {0};", IP);
            sb.AppendFormat("TipoCommando = {0};", TipoCommando);
            sb.AppendFormat("TipoDado = {0};", TipoDado);
            sb.AppendFormat("Arquivo = {0};", Arquivo);
            sb.AppendFormat("ArquivoEnconder = {0};", ArquivoEnconder);

            return sb.ToString();
        }
    }
}

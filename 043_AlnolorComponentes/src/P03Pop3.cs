using System;

namespace Alnolor.Componentes
{
	#region DECLARAÇÃO DO DELEGATE PMPPRONTO

	/// <summary>
	/// EventHandler do POP3
	/// ocorre quando o POP3 Recebe uma Mensagem
	/// </summary>
	public delegate void PMPProntoHandler(object sender, PMPProntoArgs e);

    /// <summary>
    /// EventHandler do P03C
    /// ocorre quando o P03C Recebe uma Mensagem
    /// </summary>
    public delegate void DadosProntosMensagemP03CEventHandler(object sender, DadosProntosMensagemP03CEventArgs args);

	#endregion

	#region DEFINIÇÃO DE CLASSE DE EVENTARGS PARA O POP3

	/// <summary>
	/// classe usada pelo POP3 quando ocorre um evento de recebimento de Mensagem
	/// </summary>
    public class PMPProntoArgs : System.EventArgs
    {
        /// <summary>
        /// Carries the received message content. It stays null until the setter is called.
        /// </summary>
        private DadosPMP  _dados;
        public PMPProntoArgs()
        {
        }

        //propriedade que recebe o conteudo da mensagem recebebida pelo POP3
        public DadosPMP dados
        {
            get { return _dados; }
            set { _dados = value; }
        }

    }

	#endregion DEFINIÇÃO DE CLASSE DE EVENTARGS PARA O POP3

	#region DEFINIÇÃO DE CLASSE DE EXCEPTION PARA O POP3

	/// <summary>
	/// Error type for the POP3 component. It carries only a text message.
	/// </summary>
	public class POP3Exception :  System.ApplicationException
	{
		public POP3Exception(string str) : base(str)
		{
		}
	}
	#endregion DEFINIÇÃO DE CLASSE DE EXCEPTION PARA O POP3

}

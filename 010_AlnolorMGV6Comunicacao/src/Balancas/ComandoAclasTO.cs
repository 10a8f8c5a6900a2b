namespace Alnolor.MGV6.Comunicacao.Balancas
{
    /// <summary>
    /// Contém os dados que fazem a requisição à balança Aclas
    /// </summary>
    public class ComandoAclasTO
	{
		/// <summary>
		/// Endereço de IP da balança.
		/// </summary>
		private string _ip;
		/// <summary>
		/// Endereço (caminho completo, com nome do arquivo e extensão) do arquivo a ser tratado.
		/// </summary>
		private string _arquivo;
		/// <summary>
		/// Tipo de comando a ser utilizado na balança aclas.
		/// </summary>
		private string _tipoCommando;
		/// <summary>
		/// Tipo de dado a ser utilizado na balança aclas
		/// </summary>
		private string _tipoDado;
		/// <summary>
		/// Endereço do arquivo de saída da operação de Encode (transferência)
		/// </summary>
		private string _arquivoEnconder;
		/// <summary>
		/// Intervalo de envio dos comandos (delay entre um comando e o próximo)
		/// </summary>
		private int _delayEnvio;
		/// <summary>
		/// Plain data holder; no property validates its value, so an empty or null IP or file path
		/// is passed on as is.
		/// </summary>
		public string IP
		{
			get { return _ip; }
			set { _ip = value; }
		}
		public string Arquivo
		{
			get { return _arquivo; }
			set { _arquivo = value; }
		}
		public string TipoCommando
		{
			get { return _tipoCommando; }
			set { _tipoCommando = value; }
		}
		public string TipoDado
		{
			get { return _tipoDado; }
			set { _tipoDado = value; }
		}
		public string ArquivoEnconder
		{
			get { return _arquivoEnconder; }
			set { _arquivoEnconder = value; }
		}
		public int DelayEnvio
		{
			get { return _delayEnvio; }
			set { _delayEnvio = value; }
		}

		#region ToString
		/// <summary>
		/// Lists every field except DelayEnvio, so two requests differing only in delay log
		/// identically.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder strbld = new System.Text.StringBuilder();
			strbld.AppendFormat("IP: {0}; ",this.IP);
			strbld.AppendFormat("TipoCommando: {0}; ", this.TipoCommando);
			strbld.AppendFormat("TipoDado: {0}; ", this.TipoDado);
			strbld.AppendFormat("Arquivo: {0}; ", this.Arquivo);
			strbld.AppendFormat("ArqEnconder: {0}; ", this.ArquivoEnconder);

			return strbld.ToString();
		}
		#endregion
	}
}

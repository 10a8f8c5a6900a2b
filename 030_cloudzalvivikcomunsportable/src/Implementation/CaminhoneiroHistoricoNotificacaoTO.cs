/*
 * Data holder for one notification history row: ids, an organization description, message text,
 * three dates and a pending flag, each behind an unchecked get/set property.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
	public class CaminhoneiroHistoricoNotificacaoTO
	{
		private int lySequencial;

		private int lyCaminhoneiroSequencial;

		private int lyAssinaturaSequencial;

		private string lsDescricaoOrganizacao;

		private string lsMensagem;

		/// <summary>
		/// The dates are strings, so their format is whatever the producer writes; a date that is
		/// never set stays null.
		/// </summary>
		private string lsDataEnvio;

		private string lsDataRecebimento;

		private string lsDataLeitura;

		/// <summary>
		/// Pendente defaults to false.
		/// </summary>
		private bool llPendente;


		public CaminhoneiroHistoricoNotificacaoTO()
		{
		}

		public int Sequencial
		{
			get => lySequencial;
			set => lySequencial = value;
		}

		public int CaminhoneiroSequencial
		{
			get => lyCaminhoneiroSequencial;
			set => lyCaminhoneiroSequencial = value;
		}

		public int AssinaturaSequencial
		{
			get => lyAssinaturaSequencial;
			set => lyAssinaturaSequencial = value;
		}

		public string DescricaoOrganizacao
		{
			get => lsDescricaoOrganizacao;
			set => lsDescricaoOrganizacao = value;
		}

		public string Mensagem
		{
			get => lsMensagem;
			set => lsMensagem = value;
		}

		public string DataEnvio
		{
			get => lsDataEnvio;
			set => lsDataEnvio = value;
		}

		public string DataRecebimento
		{
			get => lsDataRecebimento;
			set => lsDataRecebimento = value;
		}

		public string DataLeitura
		{
			get => lsDataLeitura;
			set => lsDataLeitura = value;
		}

		public bool Pendente
		{
			get => llPendente;
			set => llPendente = value;
		}
	}
}

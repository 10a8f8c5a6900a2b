/*
 * Data holder for one notification: ids, a status code, message text, send, receive and read
 * dates, and the organization description, each behind an unchecked get/set property.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
	public class CaminhoneiroNotificacaoTO
	{
		private int lyCaminhoneiroSequencial;

		/// <summary>
		/// Status is a raw int; no allowed values are enforced here.
		/// </summary>
		private int lyStatus;

		private int lyAssinaturaSequencial;

		private string lsMensagem;

		/// <summary>
		/// The three dates are kept as strings and stay null until set.
		/// </summary>
		private string lsDataEnvio;

		private string lsDataRecebimento;

		private string lsDataLeitura;

		private string lsDescricaoOrganizacao;

		/// <summary>
		/// SequencialNotificacao is an id field separate from CaminhoneiroSequencial and
		/// AssinaturaSequencial; all three default to 0.
		/// </summary>
		private int lySequencialNotificacao;

		public CaminhoneiroNotificacaoTO()
		{
		}

		public int CaminhoneiroSequencial
		{
			get => lyCaminhoneiroSequencial;
			set => lyCaminhoneiroSequencial = value;
		}

		public int Status
		{
			get => lyStatus;
			set => lyStatus = value;
		}

		public int AssinaturaSequencial
		{
			get => lyAssinaturaSequencial;
			set => lyAssinaturaSequencial = value;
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

		public string DescricaoOrganizacao
		{
			get => lsDescricaoOrganizacao;
			set => lsDescricaoOrganizacao = value;
		}

		public int SequencialNotificacao
		{
			get => lySequencialNotificacao;
			set => lySequencialNotificacao = value;
		}
	}
}

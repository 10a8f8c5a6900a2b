/*
 * Plain data holder linking a plant to its subscription and organization; each id and description
 * sits behind a get/set property with no validation.
 */
using cloud.zalvivik.comuns.portable.Enums;

namespace cloud.zalvivik.comuns.portable.Implementation
{
	public class AssinaturaPlantaTO
	{
		/// <summary>
		/// PlantaId is a long, while the subscription and organization ids are int.
		/// </summary>
		private long lyPlantaId;
		private string lsPlantaDescricao;
		private int lyAssinaturaId;
		private string lsAssinaturaDescricao;
		private int lyOrganizacaoId;
		private string lsOrganizacaoDescricao;
		/// <summary>
		/// MetodoCheckIn is a raw int with no range enforced.
		/// </summary>
		private int lyMetodoCheckIn;

		public AssinaturaPlantaTO()
		{

		}

		public long PlantaId
		{
			get => lyPlantaId;
			set => lyPlantaId = value;
		}

		public string PlantaDescricao
		{
			get => lsPlantaDescricao;
			set => lsPlantaDescricao = value;
		}

		public int AssinaturaId
		{
			get => lyAssinaturaId;
			set => lyAssinaturaId = value;
		}

		public string AssinaturaDescricao
		{ 
			get => lsAssinaturaDescricao;
			set => lsAssinaturaDescricao = value;
		}

		public int OrganizacaoId
		{ 
			get => lyOrganizacaoId;
			set => lyOrganizacaoId = value;
		}

		public string OrganizacaoDescricao
		{
			get => lsOrganizacaoDescricao;
			set => lsOrganizacaoDescricao = value;
		}

		public int MetodoCheckIn
		{ 
			get => lyMetodoCheckIn;
			set => lyMetodoCheckIn = value;
		}
	}
}

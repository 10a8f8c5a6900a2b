/*
 * Holds one weighing-module record as plain get/set properties over private fields, with no
 * validation or logic, so each value is stored and returned exactly as assigned. The nullable
 * numeric fields stay null until set, while Codigo, CodigoGerenciadorModuloPesagem and Ativa start
 * as 0, 0 and false on a new instance. Several public names differ from their backing fields, so a
 * rename on one side must keep the pair matched.
 */
using System;
using System.Text.Json.Serialization;

namespace cloud.zalvivik.MGV.Shared.TO
{
	public class ModuloPesagemTO
	{
		private string descricao;
		private int codigo;
		private string codInterno;
		private int? codMidia;
		private Decimal? thdPortaria;
		private Decimal? thdAtencao;
		private Decimal? tara;
		private int? tolerancia;
		private int? apresentacao;
		private bool ativa;
		private Decimal? pesoUnidade;
		private int codGerenciador;

		public ModuloPesagemTO()
		{
		}

		/// <summary>
		/// Backed by the descricao field, not by a field named after the property.
		/// </summary>
		public string DescricaoItem
		{
			get
			{
				return this.descricao;
			}
			set
			{
				this.descricao = value;
			}
		}

		public int Codigo
		{
			get
			{
				return this.codigo;
			}
			set
			{
				this.codigo = value;
			}
		}

		public string CodigoInterno
		{
			get
			{
				return this.codInterno;
			}
			set
			{
				this.codInterno = value;
			}
		}

		public int? CodMidia
		{
			get
			{
				return this.codMidia;
			}
			set
			{
				this.codMidia = value;
			}
		}

		/// <summary>
		/// Reads and writes thdPortaria; only the name PesoParaAlertaCritico is public, so callers
		/// and serializers see that name and never the field name.
		/// </summary>
		public Decimal? PesoParaAlertaCritico
		{
			get
			{
				return this.thdPortaria;
			}
			set
			{
				this.thdPortaria = value;
			}
		}

		/// <summary>
		/// Paired with thdAtencao in the same way that PesoParaAlertaCritico is paired with
		/// thdPortaria.
		/// </summary>
		public Decimal? PesoParaAlertaAtencao
		{
			get
			{
				return this.thdAtencao;
			}
			set
			{
				this.thdAtencao = value;
			}
		}

		public Decimal? Tara
		{
			get
			{
				return this.tara;
			}
			set
			{
				this.tara = value;
			}
		}

		public int? Tolerancia
		{
			get
			{
				return this.tolerancia;
			}
			set
			{
				this.tolerancia = value;
			}
		}

		/// <summary>
		/// Exposes the apresentacao field under an Id-suffixed name.
		/// </summary>
		public int? ApresentacaoId
		{
			get
			{
				return this.apresentacao;
			}
			set
			{
				this.apresentacao = value;
			}
		}

		public bool Ativa
		{
			get
			{
				return this.ativa;
			}
			set
			{
				this.ativa = value;
			}
		}

		public Decimal? PesoUnidade
		{
			get
			{
				return this.pesoUnidade;
			}
			set
			{
				this.pesoUnidade = value;
			}
		}

		public int CodigoGerenciadorModuloPesagem
		{
			get
			{
				return this.codGerenciador;
			}
			set
			{
				this.codGerenciador = value;
			}
		}
	}
}

/*
 * Reads and updates license data held on a hardware key through AcessoHK, using uID to select the
 * key. Each check starts by re-reading the key via FazLeituraHardKey, which replaces dadosHardKey.
 * ValidaSistema matches a software name and code against the key's license list and records
 * sistemaLogado, which LiberaSistema then compares. The update methods call ValidaSistema first,
 * change the reloaded dadosHardKey in memory, and write its full Dados() image back to the key.
 */
using System;

namespace Alnolor.Componentes
{
	public class LocalHardKey : HardKey
	{
		/// <summary>
		/// Set to 0 at the start of each ValidaSistema call, and to the matched entry's license
		/// count on success.
		/// </summary>
		private int numeroLicensasAtual;

		private InfoHardKey dadosHardKey;

		private uint idHardKey;

		private int codigoSistemaLogado;

		public LocalHardKey()
		{
		}

		public int NumeroLicensasAtual
		{
			get
			{
				return numeroLicensasAtual;
			}
			set
			{
				numeroLicensasAtual = value;
			}
		}

		public string DadosBalancaMGV
		{
			get
			{
				return dadosHardKey.DadosBalancaMGV;
			}
		}

		public string SerialHK
		{
			get
			{
				return dadosHardKey.numeroSerie;
			}
		}

		public char TipoHK
		{
			get
			{
				return dadosHardKey.tipoHardKey;
			}
		}

		public string DadosExpiracaoHardkeyMGV
		{
			get
			{
				return dadosHardKey.DadosExpiracaoHardkeyMGV;
			}
		}

		public char Estado
		{
			get
			{
				return (char)dadosHardKey.Estado;
			}
		}

		public uint uID
		{
			get
			{
				return idHardKey;
			}
			set
			{
				idHardKey = value;
			}
		}

		public int sistemaLogado
		{
			get
			{
				return codigoSistemaLogado;
			}
			set
			{
				codigoSistemaLogado = value;
			}
		}

		public bool HardHeyValida()
		{
			return FazLeituraHardKey() && dadosHardKey.tipoHardKey != '\u0010';
		}

		/// <summary>
		/// Makes up to three reads of 1024 bytes. A read counts only when the parsed serial is
		/// non-empty and the checksum of its characters equals the stored CKS. The key is released
		/// only when initialization succeeded; a failed initialization returns false without
		/// reading.
		/// </summary>
		public bool FazLeituraHardKey()
		{
			bool result = false;
			AcessoHK acessoHK = new AcessoHK();
			if (acessoHK.InicializaHardKey(uID))
			{
				int num = 0;
				while (!result && num < 3)
				{
					byte[] array = new byte[1024];
					acessoHK.LeKey(array, array.Length);
					num++;
					dadosHardKey = new InfoHardKey();
					dadosHardKey.Carrega(array);
					if (dadosHardKey.numeroSerie != string.Empty)
					{
						result = (FuncoesCalculo.CalculaCheckSum(Metodos.ConvertStringToByteList(dadosHardKey.numeroSerie), dadosHardKey.numeroSerie.Length) == dadosHardKey.CKS);
					}
				}
				acessoHK.FinalizaUsoKey();
			}
			return result;
		}

		/// <summary>
		/// Returns 1 only for a valid key with a Sistema equal to the one last accepted by
		/// ValidaSistema, or when sistemaLogado is -10. Otherwise returns 0.
		/// </summary>
		public override int LiberaSistema(int Sistema)
		{
			int result = 0;
			if (HardHeyValida() && (sistemaLogado == Sistema || sistemaLogado == -10))
			{
				result = 1;
			}
			return result;
		}

		/// <summary>
		/// Result codes: 0 means invalid key, 13 means no entry with this software, 14 means the
		/// software was found but the code differs, and 1 means a match. Example: entries
		/// (A,x),(A,y) with Software A and Codigo y give 14 at the first entry, then 1 at the
		/// second, and the loop stops.
		/// </summary>
		public override int ValidaSistema(int Sistema, string Software, string Codigo)
		{
			NumeroLicensasAtual = 0;
			int result = 0;
			if (HardHeyValida())
			{
				result = 13;
				for (int i = 0; result != 1 && i < dadosHardKey.licencas.Count; i++)
				{
					if (Software.Equals(dadosHardKey.licencas[i].software))
					{
						result = 14;
						if (Codigo.Equals(dadosHardKey.licencas[i].codigo))
						{
							sistemaLogado = Sistema;
							result = 1;
							NumeroLicensasAtual = dadosHardKey.licencas[i].numLicencas;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Uses the same search and codes as ValidaSistema. On a match it copies
		/// Funcionalidades.Length bytes, so the caller's buffer sets the count and the entry's
		/// array must hold at least that many.
		/// </summary>
		public override int ObtemFuncionalidades(string Software, string Codigo, byte[] Funcionalidades)
		{
			int result = 0;
			if (HardHeyValida())
			{
				result = 13;
				for (int i = 0; result != 1 && i < dadosHardKey.licencas.Count; i++)
				{
					if (Software.Equals(dadosHardKey.licencas[i].software))
					{
						result = 14;
						if (Codigo.Equals(dadosHardKey.licencas[i].codigo))
						{
							Buffer.BlockCopy(dadosHardKey.licencas[i].Funcionalidades, 0, Funcionalidades, 0, Funcionalidades.Length);
							result = 1;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// ValidaSistema reloads dadosHardKey, so the MGV data is cleared on freshly read data
		/// before the whole image is written back.
		/// </summary>
		public void AnulaHardkeyMGV(int sistema)
		{
			if (ValidaSistema(sistema, bt.xx(-742183722), bt.xx(-742183717)) == 1)
			{
				AcessoHK acessoHK = new AcessoHK();
				if (acessoHK.InicializaHardKey(uID))
				{
					dadosHardKey.AnulaDadosMGV();
					byte[] array = dadosHardKey.Dados();
					acessoHK.GravaKey(array);
					acessoHK.FinalizaUsoKey();
				}
			}
		}

		/// <summary>
		/// The count changes only when it still equals quantidadeAtual. The key image is written
		/// back whenever initialization succeeds, even if nothing changed. The result reflects the
		/// last entry matching both software and code.
		/// </summary>
		public bool AtualizaNumeroLicencas(int sistema, string software, string codigo, byte quantidadeAtual, byte novaQuantidade)
		{
			bool result = false;
			if (ValidaSistema(sistema, software, codigo) == 1)
			{
				AcessoHK acessoHK = new AcessoHK();
				if (acessoHK.InicializaHardKey(uID))
				{
					for (int i = 0; i < dadosHardKey.licencas.Count; i++)
					{
						if (dadosHardKey.licencas[i].software == software && dadosHardKey.licencas[i].codigo == codigo)
						{
							result = false;
							if (dadosHardKey.licencas[i].numLicencas == quantidadeAtual)
							{
								dadosHardKey.AlteraNumeroLicencas(i, novaQuantidade);
								result = true;
							}
						}
					}
					byte[] array = dadosHardKey.Dados();
					acessoHK.GravaKey(array);
					acessoHK.FinalizaUsoKey();
				}
			}
			return result;
		}

		/// <summary>
		/// Same check-then-write flow as AtualizaNumeroLicencas. It also replaces the entry's
		/// software and code when the count matches.
		/// </summary>
		public bool AtualizaSoftwareELicencas(int sistema, string softwareAtual, string novoSoftware, string codigo, string novoCodigo, byte quantidadeAtual, byte novaQuantidade)
		{
			bool result = false;
			if (ValidaSistema(sistema, softwareAtual, codigo) == 1)
			{
				AcessoHK acessoHK = new AcessoHK();
				if (acessoHK.InicializaHardKey(uID))
				{
					for (int i = 0; i < dadosHardKey.licencas.Count; i++)
					{
						if (dadosHardKey.licencas[i].software == softwareAtual && dadosHardKey.licencas[i].codigo == codigo)
						{
							result = false;
							if (dadosHardKey.licencas[i].numLicencas == quantidadeAtual)
							{
								dadosHardKey.AlteraNumeroLicencas(i, novaQuantidade);
								dadosHardKey.AlteraSoftware(i, novoSoftware);
								dadosHardKey.AlteraCodigo(i, novoCodigo);
								result = true;
							}
						}
					}
					byte[] array = dadosHardKey.Dados();
					acessoHK.GravaKey(array);
					acessoHK.FinalizaUsoKey();
				}
			}
			return result;
		}

		/// <summary>
		/// FazLeituraHardKey opens and releases the key itself before it is opened again here for
		/// the write. The result is what FinalizaUsoKey returns.
		/// </summary>
		public bool DefineHardkeyServidor()
		{
			bool result = false;
			AcessoHK acessoHK = new AcessoHK();
			if (FazLeituraHardKey() && acessoHK.InicializaHardKey(uID))
			{
				dadosHardKey.AlteraTipoHardKey(16);
				byte[] array = dadosHardKey.Dados();
				acessoHK.GravaKey(array);
				result = acessoHK.FinalizaUsoKey();
			}
			return result;
		}

		public bool DefineHardkeyLocal()
		{
			bool result = false;
			AcessoHK acessoHK = new AcessoHK();
			if (FazLeituraHardKey() && acessoHK.InicializaHardKey(uID))
			{
				dadosHardKey.AlteraTipoHardKey(15);
				byte[] array = dadosHardKey.Dados();
				acessoHK.GravaKey(array);
				result = acessoHK.FinalizaUsoKey();
			}
			return result;
		}
	}
}

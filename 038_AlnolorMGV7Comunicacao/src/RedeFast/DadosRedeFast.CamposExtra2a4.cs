/*
 * Builds the byte records sent to a scale for extra texts 2, 3 and 4 and for their deletions, or
 * hands the same lists to an export handler when communication goes through files. Each public
 * MontaBuffer method first calls its Solicitar method, which raises a request event once per
 * solicitar flag so a subscriber can fill the data and deleted lists and choose full or
 * changed-only transmission. The record builders lay each item out in a fixed structure, trim data
 * records to the filled length, pass each record to AdicionaDados and bump HeaderFast counters for
 * accepted ones. Extra text 2 has a legacy and a PossuiDados20000 layout, while extra texts 3 and
 * 4 are only built in the PossuiDados20000 layout.
 */
namespace Alnolor.MGV7.Comunicacao.RedeFast
{
	public partial class DadosRedeFast
	{
		/// <summary>
		/// Builds one legacy-layout extra text 2 record per item in CamposExtra2Balanca: a
		/// 4-character code, a formatted line count and up to 3 lines of 56 bytes of text. Every
		/// record goes into the returned list even when AdicionaDados rejects it; only the header
		/// counters depend on that result. Each element must be a CampoExtra2TO, because the
		/// foreach casts it and any other type throws InvalidCastException.
		/// </summary>
		private unsafe global::System.Collections.Generic.List<byte[]> MontaRegistrosCampoExtra2()
		{
			byte[] bufferInicial;
			global::System.Collections.Generic.List<byte[]> list = new global::System.Collections.Generic.List<byte[]>();
			global::EstruturasFast.RegistroCampoExtra2 registro = default(global::EstruturasFast.RegistroCampoExtra2);
			// Set before the loop so the header carries the 56-byte line width even when the list
			// yields no accepted record.
			this.HeaderFast.QtdCharFrameCampoExtra2 = 56;
			foreach (global::Alnolor.MGV7.Comuns.TOs.CampoExtra2TO campoExtra2TO in this.CamposExtra2Balanca)
			{
				// Running count of bytes written into this record; it later decides how much of
				// the serialized structure is kept.
				int tamanhoPreenchido = 0;
				// The blank record is rebuilt from a fresh buffer on every pass, so text or counts
				// from the previous item cannot remain in fields this item leaves short. The
				// buffer is passed to MemSet with 32 first, so bytes the loop never writes hold
				// that value rather than zero.
				bufferInicial = new byte[global::System.Runtime.InteropServices.Marshal.SizeOf<global::EstruturasFast.RegistroCampoExtra2>(registro)];
				global::Alnolor.Componentes.Metodos.MemSet(bufferInicial, 32);
				// ByteArrayToStructure takes a boxed object by ref, so the struct is boxed here
				// and unboxed back afterwards; reading registro without the cast back would not
				// see the loaded bytes.
				object estrutura = registro;
				global::Alnolor.Componentes.Metodos.ByteArrayToStructure(bufferInicial, ref estrutura);
				registro = (global::EstruturasFast.RegistroCampoExtra2)estrutura;
				// Trim then PadLeft turns " 7" into "0007". PadLeft never shortens a string, and 4
				// is the count handed to CopyBytes for the ID field.
				byte[] codigoBytes = global::Alnolor.Componentes.Metodos.ConvertStringToByteList(campoExtra2TO.Codigo.Trim().PadLeft(4, '0'));
				global::PRIRALIX.MGV.Comunicacao.DesktopService.ScaleUtilities.CopyBytes(&registro.ID.Valor, codigoBytes, 4);
				tamanhoPreenchido += 4;
				// The line count is the smaller of the item's own count and
				// LimiteLinhasCampoExtra2, then held to 3 for this layout. For example 4 lines
				// with a limit of 6 gives 4, capped to 3, so 3 * 56 = 168 text bytes follow.
				int qtdLinhas = global::System.Math.Min(campoExtra2TO.NumeroLinhas, this.LimiteLinhasCampoExtra2);
				if (qtdLinhas > 3)
				{
					qtdLinhas = 3;
				}
				// The count is formatted through a format string taken from TextosProtegidos, and
				// the resulting byte length, not a fixed width, is what gets added to
				// tamanhoPreenchido.
				byte[] qtdLinhasBytes = global::Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format(global::TextosProtegidos.Obter(1150038921), qtdLinhas));
				global::PRIRALIX.MGV.Comunicacao.DesktopService.ScaleUtilities.CopyBytes(&registro.NumLinh.Valor, qtdLinhasBytes, qtdLinhasBytes.Length);
				tamanhoPreenchido += qtdLinhasBytes.Length;
				// With 0 lines the text part is empty and the record carries only the code and the
				// count field.
				int tamanhoTexto = qtdLinhas * 56;
				// Accents are removed according to TipoRemocaoAcentuacao before conversion, so the
				// byte length compared below is that of the text actually sent.
				byte[] textoBytes = global::Alnolor.Componentes.Metodos.ConvertStringToByteList(global::Alnolor.MGV7.Comuns.Utils.Funcoes.RemoverAcentos(campoExtra2TO.Dados, this.TipoRemocaoAcentuacao));
				if (textoBytes.Length != tamanhoTexto)
				{
					// Pad or truncate the text to exactly tamanhoTexto bytes. Longer text is cut off and
					// shorter text is zero-filled by Array.Resize, so Copiar never reads past the
					// array.
					global::System.Array.Resize<byte>(ref textoBytes, tamanhoTexto);
				}
				// The text is copied as one block of qtdLinhas * 56 bytes starting at the Texto
				// field.
				global::PRIRALIX.MGV.Comunicacao.DesktopService.ScaleUtilities.CopyBytes(&registro.Texto.Valor, textoBytes, tamanhoTexto);
				tamanhoPreenchido += tamanhoTexto;
				byte[] registroBytes = global::Alnolor.Componentes.Metodos.StructureToByteArray(registro);
				// Cut the serialized structure down to the bytes actually filled: 4 (code) + the
				// line-count field + qtdLinhas*56. For example, 2 lines with a 2-byte count field give
				// 4 + 2 + 112 = 118 bytes. The unused tail of the structure is never sent.
				global::System.Array.Resize<byte>(ref registroBytes, tamanhoPreenchido);
				// HeaderFast counters change only when AdicionaDados accepts the record. A full
				// transmission counts it in CampoExtra2Transmitir; a changed-only transmission
				// counts it in CamposExtras2AlteradosTransmitir and also in the shared
				// QTD_DADOS_ALTERADOS total.
				if (this.AdicionaDados(registroBytes, false, 0))
				{
					if (this._controleTransmissao.PREPARAR_TX_CE2_COMPLETO)
					{
						this.HeaderFast.CampoExtra2Transmitir += 1;
					}
					else
					{
						this.HeaderFast.CamposExtras2AlteradosTransmitir += 1;
						this._controleTransmissao.QTD_DADOS_ALTERADOS += 1;
					}
					this.HeaderFast.QtdCharFrameCampoExtra2 = 56;
				}
				// Added whatever AdicionaDados returned, so the caller receives every record
				// built.
				list.Add(registroBytes);
			}
			return list;
		}
		/// <summary>
		/// Same steps as MontaRegistrosCampoExtra2 for the PossuiDados20000 layout: the code is
		/// padded to 6 characters and up to 5 lines are sent. For example 7 lines with a limit of 8
		/// gives 7, capped to 5, so 280 text bytes follow and the record is 6 + count field + 280
		/// bytes long.
		/// </summary>
		private unsafe global::System.Collections.Generic.List<byte[]> MontaRegistrosCampoExtra2Dados20000()
		{
			byte[] bufferInicial;
			global::System.Collections.Generic.List<byte[]> list = new global::System.Collections.Generic.List<byte[]>();
			global::EstruturasFast.RegistroCampoExtra2Dados20000 registro = default(global::EstruturasFast.RegistroCampoExtra2Dados20000);
			this.HeaderFast.QtdCharFrameCampoExtra2 = 56;
			foreach (global::Alnolor.MGV7.Comuns.TOs.CampoExtra2TO campoExtra2TO in this.CamposExtra2Balanca)
			{
				int tamanhoPreenchido = 0;
				// Fresh buffer per item, as in the legacy builder, so fields from the previous
				// item do not survive into this one.
				bufferInicial = new byte[global::System.Runtime.InteropServices.Marshal.SizeOf<global::EstruturasFast.RegistroCampoExtra2Dados20000>(registro)];
				global::Alnolor.Componentes.Metodos.MemSet(bufferInicial, 32);
				object estrutura = registro;
				global::Alnolor.Componentes.Metodos.ByteArrayToStructure(bufferInicial, ref estrutura);
				registro = (global::EstruturasFast.RegistroCampoExtra2Dados20000)estrutura;
				// "123" becomes "000123"; 6 is the count handed to CopyBytes for the ID field.
				byte[] codigoBytes = global::Alnolor.Componentes.Metodos.ConvertStringToByteList(campoExtra2TO.Codigo.Trim().PadLeft(6, '0'));
				global::PRIRALIX.MGV.Comunicacao.DesktopService.ScaleUtilities.CopyBytes(&registro.ID.Valor, codigoBytes, 6);
				tamanhoPreenchido += 6;
				int qtdLinhas = global::System.Math.Min(campoExtra2TO.NumeroLinhas, this.LimiteLinhasCampoExtra2);
				if (qtdLinhas > 5)
				{
					qtdLinhas = 5;
				}
				// Uses a different TextosProtegidos key from the legacy builder, the same key the
				// extra text 3 and 4 builders use.
				byte[] qtdLinhasBytes = global::Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format(global::TextosProtegidos.Obter(1150058215), qtdLinhas));
				global::PRIRALIX.MGV.Comunicacao.DesktopService.ScaleUtilities.CopyBytes(&registro.NumLinh.Valor, qtdLinhasBytes, qtdLinhasBytes.Length);
				tamanhoPreenchido += qtdLinhasBytes.Length;
				int tamanhoTexto = qtdLinhas * 56;
				byte[] textoBytes = global::Alnolor.Componentes.Metodos.ConvertStringToByteList(global::Alnolor.MGV7.Comuns.Utils.Funcoes.RemoverAcentos(campoExtra2TO.Dados, this.TipoRemocaoAcentuacao));
				if (textoBytes.Length != tamanhoTexto)
				{
					global::System.Array.Resize<byte>(ref textoBytes, tamanhoTexto);
				}
				global::PRIRALIX.MGV.Comunicacao.DesktopService.ScaleUtilities.CopyBytes(&registro.Texto.Valor, textoBytes, tamanhoTexto);
				tamanhoPreenchido += tamanhoTexto;
				byte[] registroBytes = global::Alnolor.Componentes.Metodos.StructureToByteArray(registro);
				// The record length is 6 + the line-count field + qtdLinhas*56 bytes.
				global::System.Array.Resize<byte>(ref registroBytes, tamanhoPreenchido);
				// Same counter rule as the legacy builder: full sends count in
				// CampoExtra2Transmitir, changed-only sends in CamposExtras2AlteradosTransmitir
				// and QTD_DADOS_ALTERADOS.
				if (this.AdicionaDados(registroBytes, false, 0))
				{
					if (this._controleTransmissao.PREPARAR_TX_CE2_COMPLETO)
					{
						this.HeaderFast.CampoExtra2Transmitir += 1;
					}
					else
					{
						this.HeaderFast.CamposExtras2AlteradosTransmitir += 1;
						this._controleTransmissao.QTD_DADOS_ALTERADOS += 1;
					}
					this.HeaderFast.QtdCharFrameCampoExtra2 = 56;
				}
				list.Add(registroBytes);
			}
			return list;
		}
		/// <summary>
		/// Entry point for extra text 2 data. The request runs first, so CamposExtra2Balanca and
		/// solicitarCE2 reflect the subscriber's answer before anything is read. In file mode it
		/// raises the export event and returns null instead of a list, so callers must check for
		/// null; otherwise the result is a list that is empty when nothing was requested or
		/// supplied.
		/// </summary>
		public global::System.Collections.Generic.List<byte[]> MontaBufferCampoExtra2(global::Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum opcaoComunicacao)
		{
			this.SolicitarCamposExtra2(opcaoComunicacao);
			if (this.ComunicacaoViaArquivo)
			{
				// Export only happens when the request produced a data list and someone subscribed
				// to _onPedidoExportacao; otherwise file mode still returns null with nothing
				// exported.
				if (this.CamposExtra2Balanca != null && this._onPedidoExportacao != null)
				{
					global::Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao dadosExportacao = null;
					// The export type follows opcaoComunicacao as passed in: DadosCompleto exports
					// Completa and any other value exports Alterados. The socket path instead
					// follows PREPARAR_TX_CE2_COMPLETO, which comes from the request message.
					if (opcaoComunicacao == global::Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum.DadosCompleto)
					{
						dadosExportacao = new global::Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao(global::Alnolor.MGV7.Comuns.Enums.EntidadeExportacaoEnum.CampoExtra2, this.CamposExtra2Balanca, this.PastaParaSalvarArquivosFTP, global::Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao.TipoExportacaoEnum.Completa, 0);
					}
					else
					{
						dadosExportacao = new global::Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao(global::Alnolor.MGV7.Comuns.Enums.EntidadeExportacaoEnum.CampoExtra2, this.CamposExtra2Balanca, this.PastaParaSalvarArquivosFTP, global::Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao.TipoExportacaoEnum.Alterados, 0);
					}
					this._onPedidoExportacao(this, dadosExportacao);
				}
				return null;
			}
			global::System.Collections.Generic.List<byte[]> list = new global::System.Collections.Generic.List<byte[]>();
			// A full transmission sets the header flag to clear extra text 2 on the scale, even
			// when the list then turns out to be empty.
			if (this.solicitarCE2 && this._controleTransmissao.PREPARAR_TX_CE2_COMPLETO)
			{
				this.HeaderFast.LimparCampoExtra2 = true;
			}
			if (this.solicitarCE2 && this.CamposExtra2Balanca != null && this.CamposExtra2Balanca.Count > 0)
			{
				// PossuiDados20000 picks the record layout: 6-character codes and up to 5 lines,
				// versus 4-character codes and up to 3 lines.
				if (this.PossuiDados20000)
				{
					list.AddRange(this.MontaRegistrosCampoExtra2Dados20000());
				}
				else
				{
					list.AddRange(this.MontaRegistrosCampoExtra2());
				}
			}
			return list;
		}
		/// <summary>
		/// Asks the subscriber for extra text 2 data only while solicitarCE2 is false, so the data
		/// and deletion builders share one request. It resets transmission control and both lists
		/// first, so lists from an earlier request are not reused if the subscriber supplies
		/// nothing. With no diw handler both lists stay null, the flag stays false and the builders
		/// produce nothing. Nothing in this code sets the flag back to false.
		/// </summary>
		private void SolicitarCamposExtra2(global::Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum opcaoComunicacao)
		{
			if (!this.solicitarCE2)
			{
				this.PreparaControleTransmissao();
				this.CamposExtra2Balanca = null;
				this.CamposExtra2ExcluidosBalanca = null;
				if (this.diw != null)
				{
					global::Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum opcaoPedido = opcaoComunicacao;
					// opcaoPedido is passed by ref into the message; the full-or-changed decision
					// below reads pedidoMessage.OpcaoComunicacao after the handler has run, so the
					// value held there at that point decides.
					global::Alnolor.MGV7.Comunicacao.Handlers.PedidoMessage pedidoMessage = new global::Alnolor.MGV7.Comunicacao.Handlers.PedidoMessage(this.Balanca, ref opcaoPedido, this.ObjetoBalanca);
					this.diw(this, pedidoMessage);
					// The handler is expected to assign CamposExtra2Balanca or
					// CamposExtra2ExcluidosBalanca; the request counts as done only if at least
					// one of them is non-null and ParametrosBalanca is set.
					this.solicitarCE2 = (this.CamposExtra2Balanca != null || this.CamposExtra2ExcluidosBalanca != null) && this.ParametrosBalanca != null;
					if (this.solicitarCE2)
					{
						this._controleTransmissao.PREPARAR_TX_CE2_COMPLETO = pedidoMessage.OpcaoComunicacao == global::Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum.DadosCompleto;
					}
				}
			}
		}
		/// <summary>
		/// Entry point for deleting extra text 2 entries. It passes ExcluirDados to the request,
		/// but if an earlier call already set solicitarCE2, no new request is made and the deleted
		/// list from that earlier request is used. In file mode the deleted list is exported as
		/// Excluidos and null is returned.
		/// </summary>
		public global::System.Collections.Generic.List<byte[]> MontaBufferExclusaoCampoExtra2()
		{
			global::Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum opcaoComunicacao = global::Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum.ExcluirDados;
			this.SolicitarCamposExtra2(opcaoComunicacao);
			if (this.ComunicacaoViaArquivo)
			{
				if (this.CamposExtra2ExcluidosBalanca != null && this._onPedidoExportacao != null)
				{
					global::Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao dadosExportacao = new global::Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao(global::Alnolor.MGV7.Comuns.Enums.EntidadeExportacaoEnum.CampoExtra2, this.CamposExtra2ExcluidosBalanca, this.PastaParaSalvarArquivosFTP, global::Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao.TipoExportacaoEnum.Excluidos, 0);
					this._onPedidoExportacao(this, dadosExportacao);
				}
				return null;
			}
			global::System.Collections.Generic.List<byte[]> list = new global::System.Collections.Generic.List<byte[]>();
			// Both layouts need the request to have succeeded and a non-empty deleted list;
			// otherwise an empty list is returned.
			if (this.solicitarCE2 && this.CamposExtra2ExcluidosBalanca != null && this.CamposExtra2ExcluidosBalanca.Count > 0)
			{
				if (this.PossuiDados20000)
				{
					list.AddRange(this.MontaRegistrosExclusaoCampoExtra2Dados20000());
				}
				else
				{
					list.AddRange(this.MontaRegistrosExclusaoCampoExtra2());
				}
			}
			return list;
		}
		/// <summary>
		/// Builds one legacy deletion record per deleted item: the buffer is passed to MemSet with
		/// 48, only the 4-character code is written, and the whole structure is serialized without
		/// trimming. Items only need to be AbstractTO because just Codigo is read.
		/// </summary>
		private unsafe global::System.Collections.Generic.List<byte[]> MontaRegistrosExclusaoCampoExtra2()
		{
			byte[] bufferInicial;
			global::System.Collections.Generic.List<byte[]> list = new global::System.Collections.Generic.List<byte[]>();
			global::EstruturasFast.RegistroExclusaoCampoExtra2 registro = default(global::EstruturasFast.RegistroExclusaoCampoExtra2);
			foreach (global::Alnolor.MGV7.Comuns.TOs.AbstractTO abstractTO in this.CamposExtra2ExcluidosBalanca)
			{
				bufferInicial = new byte[global::System.Runtime.InteropServices.Marshal.SizeOf<global::EstruturasFast.RegistroExclusaoCampoExtra2>(registro)];
				global::Alnolor.Componentes.Metodos.MemSet(bufferInicial, 48);
				object estrutura = registro;
				global::Alnolor.Componentes.Metodos.ByteArrayToStructure(bufferInicial, ref estrutura);
				registro = (global::EstruturasFast.RegistroExclusaoCampoExtra2)estrutura;
				byte[] codigoBytes = global::Alnolor.Componentes.Metodos.ConvertStringToByteList(abstractTO.Codigo.Trim().PadLeft(4, '0'));
				global::PRIRALIX.MGV.Comunicacao.DesktopService.ScaleUtilities.CopyBytes(&registro.ID.Valor, codigoBytes, 4);
				byte[] registroBytes = global::Alnolor.Componentes.Metodos.StructureToByteArray(registro);
				// An accepted deletion counts in CamposExtras2Excluir and in QTD_DADOS_ALTERADOS,
				// whatever the transmission mode.
				if (this.AdicionaDados(registroBytes, false, 0))
				{
					this.HeaderFast.CamposExtras2Excluir += 1;
					this._controleTransmissao.QTD_DADOS_ALTERADOS += 1;
				}
				list.Add(registroBytes);
			}
			return list;
		}
		/// <summary>
		/// Deletion record for the PossuiDados20000 layout; it differs from the legacy one only in
		/// the structure type and the 6-character code.
		/// </summary>
		private unsafe global::System.Collections.Generic.List<byte[]> MontaRegistrosExclusaoCampoExtra2Dados20000()
		{
			byte[] bufferInicial;
			global::System.Collections.Generic.List<byte[]> list = new global::System.Collections.Generic.List<byte[]>();
			global::EstruturasFast.RegistroExclusaoCampoExtra2Dados20000 registro = default(global::EstruturasFast.RegistroExclusaoCampoExtra2Dados20000);
			foreach (global::Alnolor.MGV7.Comuns.TOs.AbstractTO abstractTO in this.CamposExtra2ExcluidosBalanca)
			{
				bufferInicial = new byte[global::System.Runtime.InteropServices.Marshal.SizeOf<global::EstruturasFast.RegistroExclusaoCampoExtra2Dados20000>(registro)];
				global::Alnolor.Componentes.Metodos.MemSet(bufferInicial, 48);
				object estrutura = registro;
				global::Alnolor.Componentes.Metodos.ByteArrayToStructure(bufferInicial, ref estrutura);
				registro = (global::EstruturasFast.RegistroExclusaoCampoExtra2Dados20000)estrutura;
				byte[] codigoBytes = global::Alnolor.Componentes.Metodos.ConvertStringToByteList(abstractTO.Codigo.Trim().PadLeft(6, '0'));
				global::PRIRALIX.MGV.Comunicacao.DesktopService.ScaleUtilities.CopyBytes(&registro.ID.Valor, codigoBytes, 6);
				byte[] registroBytes = global::Alnolor.Componentes.Metodos.StructureToByteArray(registro);
				if (this.AdicionaDados(registroBytes, false, 0))
				{
					this.HeaderFast.CamposExtras2Excluir += 1;
					this._controleTransmissao.QTD_DADOS_ALTERADOS += 1;
				}
				list.Add(registroBytes);
			}
			return list;
		}
		/// <summary>
		/// Extra text 3 list filled by the OnPedidoCamposExtra3 subscriber. It is typed as
		/// AbstractTO, but MontaRegistrosCampoExtra3 casts each element to CampoExtra3TO, so any
		/// other element type throws InvalidCastException there.
		/// </summary>
		public global::System.Collections.Generic.List<global::Alnolor.MGV7.Comuns.TOs.AbstractTO> CamposExtra3Balanca
		{
			get
			{
				return this.camposExtra3Balanca;
			}
			set
			{
				this.camposExtra3Balanca = value;
			}
		}
		/// <summary>
		/// Deleted extra text 3 items; only Codigo is read from them.
		/// </summary>
		public global::System.Collections.Generic.List<global::Alnolor.MGV7.Comuns.TOs.AbstractTO> CamposExtra3ExcluidosBalanca
		{
			get
			{
				return this.camposExtra3ExcluidosBalanca;
			}
			set
			{
				this.camposExtra3ExcluidosBalanca = value;
			}
		}
		/// <summary>
		/// Subscriptions use a compare-and-swap loop on EvtPedidoCE3: a new delegate is combined
		/// from the value read, and if another thread changed the field in between, CompareExchange
		/// returns that newer value and the loop retries with it until the swap matches.
		/// </summary>
		public event global::Alnolor.MGV7.Comunicacao.Handlers.PedidoHandler OnPedidoCamposExtra3
		{
			add
			{
				global::Alnolor.MGV7.Comunicacao.Handlers.PedidoHandler atual = this.EvtPedidoCE3;
				global::Alnolor.MGV7.Comunicacao.Handlers.PedidoHandler anterior;
				do
				{
					anterior = atual;
					global::Alnolor.MGV7.Comunicacao.Handlers.PedidoHandler novo = (global::Alnolor.MGV7.Comunicacao.Handlers.PedidoHandler)global::System.Delegate.Combine(anterior, value);
					atual = global::System.Threading.Interlocked.CompareExchange<global::Alnolor.MGV7.Comunicacao.Handlers.PedidoHandler>(ref this.EvtPedidoCE3, novo, anterior);
				}
				while (atual != anterior);
			}
			// Same retry loop with Delegate.Remove; removing a handler that was never added leaves
			// the invocation list unchanged.
			remove
			{
				global::Alnolor.MGV7.Comunicacao.Handlers.PedidoHandler atual = this.EvtPedidoCE3;
				global::Alnolor.MGV7.Comunicacao.Handlers.PedidoHandler anterior;
				do
				{
					anterior = atual;
					global::Alnolor.MGV7.Comunicacao.Handlers.PedidoHandler novo = (global::Alnolor.MGV7.Comunicacao.Handlers.PedidoHandler)global::System.Delegate.Remove(anterior, value);
					atual = global::System.Threading.Interlocked.CompareExchange<global::Alnolor.MGV7.Comunicacao.Handlers.PedidoHandler>(ref this.EvtPedidoCE3, novo, anterior);
				}
				while (atual != anterior);
			}
		}
		/// <summary>
		/// Extra text 3 exists only in the PossuiDados20000 layout: a 6-character code, at most 5
		/// lines of 56 bytes, and each record trimmed to 6 + count field + qtdLinhas*56 bytes.
		/// </summary>
		private unsafe global::System.Collections.Generic.List<byte[]> MontaRegistrosCampoExtra3()
		{
			byte[] bufferInicial;
			global::System.Collections.Generic.List<byte[]> list = new global::System.Collections.Generic.List<byte[]>();
			global::EstruturasFast.RegistroCampoExtra3Dados20000 registro = default(global::EstruturasFast.RegistroCampoExtra3Dados20000);
			// Set before the loop so the header holds the 56-byte width even when no record is
			// accepted.
			this.HeaderFast.QtdCharFrameCampoExtra3 = 56;
			foreach (global::Alnolor.MGV7.Comuns.TOs.CampoExtra3TO campoExtra3TO in this.CamposExtra3Balanca)
			{
				int tamanhoPreenchido = 0;
				// A fresh buffer per item keeps fields from the previous item out of this record.
				bufferInicial = new byte[global::System.Runtime.InteropServices.Marshal.SizeOf<global::EstruturasFast.RegistroCampoExtra3Dados20000>(registro)];
				global::Alnolor.Componentes.Metodos.MemSet(bufferInicial, 32);
				object estrutura = registro;
				global::Alnolor.Componentes.Metodos.ByteArrayToStructure(bufferInicial, ref estrutura);
				registro = (global::EstruturasFast.RegistroCampoExtra3Dados20000)estrutura;
				byte[] codigoBytes = global::Alnolor.Componentes.Metodos.ConvertStringToByteList(campoExtra3TO.Codigo.Trim().PadLeft(6, '0'));
				global::PRIRALIX.MGV.Comunicacao.DesktopService.ScaleUtilities.CopyBytes(&registro.ID.Valor, codigoBytes, 6);
				tamanhoPreenchido += 6;
				// Bounded by LimiteLinhasCampoExtra3 and then capped at 5. With 0 lines the record
				// is just the code and the count field.
				int qtdLinhas = global::System.Math.Min(campoExtra3TO.NumeroLinhas, this.LimiteLinhasCampoExtra3);
				if (qtdLinhas > 5)
				{
					qtdLinhas = 5;
				}
				byte[] qtdLinhasBytes = global::Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format(global::TextosProtegidos.Obter(1150058215), qtdLinhas));
				global::PRIRALIX.MGV.Comunicacao.DesktopService.ScaleUtilities.CopyBytes(&registro.NumLinh.Valor, qtdLinhasBytes, qtdLinhasBytes.Length);
				tamanhoPreenchido += qtdLinhasBytes.Length;
				int tamanhoTexto = qtdLinhas * 56;
				byte[] textoBytes = global::Alnolor.Componentes.Metodos.ConvertStringToByteList(global::Alnolor.MGV7.Comuns.Utils.Funcoes.RemoverAcentos(campoExtra3TO.Dados, this.TipoRemocaoAcentuacao));
				if (textoBytes.Length != tamanhoTexto)
				{
					global::System.Array.Resize<byte>(ref textoBytes, tamanhoTexto);
				}
				global::PRIRALIX.MGV.Comunicacao.DesktopService.ScaleUtilities.CopyBytes(&registro.Texto.Valor, textoBytes, tamanhoTexto);
				tamanhoPreenchido += tamanhoTexto;
				byte[] registroBytes = global::Alnolor.Componentes.Metodos.StructureToByteArray(registro);
				global::System.Array.Resize<byte>(ref registroBytes, tamanhoPreenchido);
				// Counters are kept per extra text: the CE3 fields here, with the shared
				// QTD_DADOS_ALTERADOS also bumped for changed-only sends.
				if (this.AdicionaDados(registroBytes, false, 0))
				{
					if (this._controleTransmissao.PREPARAR_TX_CE3_COMPLETO)
					{
						this.HeaderFast.CampoExtra3Transmitir += 1;
					}
					else
					{
						this.HeaderFast.CamposExtras3AlteradosTransmitir += 1;
						this._controleTransmissao.QTD_DADOS_ALTERADOS += 1;
					}
					this.HeaderFast.QtdCharFrameCampoExtra3 = 56;
				}
				list.Add(registroBytes);
			}
			return list;
		}
		/// <summary>
		/// Works like MontaBufferCampoExtra2 but has no legacy layout: when PossuiDados20000 is
		/// false the socket path returns an empty list, though LimparCampoExtra3 can still be set
		/// for a full transmission and file mode still exports.
		/// </summary>
		public global::System.Collections.Generic.List<byte[]> MontaBufferCampoExtra3(global::Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum opcaoComunicacao)
		{
			this.SolicitarCamposExtra3(opcaoComunicacao);
			if (this.ComunicacaoViaArquivo)
			{
				if (this.CamposExtra3Balanca != null && this._onPedidoExportacao != null)
				{
					global::Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao dadosExportacao = null;
					if (opcaoComunicacao == global::Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum.DadosCompleto)
					{
						dadosExportacao = new global::Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao(global::Alnolor.MGV7.Comuns.Enums.EntidadeExportacaoEnum.CampoExtra3, this.CamposExtra3Balanca, this.PastaParaSalvarArquivosFTP, global::Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao.TipoExportacaoEnum.Completa, 0);
					}
					else
					{
						dadosExportacao = new global::Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao(global::Alnolor.MGV7.Comuns.Enums.EntidadeExportacaoEnum.CampoExtra3, this.CamposExtra3Balanca, this.PastaParaSalvarArquivosFTP, global::Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao.TipoExportacaoEnum.Alterados, 0);
					}
					this._onPedidoExportacao(this, dadosExportacao);
				}
				return null;
			}
			global::System.Collections.Generic.List<byte[]> list = new global::System.Collections.Generic.List<byte[]>();
			// A full transmission flags extra text 3 for clearing before any record is built.
			if (this.solicitarCE3 && this._controleTransmissao.PREPARAR_TX_CE3_COMPLETO)
			{
				this.HeaderFast.LimparCampoExtra3 = true;
			}
			if (this.solicitarCE3 && this.CamposExtra3Balanca != null && this.CamposExtra3Balanca.Count > 0 && this.PossuiDados20000)
			{
				list.AddRange(this.MontaRegistrosCampoExtra3());
			}
			return list;
		}
		/// <summary>
		/// Same single request as SolicitarCamposExtra2, but it raises EvtPedidoCE3 and keeps its
		/// own solicitarCE3 and PREPARAR_TX_CE3_COMPLETO, so each extra text is requested on its
		/// own. With no subscriber both lists stay null.
		/// </summary>
		private void SolicitarCamposExtra3(global::Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum opcaoComunicacao)
		{
			if (!this.solicitarCE3)
			{
				this.PreparaControleTransmissao();
				this.CamposExtra3Balanca = null;
				this.CamposExtra3ExcluidosBalanca = null;
				if (this.EvtPedidoCE3 != null)
				{
					global::Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum opcaoPedido = opcaoComunicacao;
					global::Alnolor.MGV7.Comunicacao.Handlers.PedidoMessage pedidoMessage = new global::Alnolor.MGV7.Comunicacao.Handlers.PedidoMessage(this.Balanca, ref opcaoPedido, this.ObjetoBalanca);
					this.EvtPedidoCE3(this, pedidoMessage);
					// Derived from the properties the handler was expected to set;
					// ParametrosBalanca must also be present.
					this.solicitarCE3 = (this.CamposExtra3Balanca != null || this.CamposExtra3ExcluidosBalanca != null) && this.ParametrosBalanca != null;
					if (this.solicitarCE3)
					{
						this._controleTransmissao.PREPARAR_TX_CE3_COMPLETO = pedidoMessage.OpcaoComunicacao == global::Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum.DadosCompleto;
					}
				}
			}
		}
		/// <summary>
		/// Entry point for extra text 3 deletions, passing ExcluirDados only if no earlier call has
		/// already made the request. File mode exports the deleted list as Excluidos and returns
		/// null; the socket path builds records only in the PossuiDados20000 layout.
		/// </summary>
		public global::System.Collections.Generic.List<byte[]> MontaBufferExclusaoCampoExtra3()
		{
			global::Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum opcaoComunicacao = global::Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum.ExcluirDados;
			this.SolicitarCamposExtra3(opcaoComunicacao);
			if (this.ComunicacaoViaArquivo)
			{
				if (this.CamposExtra3ExcluidosBalanca != null && this._onPedidoExportacao != null)
				{
					global::Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao dadosExportacao = new global::Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao(global::Alnolor.MGV7.Comuns.Enums.EntidadeExportacaoEnum.CampoExtra3, this.CamposExtra3ExcluidosBalanca, this.PastaParaSalvarArquivosFTP, global::Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao.TipoExportacaoEnum.Excluidos, 0);
					this._onPedidoExportacao(this, dadosExportacao);
				}
				return null;
			}
			global::System.Collections.Generic.List<byte[]> list = new global::System.Collections.Generic.List<byte[]>();
			if (this.solicitarCE3 && this.CamposExtra3ExcluidosBalanca != null && this.CamposExtra3ExcluidosBalanca.Count > 0 && this.PossuiDados20000)
			{
				list.AddRange(this.MontaRegistrosExclusaoCampoExtra3());
			}
			return list;
		}
		/// <summary>
		/// One deletion record per deleted extra text 3 item: the buffer is passed to MemSet with
		/// 48, only the 6-character code is written, and the full structure is sent untrimmed.
		/// </summary>
		private unsafe global::System.Collections.Generic.List<byte[]> MontaRegistrosExclusaoCampoExtra3()
		{
			byte[] bufferInicial;
			global::System.Collections.Generic.List<byte[]> list = new global::System.Collections.Generic.List<byte[]>();
			global::EstruturasFast.RegistroExclusaoCampoExtra3Dados20000 registro = default(global::EstruturasFast.RegistroExclusaoCampoExtra3Dados20000);
			foreach (global::Alnolor.MGV7.Comuns.TOs.AbstractTO abstractTO in this.CamposExtra3ExcluidosBalanca)
			{
				bufferInicial = new byte[global::System.Runtime.InteropServices.Marshal.SizeOf<global::EstruturasFast.RegistroExclusaoCampoExtra3Dados20000>(registro)];
				global::Alnolor.Componentes.Metodos.MemSet(bufferInicial, 48);
				object estrutura = registro;
				global::Alnolor.Componentes.Metodos.ByteArrayToStructure(bufferInicial, ref estrutura);
				registro = (global::EstruturasFast.RegistroExclusaoCampoExtra3Dados20000)estrutura;
				byte[] codigoBytes = global::Alnolor.Componentes.Metodos.ConvertStringToByteList(abstractTO.Codigo.Trim().PadLeft(6, '0'));
				global::PRIRALIX.MGV.Comunicacao.DesktopService.ScaleUtilities.CopyBytes(&registro.ID.Valor, codigoBytes, 6);
				byte[] registroBytes = global::Alnolor.Componentes.Metodos.StructureToByteArray(registro);
				// An accepted deletion counts in CamposExtras3Excluir and in QTD_DADOS_ALTERADOS.
				if (this.AdicionaDados(registroBytes, false, 0))
				{
					this.HeaderFast.CamposExtras3Excluir += 1;
					this._controleTransmissao.QTD_DADOS_ALTERADOS += 1;
				}
				list.Add(registroBytes);
			}
			return list;
		}
		/// <summary>
		/// Extra text 4 list filled by the OnPedidoCamposExtra4 subscriber;
		/// MontaRegistrosCampoExtra4 casts each element to CampoExtra4TO.
		/// </summary>
		public global::System.Collections.Generic.List<global::Alnolor.MGV7.Comuns.TOs.AbstractTO> CamposExtra4Balanca
		{
			get
			{
				return this.camposExtra4Balanca;
			}
			set
			{
				this.camposExtra4Balanca = value;
			}
		}
		public global::System.Collections.Generic.List<global::Alnolor.MGV7.Comuns.TOs.AbstractTO> CamposExtra4ExcluidosBalanca
		{
			get
			{
				return this.camposExtra4ExcluidosBalanca;
			}
			set
			{
				this.camposExtra4ExcluidosBalanca = value;
			}
		}
		/// <summary>
		/// Same compare-and-swap subscription loop as OnPedidoCamposExtra3, on EvtPedidoCE4.
		/// </summary>
		public event global::Alnolor.MGV7.Comunicacao.Handlers.PedidoHandler OnPedidoCamposExtra4
		{
			add
			{
				global::Alnolor.MGV7.Comunicacao.Handlers.PedidoHandler atual = this.EvtPedidoCE4;
				global::Alnolor.MGV7.Comunicacao.Handlers.PedidoHandler anterior;
				do
				{
					anterior = atual;
					global::Alnolor.MGV7.Comunicacao.Handlers.PedidoHandler novo = (global::Alnolor.MGV7.Comunicacao.Handlers.PedidoHandler)global::System.Delegate.Combine(anterior, value);
					atual = global::System.Threading.Interlocked.CompareExchange<global::Alnolor.MGV7.Comunicacao.Handlers.PedidoHandler>(ref this.EvtPedidoCE4, novo, anterior);
				}
				while (atual != anterior);
			}
			remove
			{
				global::Alnolor.MGV7.Comunicacao.Handlers.PedidoHandler atual = this.EvtPedidoCE4;
				global::Alnolor.MGV7.Comunicacao.Handlers.PedidoHandler anterior;
				do
				{
					anterior = atual;
					global::Alnolor.MGV7.Comunicacao.Handlers.PedidoHandler novo = (global::Alnolor.MGV7.Comunicacao.Handlers.PedidoHandler)global::System.Delegate.Remove(anterior, value);
					atual = global::System.Threading.Interlocked.CompareExchange<global::Alnolor.MGV7.Comunicacao.Handlers.PedidoHandler>(ref this.EvtPedidoCE4, novo, anterior);
				}
				while (atual != anterior);
			}
		}
		/// <summary>
		/// Builds extra text 4 records in the PossuiDados20000 layout: 6-character code, count
		/// field and up to 5 lines of 56 bytes, bounded by LimiteLinhasCampoExtra4. For example 2
		/// lines give 112 text bytes, and the record keeps only the bytes filled.
		/// </summary>
		private unsafe global::System.Collections.Generic.List<byte[]> MontaRegistrosCampoExtra4()
		{
			byte[] bufferInicial;
			global::System.Collections.Generic.List<byte[]> list = new global::System.Collections.Generic.List<byte[]>();
			global::EstruturasFast.RegistroCampoExtra4Dados20000 registro = default(global::EstruturasFast.RegistroCampoExtra4Dados20000);
			this.HeaderFast.QtdCharFrameCampoExtra4 = 56;
			foreach (global::Alnolor.MGV7.Comuns.TOs.CampoExtra4TO campoExtra4TO in this.CamposExtra4Balanca)
			{
				int tamanhoPreenchido = 0;
				bufferInicial = new byte[global::System.Runtime.InteropServices.Marshal.SizeOf<global::EstruturasFast.RegistroCampoExtra4Dados20000>(registro)];
				global::Alnolor.Componentes.Metodos.MemSet(bufferInicial, 32);
				object estrutura = registro;
				global::Alnolor.Componentes.Metodos.ByteArrayToStructure(bufferInicial, ref estrutura);
				registro = (global::EstruturasFast.RegistroCampoExtra4Dados20000)estrutura;
				byte[] codigoBytes = global::Alnolor.Componentes.Metodos.ConvertStringToByteList(campoExtra4TO.Codigo.Trim().PadLeft(6, '0'));
				global::PRIRALIX.MGV.Comunicacao.DesktopService.ScaleUtilities.CopyBytes(&registro.ID.Valor, codigoBytes, 6);
				tamanhoPreenchido += 6;
				int qtdLinhas = global::System.Math.Min(campoExtra4TO.NumeroLinhas, this.LimiteLinhasCampoExtra4);
				if (qtdLinhas > 5)
				{
					qtdLinhas = 5;
				}
				byte[] qtdLinhasBytes = global::Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format(global::TextosProtegidos.Obter(1150058215), qtdLinhas));
				global::PRIRALIX.MGV.Comunicacao.DesktopService.ScaleUtilities.CopyBytes(&registro.NumLinh.Valor, qtdLinhasBytes, qtdLinhasBytes.Length);
				tamanhoPreenchido += qtdLinhasBytes.Length;
				int tamanhoTexto = qtdLinhas * 56;
				byte[] textoBytes = global::Alnolor.Componentes.Metodos.ConvertStringToByteList(global::Alnolor.MGV7.Comuns.Utils.Funcoes.RemoverAcentos(campoExtra4TO.Dados, this.TipoRemocaoAcentuacao));
				if (textoBytes.Length != tamanhoTexto)
				{
					global::System.Array.Resize<byte>(ref textoBytes, tamanhoTexto);
				}
				global::PRIRALIX.MGV.Comunicacao.DesktopService.ScaleUtilities.CopyBytes(&registro.Texto.Valor, textoBytes, tamanhoTexto);
				tamanhoPreenchido += tamanhoTexto;
				byte[] registroBytes = global::Alnolor.Componentes.Metodos.StructureToByteArray(registro);
				global::System.Array.Resize<byte>(ref registroBytes, tamanhoPreenchido);
				// Full sends count in CampoExtra4Transmitir; changed-only sends count in
				// CamposExtras4AlteradosTransmitir and QTD_DADOS_ALTERADOS.
				if (this.AdicionaDados(registroBytes, false, 0))
				{
					if (this._controleTransmissao.PREPARAR_TX_CE4_COMPLETO)
					{
						this.HeaderFast.CampoExtra4Transmitir += 1;
					}
					else
					{
						this.HeaderFast.CamposExtras4AlteradosTransmitir += 1;
						this._controleTransmissao.QTD_DADOS_ALTERADOS += 1;
					}
					this.HeaderFast.QtdCharFrameCampoExtra4 = 56;
				}
				list.Add(registroBytes);
			}
			return list;
		}
		/// <summary>
		/// Entry point for extra text 4 data: request first, then export and return null in file
		/// mode, or build records only when the request succeeded, the list is non-empty and
		/// PossuiDados20000 is set.
		/// </summary>
		public global::System.Collections.Generic.List<byte[]> MontaBufferCampoExtra4(global::Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum opcaoComunicacao)
		{
			this.SolicitarCamposExtra4(opcaoComunicacao);
			if (this.ComunicacaoViaArquivo)
			{
				if (this.CamposExtra4Balanca != null && this._onPedidoExportacao != null)
				{
					global::Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao dadosExportacao = null;
					if (opcaoComunicacao == global::Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum.DadosCompleto)
					{
						dadosExportacao = new global::Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao(global::Alnolor.MGV7.Comuns.Enums.EntidadeExportacaoEnum.CampoExtra4, this.CamposExtra4Balanca, this.PastaParaSalvarArquivosFTP, global::Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao.TipoExportacaoEnum.Completa, 0);
					}
					else
					{
						dadosExportacao = new global::Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao(global::Alnolor.MGV7.Comuns.Enums.EntidadeExportacaoEnum.CampoExtra4, this.CamposExtra4Balanca, this.PastaParaSalvarArquivosFTP, global::Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao.TipoExportacaoEnum.Alterados, 0);
					}
					this._onPedidoExportacao(this, dadosExportacao);
				}
				return null;
			}
			global::System.Collections.Generic.List<byte[]> list = new global::System.Collections.Generic.List<byte[]>();
			// A full transmission flags extra text 4 for clearing, even if no record follows.
			if (this.solicitarCE4 && this._controleTransmissao.PREPARAR_TX_CE4_COMPLETO)
			{
				this.HeaderFast.LimparCampoExtra4 = true;
			}
			if (this.solicitarCE4 && this.CamposExtra4Balanca != null && this.CamposExtra4Balanca.Count > 0 && this.PossuiDados20000)
			{
				list.AddRange(this.MontaRegistrosCampoExtra4());
			}
			return list;
		}
		/// <summary>
		/// Single request for extra text 4 through EvtPedidoCE4; solicitarCE4 becomes true only if
		/// a list was supplied and ParametrosBalanca is set.
		/// </summary>
		private void SolicitarCamposExtra4(global::Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum opcaoComunicacao)
		{
			if (!this.solicitarCE4)
			{
				this.PreparaControleTransmissao();
				this.CamposExtra4Balanca = null;
				this.CamposExtra4ExcluidosBalanca = null;
				if (this.EvtPedidoCE4 != null)
				{
					global::Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum opcaoPedido = opcaoComunicacao;
					global::Alnolor.MGV7.Comunicacao.Handlers.PedidoMessage pedidoMessage = new global::Alnolor.MGV7.Comunicacao.Handlers.PedidoMessage(this.Balanca, ref opcaoPedido, this.ObjetoBalanca);
					this.EvtPedidoCE4(this, pedidoMessage);
					this.solicitarCE4 = (this.CamposExtra4Balanca != null || this.CamposExtra4ExcluidosBalanca != null) && this.ParametrosBalanca != null;
					if (this.solicitarCE4)
					{
						this._controleTransmissao.PREPARAR_TX_CE4_COMPLETO = pedidoMessage.OpcaoComunicacao == global::Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum.DadosCompleto;
					}
				}
			}
		}
		/// <summary>
		/// Entry point for extra text 4 deletions; if the data request already ran, its deleted
		/// list is reused and ExcluirDados is not sent.
		/// </summary>
		public global::System.Collections.Generic.List<byte[]> MontaBufferExclusaoCampoExtra4()
		{
			global::Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum opcaoComunicacao = global::Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum.ExcluirDados;
			this.SolicitarCamposExtra4(opcaoComunicacao);
			if (this.ComunicacaoViaArquivo)
			{
				if (this.CamposExtra4ExcluidosBalanca != null && this._onPedidoExportacao != null)
				{
					global::Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao dadosExportacao = new global::Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao(global::Alnolor.MGV7.Comuns.Enums.EntidadeExportacaoEnum.CampoExtra4, this.CamposExtra4ExcluidosBalanca, this.PastaParaSalvarArquivosFTP, global::Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao.TipoExportacaoEnum.Excluidos, 0);
					this._onPedidoExportacao(this, dadosExportacao);
				}
				return null;
			}
			global::System.Collections.Generic.List<byte[]> list = new global::System.Collections.Generic.List<byte[]>();
			if (this.solicitarCE4 && this.CamposExtra4ExcluidosBalanca != null && this.CamposExtra4ExcluidosBalanca.Count > 0 && this.PossuiDados20000)
			{
				list.AddRange(this.MontaRegistrosExclusaoCampoExtra4());
			}
			return list;
		}
		/// <summary>
		/// One untrimmed deletion record per deleted extra text 4 item, holding only the
		/// 6-character code over a buffer passed to MemSet with 48.
		/// </summary>
		private unsafe global::System.Collections.Generic.List<byte[]> MontaRegistrosExclusaoCampoExtra4()
		{
			byte[] bufferInicial;
			global::System.Collections.Generic.List<byte[]> list = new global::System.Collections.Generic.List<byte[]>();
			global::EstruturasFast.RegistroExclusaoCampoExtra4Dados20000 registro = default(global::EstruturasFast.RegistroExclusaoCampoExtra4Dados20000);
			foreach (global::Alnolor.MGV7.Comuns.TOs.AbstractTO abstractTO in this.CamposExtra4ExcluidosBalanca)
			{
				bufferInicial = new byte[global::System.Runtime.InteropServices.Marshal.SizeOf<global::EstruturasFast.RegistroExclusaoCampoExtra4Dados20000>(registro)];
				global::Alnolor.Componentes.Metodos.MemSet(bufferInicial, 48);
				object estrutura = registro;
				global::Alnolor.Componentes.Metodos.ByteArrayToStructure(bufferInicial, ref estrutura);
				registro = (global::EstruturasFast.RegistroExclusaoCampoExtra4Dados20000)estrutura;
				byte[] codigoBytes = global::Alnolor.Componentes.Metodos.ConvertStringToByteList(abstractTO.Codigo.Trim().PadLeft(6, '0'));
				global::PRIRALIX.MGV.Comunicacao.DesktopService.ScaleUtilities.CopyBytes(&registro.ID.Valor, codigoBytes, 6);
				byte[] registroBytes = global::Alnolor.Componentes.Metodos.StructureToByteArray(registro);
				// An accepted deletion counts in CamposExtras4Excluir and in QTD_DADOS_ALTERADOS.
				if (this.AdicionaDados(registroBytes, false, 0))
				{
					this.HeaderFast.CamposExtras4Excluir += 1;
					this._controleTransmissao.QTD_DADOS_ALTERADOS += 1;
				}
				list.Add(registroBytes);
			}
			return list;
		}
		/// <summary>
		/// Plain accessor over teclasBalanca with no checks; null is accepted.
		/// </summary>
		public global::System.Collections.Generic.List<global::Alnolor.MGV7.Comuns.TOs.AbstractTO> TeclasBalanca
		{
			get
			{
				return this.teclasBalanca;
			}
			set
			{
				this.teclasBalanca = value;
			}
		}
	}
}

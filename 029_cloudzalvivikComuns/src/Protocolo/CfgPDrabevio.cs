using System;

namespace cloud.zalvivik.comuns.Protocolo
{
	/// <summary>
	/// Algumas configurações da instanstancia que utiliza o protocolo, afeta o processamento dos dados
	/// </summary>
	public class CfgPDrabevio
	{
		Boolean _ComCriptografia = false;
		/// <summary>
		/// Turning encryption on forces binary data on. Turning it off leaves binary data on.
		/// </summary>
		public Boolean ComCriptografia
		{
			get => _ComCriptografia;
			set
			{
				_ComCriptografia = value;
				if (_ComCriptografia)
					PossuiDadosBinarios = true;
			}
		}

		Boolean _PossuiDadosBinarios = false;
		/// <summary>
		/// While encryption is on, any value written here still stores true.
		/// </summary>
		public Boolean PossuiDadosBinarios
		{
			get => _PossuiDadosBinarios;
			set
			{
				if (ComCriptografia)
					_PossuiDadosBinarios = true;
				else
					_PossuiDadosBinarios = value;
			}
		}

		Byte _ValorInicializacaoCKS = 0x00;
		public Byte ValorInicializacaoCKS
		{
			get => _ValorInicializacaoCKS;
			set => _ValorInicializacaoCKS = value;
		}

		Int32 _NumBytesOpCode = 1;
		public Int32 NumBytesOpCode
		{
			get => _NumBytesOpCode;
			set => _NumBytesOpCode = value;
		}

		Boolean _ArmazenaDadosOriginalMensagem = false;
		public Boolean ArmazenaDadosOriginalMensagem
		{
			get => _ArmazenaDadosOriginalMensagem;
			set => _ArmazenaDadosOriginalMensagem = value;
		}

		Boolean _ValidaChecksumRecepcao = true;
		public Boolean ValidaChecksumRecepcao
		{
			get => _ValidaChecksumRecepcao;
			set => _ValidaChecksumRecepcao = value;
		}

		/// <summary>
		/// Tamanho maximo do buffer de comunicaçãoem bytes
		/// </summary>
		public Int32 MAX_BUFFER_COMMUNICATION_SIZE { get; set; } = 2048 * 2;


		/// <summary>
		/// Define quantos minutos de timeOut para considerar defitinitivamente um handle inativo.
		/// se um micro cair e houver dados em cache, esse tempo refere se quanto tempo vai passar para retirar o mesmo dessa lista
		/// </summary>
		public int TimeOutParaConsiderarHandleInativoEmMinutos { get; set; } = 10;
	}
}

using System;

namespace cloud.zalvivik.comuns.Protocolo
{
	public class CriptografiaEventArgs : EventArgs
	{
		byte[] _Dados;
		/// <summary>
		/// The data is stored as given, including null. DadosProcessados stays null and CKS stays 0
		/// unless a handler sets them.
		/// </summary>
		public CriptografiaEventArgs(byte[] dados)
		{
			this.Dados = dados;
		}

		/// <summary>
		/// Deve ser ajustado SEMPRE pois ser usado na criptografia
		/// </summary>
		public byte[] Dados
        {
			get => _Dados;
			set=> _Dados = value;
		}

		byte[] _DadosProcessados;
		
		/// <summary>
		/// Opcional, caso nao seja informado tratarmos as diferenças em ubsertquencia
		/// </summary>
		public byte[] DadosProcessados
		{
			get => _DadosProcessados;
			set => _DadosProcessados = value;
		}

		byte _CKS;
		/// <summary>
		/// Opcional, caso nao seja informado tratarmos as diferenças em ubsertquencia
		/// </summary>
		public byte CKS
		{
			get => _CKS;
			set => _CKS = value;
		}
	}
}

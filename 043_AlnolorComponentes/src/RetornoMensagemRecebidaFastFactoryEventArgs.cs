namespace Alnolor.Componentes {
	/// <summary>
	/// A struct holding a returned message's raw bytes, so a copy shares the same array.
	/// </summary>
	public struct RetornoMensagemRecebidaFastFactoryEventArgs {
		private byte[] _MensagemRetorno;

		public byte[] MensagemRetorno {
			get { return this._MensagemRetorno; }
			set { this._MensagemRetorno = value; }
		}		
	}
}

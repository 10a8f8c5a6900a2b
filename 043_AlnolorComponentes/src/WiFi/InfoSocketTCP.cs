/*
 * Holds the state of one TCP socket slot: its id, status and type enums, server and client ports,
 * remote IP, connection situation, timestamps and role, plus an event that forwards received data.
 * The id is fixed at construction, and every other property has a public setter. Code in the same
 * assembly calls DadoRecebidoPeloSocket to raise onDadoRecebidoPeloSocket with this object as
 * sender. Clone gives a shallow copy, and ToString writes one field per line.
 */
using System;


namespace Alnolor.Componentes.WiFi 
{
	public class InfoSocketTCP : ICloneable
	{
		#region Atributos

		private int idSocket;
		private EnumTCPSocketStatus tcpSocketStatus;
		private EnumInfoTCPSocket infoTCPSocket;
		private EnumTipoSocket tipoSocket;
		private int portaServer;
		private int portaClient;
		private string ip;
		private EnumSituacaoconexaoTCP situacaoConexao;
		private DateTime dataUltimaComunicacao;
		private DateTime dataConexao;
		private EnumTipoconexao tipoConexao;

		#endregion

		#region Construtor
		//---------------------------------------------
		public InfoSocketTCP(int socketId)
		//---------------------------------------------
		{
			// A new slot starts with every status enum at none and the situation at portaSemUso.
			// IP is set to an empty string rather than left null. The ports stay 0 and both dates
			// stay at DateTime.MinValue until a caller sets them.
			this.TCPSocketStatus = EnumTCPSocketStatus.none;
			this.InfoTCPSocket = EnumInfoTCPSocket.none;
			this.TipoSocket = EnumTipoSocket.none;
			this.SituacaoConexao = EnumSituacaoconexaoTCP.portaSemUso;
			this.IP = string.Empty;
			
			this.SocketId = socketId;
			// New slots default to the server role; callers must set Tipoconexao themselves for a
			// client connection.
			Tipoconexao = EnumTipoconexao.servidor;
		}

		#endregion

		#region Propriedades

		//-----------------------
		public int SocketId
		//-----------------------
		{
		  get { return idSocket; }
		  // The setter is private, so the id given to the constructor cannot change later.
		  private set { idSocket = value; }
		}

		//-----------------------------
		public EnumTCPSocketStatus TCPSocketStatus
		//-----------------------------
		{
		  get { return tcpSocketStatus; }
		  set { tcpSocketStatus = value; }
		}

		//-----------------------------
		public EnumInfoTCPSocket InfoTCPSocket
		//-----------------------------
		{
		  get { return infoTCPSocket; }
		  set { infoTCPSocket = value; }
		}

		//-----------------------
		public EnumTipoSocket TipoSocket
		//-----------------------
		{
		  get { return tipoSocket; }
		  set { tipoSocket = value; }
		}


		//-----------------------
		public int PortaServer
		//-----------------------
		{
		  get { return portaServer; }
		  set { portaServer = value; }
		}

		//-----------------------
		public int PortaClient
		//-----------------------
		{
		  get { return portaClient; }
		  set { portaClient = value; }
		}

		//-----------------------
		public string IP
		//-----------------------
		{
		  get { return ip; }
		  set { ip = value; }
		}

		//-----------------------------
		public EnumSituacaoconexaoTCP SituacaoConexao
		//-----------------------------
		{
		  get { return situacaoConexao; }
		  set { situacaoConexao = value; }
		}

		//-----------------------
		public DateTime DataUltimaComunicacao
		//-----------------------
		{
		  get { return dataUltimaComunicacao; }
		  set { dataUltimaComunicacao = value; }
		}

		//-----------------------
		public DateTime DataConexao
		//-----------------------
		{
		  get { return dataConexao; }
		  set { dataConexao = value; }
		}

		//-----------------------
		public EnumTipoconexao Tipoconexao
		//-----------------------
		{
		  get { return tipoConexao; }
		  set { tipoConexao = value; }
		}

		#endregion

		#region Eventos

		//==========================================
		public event EventHandler<DadosRecebidosTCP> 
		//==========================================
			onDadoRecebidoPeloSocket; 

		#endregion

		#region Métodos

		//----------------------
		public override string ToString()
		//----------------------
		{
			// Fields are joined with CRLF, one per line, and enum values print by name.
			string ret = "InfoSocketTCP.SocketId:" + this.SocketId +
				"\r\nInfoSocketTCP.TCPSocketStatus: " + this.TCPSocketStatus +
				"\r\nInfoSocketTCP.InfoTCPSocket: " + this.InfoTCPSocket +
				"\r\nInfoSocketTCP.TipoSocket: " + this.TipoSocket +
				"\r\nInfoSocketTCP.PortaServer: " + this.PortaServer +
				"\r\nInfoSocketTCP.PortaClient: " + this.PortaClient +
				"\r\nInfoSocketTCP.IP: " + this.IP +
				"\r\nInfoSocketTCP.SituacaoConexao: " + this.SituacaoConexao +
				"\r\nInfoSocketTCP.DataUltimaComunicaca: " + this.DataUltimaComunicacao +
				"\r\nInfoSocketTCP.DataConexao: " + this.DataConexao +
				"\r\nInfoSocketTCP.Tipoconexao: " + this.Tipoconexao;
			return ret;
		}

		//--------------------
		public object Clone()
		//--------------------
		{
			// MemberwiseClone copies fields shallowly, so the copy also holds the event's delegate
			// list. A clone that raises the event reaches the same handlers, with the clone as
			// sender.
			return this.MemberwiseClone();
		}

		//---------------------------------------------------
		internal void DadoRecebidoPeloSocket(DadosRecebidosTCP d)
		//---------------------------------------------------
		{
			// The event field is null while no handler is subscribed, so the check keeps a call
			// with no listeners from throwing.
			if(onDadoRecebidoPeloSocket != null) onDadoRecebidoPeloSocket(this, d);
		}
		#endregion


	}





}

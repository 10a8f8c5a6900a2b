using System;
using System.Windows.Forms;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Formularios.Controles;
using System.Reflection;
using Alnolor.MGV6.Comuns.Configuracao.Sistema;

namespace Alnolor.MGV6.Formularios.Comuns.Global
{
	/// <summary>
	/// Formulário destinado a configurar o sistema.
	/// </summary>
	public partial class frCadConfigurarSistema : Formularios.Base.frManutencaoEspecifico
	{
		#region Construtor

		/// <summary>
		/// Construtor da classe.
		/// </summary>
		public frCadConfigurarSistema()
		{
			InitializeComponent();
		}
		#endregion

		#region Eventos

		/// <summary>
		/// Evento ocorrido durante o carregamento do formulario.
		/// </summary>
		/// <param name="sender">Objeto que disparou o evento.</param>
		/// <param name="e">Argumentos do evento.</param>
		private void frCadConfigurarSistema_Load(object sender, EventArgs e)
		{
			try
			{
				//Tenta carregar as infomações da Configuracao Atual
				FConfiguracaoSistemaNegocio.CarregaConfiguracaoAtual();

			}
			catch (Exception err)
			{
				// Load errors are logged with the current user code and then passed to
				// TrataException.
				LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.GERAL, err, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
				TrataException(err);
			}
		}

		/// <summary>
		/// Evento ocorrido quando o registro de configuração do sistema foi  atualizado.
		/// </summary>
		/// <example>
		///  FConfiguracaoSistemaNegocio.OnDadoAtualizado += FConfiguracaoSistemaNegocio_OnDadoAtualizado;
		/// </example>
		/// <param name="sender">Objeto que disparou o evento.</param>
		/// <param name="e">Argumentos do evento.</param>
		private void FConfiguracaoSistemaNegocio_OnDadoAtualizado(object sender, EventArgs e)
		{
			try
			{
				// When the mode is Nao, the pickers keep whatever value they already had and are
				// not reset from the stored times.
				if (this.FConfiguracaoSistemaNegocio.ModoAtualizacaoEstadoOperacaoConstante == Alnolor.MGV6.Comuns.Enums.SimNaoEnum.Sim)
				{
					chkAtualizacaoConstante.Checked = true;
					// The pickers show only HH:mm:ss, so the stored seconds become a time of day
					// on the picker's own date. For example, 90 becomes 00:01:30. Values of 86400
					// or more roll into the next day, and only the remainder is shown.
					dtpTempoAtualizacaoAuto.Value = dtpTempoAtualizacaoAuto.Value.Date.AddSeconds(FConfiguracaoSistemaNegocio.TempoAtualizacaoConstante);
					dtpTempoTentarReconectar.Value = dtpTempoTentarReconectar.Value.Date.AddSeconds(FConfiguracaoSistemaNegocio.TempoTentarReconectar);
				}
				else
					chkAtualizacaoConstante.Checked = false;

				// Setting Checked raises CheckedChanged only if the value actually changes, so the
				// enabled state is set here explicitly as well.
				dtpTempoAtualizacaoAuto.Enabled = chkAtualizacaoConstante.Checked;
				dtpTempoTentarReconectar.Enabled = chkAtualizacaoConstante.Checked;
			}
			catch (Exception err)
			{
				LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.GERAL, err, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
				TrataException(err);
			}
		}

		/// <summary>
		/// Evento ocorrido quando ocorre uma erro de cadastro.
		/// </summary>
		/// <example>
		///  FConfiguracaoSistemaNegocio.OnErroCadastro += FConfiguracaoSistemaNegocio_OnErroCadastro;
		/// </example>
		/// <param name="sender">Objeto que disparou o evento.</param>
		/// <param name="e">Argumentos do evento.</param>
		private void FConfiguracaoSistemaNegocio_OnErroCadastro(object sender, EventArgs e)
		{
			MostraErroCadastro();
		}

		/// <summary>
		/// Evento ocorrido quando ocorre erro de Conexão.
		/// </summary>
		/// <example>
		///  FConfiguracaoSistemaNegocio.OnErroConexao += FConfiguracaoSistemaNegocio_OnErroConexao;
		/// </example>
		/// <param name="sender">Objeto que disparou o evento.</param>
		/// <param name="e">Argumentos do evento.</param>
		private void FConfiguracaoSistemaNegocio_OnErroConexao(object sender, EventArgs e)
		{
			ErroConexao();
		}

		/// <summary>
		/// Evento ocorrido quando deve desativar o formulario.
		/// </summary>
		/// <example>
		///  this.OnFechar +=frCadConfigurarSistema_OnFechar;
		/// </example>
		/// <param name="sender">Objeto que disparou o evento.</param>
		/// <param name="e">Argumentos do evento.</param>
		private void frCadConfigurarSistema_OnFechar(object sender, EventArgs e)
		{
			Close();
		}

		#endregion

		#region Métodos
		private void MontaConfigurarSistema()
		{
			FConfiguracaoSistemaNegocio.ModoAtualizacaoPreco = Alnolor.MGV6.Comuns.Enums.ModoAtualizacaoPrecoEnum.Todos;
			if (chkAtualizacaoConstante.Checked == true)
			{
				FConfiguracaoSistemaNegocio.ModoAtualizacaoEstadoOperacaoConstante = Alnolor.MGV6.Comuns.Enums.SimNaoEnum.Sim;
				// This is the reverse of the load conversion: the time of day becomes whole
				// seconds, always in 0..86399. For example, 00:01:30 gives 0*3600 + 1*60 + 30 =
				// 90.
				FConfiguracaoSistemaNegocio.TempoAtualizacaoConstante = Convert.ToDouble(dtpTempoAtualizacaoAuto.Value.Hour * 3600 + dtpTempoAtualizacaoAuto.Value.Minute * 60 + dtpTempoAtualizacaoAuto.Value.Second);
				FConfiguracaoSistemaNegocio.TempoTentarReconectar = Convert.ToDouble(dtpTempoTentarReconectar.Value.Hour * 3600 + dtpTempoTentarReconectar.Value.Minute * 60 + dtpTempoTentarReconectar.Value.Second);
			}
			else
			{
				// With constant refresh off, both intervals are saved as zero, and on load they
				// are not copied back into the pickers.
				this.FConfiguracaoSistemaNegocio.ModoAtualizacaoEstadoOperacaoConstante = Alnolor.MGV6.Comuns.Enums.SimNaoEnum.Nao;
				FConfiguracaoSistemaNegocio.TempoAtualizacaoConstante = 0;
				this.FConfiguracaoSistemaNegocio.TempoTentarReconectar = 0;
			}

			// The confirmation is shown only when Salva returns true. Otherwise nothing further
			// happens here.
			if (this.FConfiguracaoSistemaNegocio.Salva())
			{
				string msgSalvar = TraducaoAlnolor.ObtemInstancia().TraduzTag("1183");
				string msgMgv = TraducaoAlnolor.ObtemInstancia().TraduzTag("1051");
				CustomMessageBox.Custom(this, msgSalvar, msgMgv, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Evento do botão salvar que salva as alterações caso sejam válidas.
		/// </summary> 
		/// <example>
		///  this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
		/// </example>
		/// <param name="sender">Objeto que disparou o evento.</param>
		/// <param name="e">Argumentos do evento.</param>
		private void btnSalvar_Click(object sender, System.EventArgs e)
		{
			MontaConfigurarSistema();
		}

		#endregion


		/// <summary>
		/// The interval pickers stay editable only while constant refresh is ticked.
		/// </summary>
		private void chkAtualizacaoConstante_CheckedChanged(object sender, EventArgs e)
		{
			dtpTempoAtualizacaoAuto.Enabled = chkAtualizacaoConstante.Checked;
			dtpTempoTentarReconectar.Enabled = chkAtualizacaoConstante.Checked;
		}
	}
}

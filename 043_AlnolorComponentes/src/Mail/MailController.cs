/*
 * Sends queued mail: a background thread runs ProcessaFila about every ten seconds, and
 * AvaliaPedidosEMail runs the same pass on demand, both under travaFila so passes never overlap. A
 * pass opens a FilaMailNegocio, calls ApagaEmailsAntigos, lists queued rows, sends each through
 * EnviaMensagem and saves status 1 or 2 with the error text. Inicia starts the loop and Para stops
 * it; failures are caught, kept in MensagemErro and raised through onErro instead of thrown.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net.Mail;
using System.Threading;
using Alnolor.Componentes.Eventos;

namespace Alnolor.Componentes.Mail;

public class MailController
{
	public event EventHandler<EventoException> onErro;

	/// <summary>
	/// The loop runs only while this still refers to its own thread, so nulling or replacing it
	/// ends that loop.
	/// </summary>
	private Thread threadEnvio;

	private bool executando;

	/// <summary>
	/// Zero makes passes connect with stringConexao, and any other value is used as
	/// NumeroUnidadeNegocio; AvaliaPedidosEMail changes it for later background passes too.
	/// </summary>
	private int unidadeNegocioAtual;

	private string stringConexao;

	private bool isBodyHtml = true;

	private bool iniciado;

	private string mensagemErro = string.Empty;

	private readonly object travaFila = new object();

	public bool Iniciado => iniciado;

	public string MensagemErro => mensagemErro;

	public bool IsBodyHtml
	{
		get
		{
			return isBodyHtml;
		}
		set
		{
			isBodyHtml = value;
		}
	}

	public MailController()
	{
	}

	/// <summary>
	/// Returns false when already started or if starting the thread throws; unidadeNegocioAtual is
	/// left unchanged, so with its initial 0 the passes use this connection string.
	/// </summary>
	public bool Inicia(string sqlConexao, int identificacao)
	{
		if (Iniciado)
		{
			return false;
		}
		bool result = true;
		try
		{
			stringConexao = sqlConexao;
			threadEnvio = new Thread(ExecutaLoop);
			executando = true;
			threadEnvio.IsBackground = true;
			threadEnvio.Name = string.Format(bt.xx(-742194955), identificacao);
			threadEnvio.Start();
			iniciado = true;
		}
		catch (Exception ex)
		{
			mensagemErro = ex.Message;
			result = false;
			if (this.onErro != null)
			{
				this.onErro(this, new EventoException(ex, unidadeNegocioAtual));
			}
		}
		return result;
	}

	public bool Inicia(int unidadeNegocio)
	{
		if (Iniciado)
		{
			return false;
		}
		bool result = true;
		try
		{
			unidadeNegocioAtual = unidadeNegocio;
			threadEnvio = new Thread(ExecutaLoop);
			executando = true;
			threadEnvio.IsBackground = true;
			threadEnvio.Name = string.Format(bt.xx(-742194955), unidadeNegocioAtual);
			threadEnvio.Start();
			iniciado = true;
		}
		catch (Exception ex)
		{
			mensagemErro = ex.Message;
			result = false;
			if (this.onErro != null)
			{
				this.onErro(this, new EventoException(ex, unidadeNegocioAtual));
			}
		}
		return result;
	}

	/// <summary>
	/// Does not wait: the loop ends after its current pass or within about 100 ms of sleep, and a
	/// new Inicia is allowed at once.
	/// </summary>
	public bool Para()
	{
		bool result = true;
		try
		{
			iniciado = false;
			if (executando)
			{
				executando = false;
				threadEnvio = null;
			}
		}
		catch (Exception ex)
		{
			mensagemErro = ex.Message;
			result = false;
			if (this.onErro != null)
			{
				this.onErro(this, new EventoException(ex, unidadeNegocioAtual));
			}
		}
		return result;
	}

	private void ExecutaLoop()
	{
		Stopwatch stopwatch = new Stopwatch();
		while (executando && threadEnvio == Thread.CurrentThread)
		{
			lock (travaFila)
			{
				ProcessaFila();
			}
			stopwatch.Restart();
			// Waiting in 100 ms steps lets a stop be seen quickly instead of only after the full
			// 10 s.
			while (stopwatch.ElapsedMilliseconds <= 10000 && executando && threadEnvio == Thread.CurrentThread)
			{
				Thread.Sleep(100);
			}
			stopwatch.Stop();
		}
	}

	public bool AvaliaPedidosEMail(int numeroUnidadeNegocio)
	{
		lock (travaFila)
		{
			unidadeNegocioAtual = numeroUnidadeNegocio;
			return ProcessaFila();
		}
	}

	/// <summary>
	/// Returns true even if sends or saves failed; it returns false only when an exception escapes,
	/// such as from opening the connection or listing rows.
	/// </summary>
	private bool ProcessaFila()
	{
		bool result = false;
		try
		{
			using FilaMailNegocio filaMailNegocio = new FilaMailNegocio();
			if (unidadeNegocioAtual != 0)
			{
				filaMailNegocio.NumeroUnidadeNegocio = unidadeNegocioAtual;
			}
			else
			{
				filaMailNegocio.StringConexao = stringConexao;
			}
			filaMailNegocio.AbreConexao();
			filaMailNegocio.TrabalharDesconectado = false;
			try
			{
				filaMailNegocio.ApagaEmailsAntigos();
				using DataSet registros = filaMailNegocio.ListaRegistros(filaMailNegocio.SQLObj.Nome, bt.xx(-742195001) + 0.ToString(), false);
				if (registros != null && registros.Tables != null && registros.Tables.Count == 1 && registros.Tables[0] != null && registros.Tables[0].Rows != null)
				{
					foreach (DataRow row in registros.Tables[0].Rows)
					{
						filaMailNegocio.CarregaEntidade(row, preencherEntidadeNVS: true);
						// Cleared per row so each saved entry carries only its own send error.
						mensagemErro = string.Empty;
						if (EnviaMensagem(filaMailNegocio.Entidade))
						{
							filaMailNegocio.Entidade.Status = 1;
						}
						else
						{
							filaMailNegocio.Entidade.Status = 2;
						}
						filaMailNegocio.Entidade.MensagemErro = mensagemErro;
						filaMailNegocio.Entidade.Date = DateTime.Now;
						// A failed save is reported, but the remaining rows are still processed.
						if (!filaMailNegocio.Salva())
						{
							mensagemErro = bt.xx(-742194895) + filaMailNegocio.Codigo + bt.xx(-742194937) + Metodos.NullAsString(filaMailNegocio.MensagemErroCadastro);
							if (this.onErro != null)
							{
								this.onErro(this, new EventoException(new Exception(mensagemErro), unidadeNegocioAtual));
							}
						}
					}
				}
			}
			finally
			{
				filaMailNegocio.FechaConexao(true);
			}
			result = true;
		}
		catch (Exception ex)
		{
			mensagemErro = ex.Message + bt.xx(-742194825) + ex.InnerException;
			result = false;
			if (this.onErro != null)
			{
				this.onErro(this, new EventoException(ex, unidadeNegocioAtual));
			}
		}
		return result;
	}

	/// <summary>
	/// Files are deleted only after a send that did not throw; on failure they stay on disk and the
	/// error goes to mensagemErro.
	/// </summary>
	private bool EnviaMensagem(EFilaMail ent)
	{
		bool result = false;
		try
		{
			using MailMessage mailMessage = Email.PreparaEmail(ent.From, ent.To, ent.Subject, ent.Body);
			foreach (EAnexoMail item in ent.AnexosMail)
			{
				mailMessage.Attachments.Add(Email.PreparaAnexo(item.NomeArquivo, item.Arquivo));
			}
			mailMessage.IsBodyHtml = isBodyHtml;
			Email.EnviaEmail(mailMessage, ent.SmtpServer, ent.SmtpServerUser, ent.SmtpServerPassword, ent.SmtpServerDomain, ent.SmtpUserDefaultCredentials, ent.SmtpSsl, ent.NotificaEntrega, ent.SmtpServerPort);
			mailMessage.Attachments.Dispose();
			foreach (EAnexoMail item2 in ent.AnexosMail)
			{
				File.Delete(item2.NomeArquivo);
			}
			result = true;
		}
		catch (Exception ex)
		{
			mensagemErro = ex.Message + bt.xx(-742194825) + ex.InnerException;
			result = false;
			if (this.onErro != null)
			{
				this.onErro(this, new EventoException(ex, unidadeNegocioAtual));
			}
		}
		return result;
	}
}

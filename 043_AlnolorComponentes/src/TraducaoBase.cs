using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using Alnolor.Componentes.Eventos;

namespace Alnolor.Componentes
{
	/// <summary>
	/// Class componente que realiza a tradução dos texto dos controles
	/// </summary>
	/// <date>16/10/2008</date>
	public class TraducaoBase : AcessoBanco
	{

		#region "Atributos"

		//traduz itens de combobox
		private bool TraducaoConteudoComboBox1;
        private int Idioma1;
        private DataSet DataSetTextoIdioma1;
        private System.ComponentModel.IContainer components;

		#endregion " Atributos "

		#region " Construtores "

		/// <summary>
		/// Construtor default, para ser usado em componente derivado como este
		/// </summary>
		/// <date>16/10/2008</date>
		public TraducaoBase()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Contrutor que passa como parametro o container do formulario pai, para ser usado em componente derivado como este
		/// </summary>
		/// <param name="container"></param>
		/// <date>16/10/2008</date>
		public TraducaoBase(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}

		/// <summary>
		/// Construtor com parametro, para ser usado diretamente
		/// </summary>
		/// <param name="numeroUnidadeNegocio">Ver classe AcessoBanco</param>
		/// <date>16/10/2008</date>
		public TraducaoBase(int numeroUnidadeNegocio) : base(numeroUnidadeNegocio)
		{
		}

		#endregion " Construtores "

		#region " Propriedades "

		/// <summary>
		/// Indica se a tradução dos conteúdos de Combobox deve acontecer
		/// </summary>
		/// <date>16/10/2008</date>
		public bool TraducaoConteudoComboBox
		{
			get
			{
				return TraducaoConteudoComboBox1;
			}
			set
			{
				TraducaoConteudoComboBox1 = value;
			}
		}
        /// <summary>
        /// Evento que dispara antes de fazer a traducao de uma string
        /// </summary>
        /// <date>16/10/2008</date>
        public event EventHandler<Alnolor.Componentes.Eventos.EventoPadrao> onAntesDeTraduzir;
        /// <summary>
        /// Idioma da tradução
        /// </summary>
        /// <date>16/10/2008</date>
        public int Idioma
        {
            get
            {
                return Idioma1;
            }
            set
            {
                Idioma1 = value;
            }
        }
        public DataSet DataSetTextoIdioma
        {
            get
            {
                return DataSetTextoIdioma1;
            }
            set
            {
                DataSetTextoIdioma1 = value;
            }
        }
        #endregion " Propriedades "

        #region " Metodos "
/// <summary>
/// Tradução para o objeto passado
/// </summary>
/// <param name="Codigo"></param>
/// <param name="TextoOriginal"></param>
/// <returns></returns>
/// <date>16/10/2008</date>
        private string PegaTextoDeDataTable(string Codigo, string TextoOriginal)
        {
            // An empty code or the literal 'Caption' means there is nothing to translate.
            if (Codigo.Trim() == string.Empty || Codigo == "'Caption'")
            {
                return TextoOriginal;
            }

            // A DataSet with no tables is treated as a setup error, not as "no translation".
            if (DataSetTextoIdioma.Tables.Count == 0)
            {
                throw new Exception("DataSet de tradução não possui tabelas.");
            }

            //Troca o Idioma automaticamente caso a versao tenha um modulo secundario
            if (DataSetTextoIdioma.Tables.Count == 2)
            {
                if (this.Idioma == 0)
                {
                    Idioma = System.Convert.ToInt32(DataSetTextoIdioma.Tables[1].Rows[0]["ModuloBase"]);
                }
            }
            
            int codigoInt = 0;
            // Codes that are not integers cannot match CodigoTexto, so the original text is kept.
            if(string.IsNullOrEmpty(Codigo) || !Int32.TryParse(Codigo,out codigoInt))
            {
                return TextoOriginal;
            }

            DataRow[] Datarow = null;
            try
            {
                // The filter expression fails when the column types don't suit it; that error is
                // ignored and the loop below does the same match row by row.
                Datarow = DataSetTextoIdioma.Tables[0].Select(string.Format(@"{0} = {1} AND {2} = {3}", "CodigoTexto", codigoInt, "Idioma", this.Idioma));
            }
            catch (Exception) { }
            if(Datarow == null || Datarow.Length == 0)
            {
                foreach(DataRow d in DataSetTextoIdioma.Tables[0].Rows)
                {
                    if(System.Convert.ToInt32(d["Idioma"]) == this.Idioma && System.Convert.ToInt32(d["CodigoTexto"]) == codigoInt)
                    {
                        Datarow = new DataRow[1];
                        Datarow[0] = d;
                        break;
                    }
                }
            }
            if (Datarow != null && Datarow.Length > 0)
            {
                // Only the first matching row is used; later duplicates for the same code and
                // language are ignored.
                return Datarow[0]["TextoCliente"].ToString().Trim();
            }
            else
            {
                return TextoOriginal;
            }

        }

		/// <summary>
		/// Metodo principal, usado para traduzir textos de controles
		/// </summary>
		/// <param name="Codigo"></param>
		/// <param name="TextoOriginal"></param>
		/// <returns></returns>
		/// <date>16/10/2008</date>
		public virtual string PegaTexto(string Codigo, string TextoOriginal)
		{
			

            int codigoInt = 0;
            var textoRetorno = TextoOriginal;

            if (Codigo.Trim() == string.Empty || Codigo == "'Caption'")
            {
                return TextoOriginal;
            }

            // Lookup order: a loaded DataSet wins, then the event handler, then the database; only
            // one source is ever used per call.
            if (this.DataSetTextoIdioma != null)
            {
                return PegaTextoDeDataTable(Codigo, TextoOriginal);
            }

            if (this.onAntesDeTraduzir != null)
            {
                // SE PRECISAR RESOLVER O TEXTO AQUI É COLOCADO
                // TEMOS O EVENTO
                EventoPadrao evento = new EventoPadrao(Codigo, TextoOriginal, string.Empty);
                // With a handler attached, the handler's Arg2 is returned as is, even if it leaves
                // it empty.
                onAntesDeTraduzir(this, evento);
                return evento.Arg2;
            }

            //Se o codigo do campo for inteiro faz a busca da traducao (Codigo da Msg no ClienteXXX.Texto), senao mantem o texto original
            if (Int32.TryParse(Codigo, out codigoInt))
            {
                try
                {
                    // A connection is opened and closed for every code, and any database error
                    // falls back to the original text.
                    this.AbreConexao();
                    string textoTraducao = string.Empty;

                    //1-Primeiro tenta a busca da tradução na MSGPARD
                    using (SqlCommand comandoMsgPar = new SqlCommand("SELECT TextoCliente FROM MensagemPadronizadaPriralix WHERE MensagemPadronizadaPriralix.CodigoTexto = @Codigo AND MensagemPadronizadaPriralix.CodigoIdioma = @Linguagem", this.Conexao))
                    {
                        comandoMsgPar.Parameters.Add("Codigo", System.Data.SqlDbType.Int).Value = codigoInt;
                        comandoMsgPar.Parameters.Add("Linguagem", System.Data.SqlDbType.Int).Value = this.Idioma;
                        textoTraducao = Metodos.NullAsString(comandoMsgPar.ExecuteScalar());
                    }

                    //Verifica se houve a busca de algum valor.
                    if(!string.IsNullOrEmpty(textoTraducao))
                    {
                        // The first query gives the language-specific text; the Texto table is a
                        // language-neutral fallback used only when that comes back empty.
                        textoRetorno = textoTraducao.Trim();
                    }
                    else
                    {
                        //2-Faz a busca do texto da Codigo da tabela 'Texto'
                        using (SqlCommand comando = new SqlCommand("SELECT Texto FROM Texto WHERE Codigo = @Codigo", this.Conexao))
                        {
                            comando.Parameters.Add("Codigo", System.Data.SqlDbType.Int).Value = codigoInt;
                            textoTraducao = Metodos.NullAsString(comando.ExecuteScalar());
                        }

                        //Verifica se houve a busca de algum valor.
                        if (!string.IsNullOrEmpty(textoTraducao))
                        {
                            textoRetorno = textoTraducao.Trim();
                        }
                    }
                    

                    return textoRetorno;
                }
                catch (Exception)
                {
                    return TextoOriginal;
                }
                finally
                {
                    //Garante o fechamento da conexão.
                    this.FechaConexao();
                }
            }
            else
            {
                return textoRetorno;
            }
		}

        /// <summary>
        /// With no translation found the result is an empty string, since no original text is
        /// passed.
        /// </summary>
        public virtual string PegaMensagem(int Mensagem)
        {
            //Chama o método PegaTexto
            return PegaTexto(Mensagem.ToString(), string.Empty);
        }

        public virtual void RealizaTraducao()
        {
        }
		#region " Tradução de Dataset "


		/// <summary>
		/// O método FazTraducaoDataSet recebe uma Dataset validado e devolve a Dataset no idioma do cliente.
		/// </summary>
		/// <param name="valDataSet"></param>
		/// <returns></returns>
		/// <date>16/10/2008</date>
		public DataSet FazTraducaoDataSet(DataSet valDataSet)
		{
			// The new DataSet is dropped at once; the input DataSet itself is changed in place and
			// returned.
			DataSet LocalDataSet = new DataSet();
			// Recebe o dataset que sera traduzido.
			LocalDataSet = valDataSet;
			if (LocalDataSet.Tables.Count > 0)
			{
				// Only the first table is translated, and it must have CodigoTexto and
				// TextoCliente columns.
				foreach (DataRow Linha in LocalDataSet.Tables[0].Rows)
				{
					// Realiza a tradução passada como parametro.
					Linha["TextoCliente"] =  this.PegaTexto(Linha["CodigoTexto"].ToString(), Linha["TextoCliente"].ToString());
				}
			}
			return LocalDataSet;
		}

		#endregion " Tradução de Dataset "


		#endregion " Metodos "

		#region Dispose

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					// The translation DataSet is disposed along with the component, so a DataSet
					// shared with other objects becomes unusable here.
					if(this.DataSetTextoIdioma != null)
					{
						this.DataSetTextoIdioma.Dispose();
						this.DataSetTextoIdioma = null;
					}
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

	}



}

/*
 * Extension helpers with no shared state. One pulls the first GO-separated batch from a SQL
 * stream. Others convert DateTimeOffset values to Unix millisecond timestamps and timestamps back
 * to UTC DateTime, with each nullable overload delegating to its non-nullable counterpart. Two
 * build placeholder appointment and patient objects filled with empty or zero values. The last
 * enumerates calendar days between two dates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using cloud.zalvivik.comuns.portable.Biodados.Analise;
using cloud.zalvivik.comuns.portable.Biodados.Cidadaos;
using cloud.zalvivik.comuns.portable.Biodados.Exame;
using cloud.zalvivik.comuns.portable.Biodados.Prontuario;
using cloud.zalvivik.comuns.portable.Objeto;
using cloud.zalvivik.comuns.portable.Objeto.Cidadaos;
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.Static {
    public static partial class MetodosShared {

        /// <summary>
        ///  Lê o arquivo sql e separa os scripts pelas linhas "GO"
        /// </summary>
        /// <param name="stream">Stream contendo o arquivo a ser lido</param>
        /// <returns>Primeiro script não vazio do arquivo</returns>
        public static string GeraListaScriptSQLDB(this Stream stream) {
            string[] linhas = stream.LerLinhasArquivo();
            string texto = string.Join("\r\n", linhas);

            // Clean up the script and split on lines that contain just "GO"
            // Reference: https://stackoverflow.com/questions/11764894/use-net-sqlconnection-to-execute-sql-script-containing-go-command
            Regex regex = new Regex(@"^\s*GO\s*$",
            RegexOptions.IgnoreCase | RegexOptions.Multiline);

            // Pieces that are exactly empty are dropped, but whitespace-only pieces are kept. The
            // result is null when nothing remains. For "SELECT 1\r\nGO\r\nSELECT 2" the first
            // piece, "SELECT 1\r\n", is returned and later batches are discarded.
            return regex.Split(texto)
                .Where(v => !String.IsNullOrEmpty(v))
                .FirstOrDefault( );



        }

        #region Converter de DataTimeOffset para TimeStamp Int64
        /// <summary>
        /// Converter de DataTimeOffset para TimeStamp Int64
        /// </summary>
        /// <param name="dataHora"></param>
        /// <returns></returns>
        public static long? ToTimeStamp( this DateTimeOffset? dataHora ) {
            if ( dataHora == null )
                return null;
            // The non-nullable overload returns milliseconds since the Unix epoch, so
            // 1970-01-01T00:00:01Z gives 1000.
            return dataHora?.ToTimeStamp( );
        }

        /// <summary>
        /// Converter de DataTimeOffset para TimeStamp Int64
        /// </summary>
        /// <param name="dataHora"></param>
        /// <returns></returns>
        public static long ToTimeStamp( this DateTimeOffset dataHora ) => Int64.Parse( dataHora.ToUnixTimeMilliseconds( ).ToString( ) );
        #endregion
        #region Converter TimeStamp para DateTime
        public static DateTime? TimeStampToDateTime(this long? timestamp) {
            // Milliseconds are added to the UTC epoch, so 86400000 gives 1970-01-02 00:00 UTC. The
            // result is always DateTimeKind.Utc, whatever zone produced the timestamp.
            return timestamp == null ? (DateTime?)null : new DateTime( 1970, 1, 1, 0, 0, 0, DateTimeKind.Utc ).AddMilliseconds( timestamp.Value );
        }

        /// <summary>
        /// The cast selects the nullable overload instead of recursing into this one, and .Value
        /// cannot throw because the argument is never null.
        /// </summary>
        public static DateTime TimeStampToDateTime( this long timestamp ) => TimeStampToDateTime( ( long? )timestamp ).Value;
        #endregion

        #region Gerar PDF Atendeimento
        #endregion
        #region Atendimento Nulo
        /// <summary>
        /// Builds a placeholder appointment. Strings are empty, numeric codes are zero, and times
        /// are the current local time. Each collection holds exactly one default-constructed
        /// element rather than being empty.
        /// </summary>
        public static Atendimento AtendimentoNulo() {
            Atendimento atendimento = new Atendimento();

            //atendimento

            atendimento.Id = 0;
            atendimento.CondicaoAvaliada = "";
            atendimento.CondutasOrientacoes = "";
            atendimento.DescConsultaRetorno = "";
            atendimento.Desfecho = "";
            atendimento.DataHoraFechamento = new DateTimeOffset( DateTime.Now);
            atendimento.Estabelecimento = new List<Estabelecimento> { new Estabelecimento() };
            atendimento.Profissionais = new List<Profissionais> { new Profissionais() };
            atendimento.ChegadaCidadao = DateTime.Now;
            atendimento.ProntuariosExames = new List<RelatorioExame>{ new RelatorioExame() };
            atendimento.ExamesFisicos = new List<ExameFisico> { new ExameFisico() };
            atendimento.MotivoAtendimento = new Decimal( 0 );
            atendimento.NomeInformante = "";
            // The appointment number is a string of 22 '0' characters.
            atendimento.NumeroAtendimento = new String( '0', 22 );
            atendimento.SinaisVitaisDataHoraAfericao = DateTimeOffset.Now;
            atendimento.TipoChegada = 0;
            atendimento.TipoIdentificacaoInformante = 0;
            atendimento.CondicaoAvaliada = "";
            atendimento.CondutasOrientacoes = "";
            atendimento.SinaisVitaisDataHoraAfericao = new DateTimeOffset( DateTime.Now );

            return atendimento;
        }
        #endregion
        #region Paciente Nulo
        public static Objeto.Cidadaos.BioDadosCidadao PacienteNulo() {
            BioDadosCidadao paciente = new BioDadosCidadao();

            // A fresh Guid is generated on every call, so two placeholder patients never share the
            // same PacienteCodigo.
            paciente.PacienteCodigo = Guid.NewGuid();
            paciente.CodigoCNS = "0";
            paciente.Nome = "";
            paciente.NomeMae = "";
            // The birth date is the moment of the call, not a fixed sentinel value.
            paciente.DataNascimento = DateTime.Now;
            paciente.NomeSocial = "";

            paciente.BioDadosCondicoes = new List<BioDadosCondicoes> { new BioDadosCondicoes() };

            return paciente;

        }
        #endregion


        #region Data Pagamento
        /// <summary>
        /// Both ends are inclusive, and every yielded day keeps the time of day of inicio. From Jan
        /// 1 08:00 to Jan 3 00:00 it yields only Jan 1 and Jan 2, because Jan 3 08:00 is past fim.
        /// If fim is before inicio it yields nothing. Evaluation is lazy.
        /// </summary>
        public static IEnumerable<DateTime> EachDay( this DateTime inicio, DateTime fim ) {
            for ( DateTime dia = inicio; dia <= fim; dia = dia.AddDays( 1 ) )
                yield return dia;
        }
        #endregion
    }
}

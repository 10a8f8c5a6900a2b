/*
 * Records video display events in tbInfoVideo and reads them back as per-event lists, per-media
 * totals and per-day totals, joined to tbMidia for the media code and description. Writes go
 * either straight through a parameterized INSERT or through Entidade, whose fields ObtemParametros
 * turns into parameters for the inherited Salva. Reads go through Seleciona or ListaRegistros, and
 * a private converter maps each result row by exact column aliases, so the SQL text and its
 * converter must change together. Display times are stored as whole seconds and shown either as
 * hh:mm:ss or as months, days and hours.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using static Alnolor.MIT.Comuns.BD_SQL.Tabela;
using Alnolor.Componentes;
using Alnolor.MIT.Comuns.VO;

namespace Alnolor.MIT.Comuns;

public class InfoVideo : CadastroBaseMIT
{
    public InfoVideoVO Entidade { get; set; }

    public override event EventHandler OnCadastroVazio;
    public override event EventHandler OnDadoAtualizado;
    public override event EventHandler OnErroCadastro;

    public InfoVideo()
    {
        Entidade = new InfoVideoVO();
        // Tabela and Chave must be set here because GetInformacoesVideoPorMidia passes Tabela to
        // ListaRegistros, and the inherited save path works on this table and key.
        Tabela = new tbInfoVideo().Nome;
        Chave = "IVI_SEQUENCIAL";
    }

    /// <summary>
    /// Inserts one row without touching Entidade. A failure does not propagate: its message goes
    /// into MensagemErroCadastro and InvocaErroCadastro is called, so callers of this void method
    /// learn of errors only through that path.
    /// </summary>
    public void SalvarInfoVideoQuery(int midiaSequencial, int mitCodigo, DateTime data, int tempoExibicao)
    {
        try
        {
            AbreConexao();
            var parametros = new[]
            {
                new SqlParameter("MID_SEQUENCIAL", midiaSequencial),
                new SqlParameter("MIT_CODIGO", mitCodigo),
                new SqlParameter("IVI_DATA_HORA", data),
                new SqlParameter("IVI_TEMPO_EXIBICAO", tempoExibicao)
            };
            Executa("INSERT INTO tbInfoVideo (MID_SEQUENCIAL, MIT_CODIGO, IVI_DATA_HORA, IVI_TEMPO_EXIBICAO) VALUES (@MID_SEQUENCIAL, @MIT_CODIGO, @IVI_DATA_HORA, @IVI_TEMPO_EXIBICAO)", parametros);
        }
        catch (Exception ex)
        {
            MensagemErroCadastro = ex.Message;
            InvocaErroCadastro();
        }
        finally
        {
            // Runs whether the insert succeeded or threw, so the connection opened by AbreConexao
            // is closed on both paths.
            FechaConexao();
        }
    }

    /// <summary>
    /// Fills Entidade and sets NovoRegistro before calling Salva, because Salva builds its
    /// parameters from Entidade through ObtemParametros. The return value is whatever Salva
    /// reports.
    /// </summary>
    public bool SalvarInfoVideo(int midiaSequencial, int mitCodigo, DateTime data, int tempoExibicao)
    {
        NovoRegistro = true;
        Entidade.MidiaSequencial = midiaSequencial;
        Entidade.MITCodigo = mitCodigo;
        Entidade.Data = data;
        Entidade.TempoExibicao = tempoExibicao;
        return Salva();
    }

    /// <summary>
    /// Performs exactly the same steps as SalvarInfoVideo: it sets NovoRegistro, fills Entidade and
    /// returns the result of Salva. It runs no query.
    /// </summary>
    public bool ConsultaTodosRegistrosPorMidia(int midiaSequencial, int mitCodigo, DateTime data, int tempoExibicao)
    {
        NovoRegistro = true;
        Entidade.MidiaSequencial = midiaSequencial;
        Entidade.MITCodigo = mitCodigo;
        Entidade.Data = data;
        Entidade.TempoExibicao = tempoExibicao;
        return Salva();
    }

    /// <summary>
    /// Supplies the parameter set the base class uses when saving. Each name comes from
    /// TabelaBase.GetParametro for the matching column, and each value is read from Entidade at
    /// call time, so Entidade must be filled first.
    /// </summary>
    protected override SqlParameter[] ObtemParametros()
    {
        return new[]
        {
            new SqlParameter(TabelaBase.GetParametro("IVI_SEQUENCIAL"), Entidade.Sequencial),
            new SqlParameter(TabelaBase.GetParametro("MID_SEQUENCIAL"), Entidade.MidiaSequencial),
            new SqlParameter(TabelaBase.GetParametro("MIT_CODIGO"), Entidade.MITCodigo),
            new SqlParameter(TabelaBase.GetParametro("IVI_DATA_HORA"), Entidade.Data),
            new SqlParameter(TabelaBase.GetParametro("IVI_TEMPO_EXIBICAO"), Entidade.TempoExibicao)
        };
    }

    public InfoVideoVO GetInformacoesVideoPorMidia(int midia)
    {
        var dsPreco = ListaRegistros("*", Tabela, string.Format("MID_SEQUENCIAL = {0}", midia), false);
        // Returns null, not an empty object, when the result has no table or no rows. When several
        // rows match the media, only the first returned row is mapped.
        if (dsPreco.Tables.Count <= 0 || dsPreco.Tables[0].Rows.Count <= 0) return null;
        var linha = dsPreco.Tables[0].Rows[0];
        return GetInformacoesVideoByDataRow(linha);
    }

    private static InfoVideoVO GetInformacoesVideoByDataRow(DataRow linha)
    {
        var ent = new InfoVideoVO
        {
            Sequencial = Convert.ToInt32(linha["IVI_SEQUENCIAL"]),
            MidiaSequencial = Convert.ToInt32(linha["MID_SEQUENCIAL"]),
            MITCodigo = Convert.ToInt32(linha["MIT_CODIGO"]),
            Data = Convert.ToDateTime(linha["IVI_DATA_HORA"]),
            TempoExibicao = Convert.ToInt32(linha["IVI_TEMPO_EXIBICAO"])
        };
        return ent;
    }

    /// <summary>
    /// Expects the alias columns of the general queries: IVI_CODIGO_MIDIA holds the media code from
    /// tbMidia, not the MID_SEQUENCIAL key. The stored seconds are formatted as hh:mm:ss.
    /// </summary>
    private static GeralInfoVideoVO GetGeralInformacoesVideoByDataRow(DataRow linha)
    {
        var descricao = linha["MID_DESCRICAO"].DBNullAsString();
        var ent = new GeralInfoVideoVO
        {
            Descricao = descricao,
            Codigo = Convert.ToInt32(linha["IVI_CODIGO_MIDIA"]),
            MIT = Convert.ToInt32(linha["MIT_CODIGO"]),
            Data = Convert.ToDateTime(linha["IVI_DATA_HORA"]),
            Tempo = ConverteParaHora(Convert.ToInt32(linha["IVI_TEMPO_EXIBICAO"]))
        };
        return ent;
    }

    /// <summary>
    /// Reads the per-media totals. IVI_EXIBICAO_TOTAL is a sum of seconds and is formatted by
    /// ConverteParaMes, because totals across many displays can run far past one day.
    /// </summary>
    private static ResumoInfoVideoVO GetResumoInformacoesVideoByDataRow(DataRow linha)
    {
        var descricao = linha["MID_DESCRICAO"].DBNullAsString();
        var ent = new ResumoInfoVideoVO
        {
            Descricao = descricao,
            Midia = Convert.ToInt32(linha["IVI_CODIGO_MIDIA"]),
            QtdExibicaoVideo = Convert.ToInt32(linha["IVI_QTD_EXIBICOES"]),
            Tempo = ConverteParaMes(Convert.ToInt32(linha["IVI_EXIBICAO_TOTAL"]))
        };
        return ent;
    }

    /// <summary>
    /// Reads the per-day totals. The description comes from the IVI_NOME_MIDIA alias, and the day
    /// total is formatted as hh:mm:ss, which can show more than 24 hours.
    /// </summary>
    private static ResumoPorDataInfoVideoVO GetResumoPorDataInformacoesVideoByDataRow(DataRow linha)
    {
        var descricao = linha["IVI_NOME_MIDIA"].DBNullAsString();
        var ent = new ResumoPorDataInfoVideoVO
        {
            Data = Convert.ToDateTime(linha["IVI_DATA"]),
            Descricao = descricao,
            Midia = Convert.ToInt32(linha["IVI_CODIGO_MIDIA"]),
            QtdExibicaoVideo = Convert.ToInt32(linha["IVI_QTD_EXIBICOES"]),
            Tempo = ConverteParaHora(Convert.ToInt32(linha["IVI_EXIBICAO_TOTAL"]))
        };
        return ent;
    }

    /// <summary>
    /// Lists every display event, newest first. The inner join drops any event whose MID_SEQUENCIAL
    /// has no match in tbMidia.
    /// </summary>
    public List<GeralInfoVideoVO> ConsultaInformacoesGerais()
    {
        var dados = Seleciona("SELECT IVI.IVI_DATA_HORA, MID.MID_DESCRICAO, MID.MID_CODIGO AS IVI_CODIGO_MIDIA, IVI.IVI_TEMPO_EXIBICAO, IVI.MIT_CODIGO FROM tbInfoVideo IVI JOIN tbMidia MID ON IVI.MID_SEQUENCIAL = MID.MID_SEQUENCIAL ORDER BY IVI.IVI_DATA_HORA DESC", null);
        return TrataConsultaGeral(dados);
    }

    public List<GeralInfoVideoVO> ConsultaInformacoesGerais(string desc)
    {
        var parametros = new[] { new SqlParameter("@MID_DESCRICAO", desc ?? string.Empty) };
        var dados = Seleciona("SELECT IVI.IVI_DATA_HORA, MID.MID_DESCRICAO, MID.MID_CODIGO AS IVI_CODIGO_MIDIA, IVI.IVI_TEMPO_EXIBICAO, IVI.MIT_CODIGO FROM tbInfoVideo IVI JOIN tbMidia MID ON IVI.MID_SEQUENCIAL = MID.MID_SEQUENCIAL WHERE MID.MID_DESCRICAO = @MID_DESCRICAO ORDER BY IVI.IVI_DATA_HORA DESC", parametros);
        return TrataConsultaGeral(dados);
    }

    public List<GeralInfoVideoVO> ConsultaInformacoesGeraisPorData(DateTime dataInicial, DateTime dataFinal)
    {
        // The BETWEEN bounds include both ends and compare full timestamps. For example, a
        // dataFinal at midnight leaves out rows recorded later that same day.
        var dados = Seleciona(string.Format("SELECT IVI.IVI_DATA_HORA, MID.MID_DESCRICAO, MID.MID_CODIGO AS IVI_CODIGO_MIDIA, IVI.IVI_TEMPO_EXIBICAO, IVI.MIT_CODIGO FROM tbInfoVideo IVI JOIN tbMidia MID ON IVI.MID_SEQUENCIAL = MID.MID_SEQUENCIAL WHERE IVI.IVI_DATA_HORA BETWEEN '{0}' AND '{1}'  ORDER BY IVI.IVI_DATA_HORA DESC", dataInicial.ToString("yyyy-MM-dd HH:mm:ss"), dataFinal.ToString("yyyy-MM-dd HH:mm:ss")), null);
        return TrataConsultaGeral(dados);
    }

    public List<GeralInfoVideoVO> ConsultaInformacoesGeraisPorData(string desc, DateTime dataInicial, DateTime dataFinal)
    {
        var parametros = new[] { new SqlParameter("@MID_DESCRICAO", desc ?? string.Empty) };
        var dados = Seleciona(string.Format("SELECT IVI.IVI_DATA_HORA, MID.MID_DESCRICAO, MID.MID_CODIGO AS IVI_CODIGO_MIDIA, IVI.IVI_TEMPO_EXIBICAO, IVI.MIT_CODIGO FROM tbInfoVideo IVI JOIN tbMidia MID ON IVI.MID_SEQUENCIAL = MID.MID_SEQUENCIAL WHERE IVI.IVI_DATA_HORA BETWEEN '{0}' AND '{1}'  AND MID.MID_DESCRICAO = @MID_DESCRICAO ORDER BY IVI.IVI_DATA_HORA DESC", dataInicial.ToString("yyyy-MM-dd HH:mm:ss"), dataFinal.ToString("yyyy-MM-dd HH:mm:ss")), parametros);
        return TrataConsultaGeral(dados);
    }

    /// <summary>
    /// Always returns a list and never null. It is empty when the DataSet has no table or the first
    /// table has no rows. Only the first table is read.
    /// </summary>
    private List<GeralInfoVideoVO> TrataConsultaGeral(DataSet dsInfoVideo)
    {
        var lista = new List<GeralInfoVideoVO>();
        if (dsInfoVideo.Tables.Count <= 0) return lista;
        var registros = dsInfoVideo.Tables[0].Rows.Count;
        if (registros <= 0) return lista;
        for (var i = 0; i < registros; i++)
        {
            var linha = dsInfoVideo.Tables[0].Rows[i];
            lista.Add(GetGeralInformacoesVideoByDataRow(linha));
        }
        return lista;
    }

    public List<ResumoInfoVideoVO> ConsultaSomaTempoTotalExibicao()
    {
        // Groups by both media code and description and counts one display per joined row. Media
        // with no display rows do not appear.
        var dados = Seleciona("SELECT MID.MID_CODIGO AS IVI_CODIGO_MIDIA, MID.MID_DESCRICAO, SUM(IVI.IVI_TEMPO_EXIBICAO) AS IVI_EXIBICAO_TOTAL, COUNT(MID.MID_CODIGO) AS IVI_QTD_EXIBICOES FROM tbInfoVideo IVI JOIN tbMidia MID ON IVI.MID_SEQUENCIAL = MID.MID_SEQUENCIAL GROUP BY MID.MID_CODIGO, MID.MID_DESCRICAO", null);
        return TrataDadosResumoTotal(dados);
    }

    public List<ResumoInfoVideoVO> ConsultaSomaTempoTotalExibicao(string desc)
    {
        // A null description becomes an empty string.
        var parametros = new[] { new SqlParameter("@MID_DESCRICAO", desc ?? string.Empty) };
        // The SQL comes from tbInfoVideo.QUERY and not from this file. Its result still goes
        // through TrataDadosResumoTotal, so it must return the same aliases as the unfiltered
        // query: IVI_CODIGO_MIDIA, MID_DESCRICAO, IVI_QTD_EXIBICOES and IVI_EXIBICAO_TOTAL.
        var dados = Seleciona(tbInfoVideo.QUERY.QuerySomaTempoExibicaoPorMidiaComDescricao, parametros);
        return TrataDadosResumoTotal(dados);
    }

    private List<ResumoInfoVideoVO> TrataDadosResumoTotal(DataSet dsInfoVideo)
    {
        var lista = new List<ResumoInfoVideoVO>();
        if (dsInfoVideo.Tables.Count <= 0) return lista;
        var registros = dsInfoVideo.Tables[0].Rows.Count;
        if (registros <= 0) return lista;
        for (var i = 0; i < registros; i++)
        {
            var linha = dsInfoVideo.Tables[0].Rows[i];
            lista.Add(GetResumoInformacoesVideoByDataRow(linha));
        }
        return lista;
    }

    public List<ResumoPorDataInfoVideoVO> ConsultaSomaTempoTotalPorDiaExibicao()
    {
        // Groups by calendar date, description and code. Rows come back ordered by date ascending,
        // then by name ascending, then by code descending.
        var dados = Seleciona("SELECT CAST(IVI.IVI_DATA_HORA AS DATE) AS IVI_DATA, MID.MID_DESCRICAO AS IVI_NOME_MIDIA, MID.MID_CODIGO AS IVI_CODIGO_MIDIA, SUM(IVI.IVI_TEMPO_EXIBICAO) AS IVI_EXIBICAO_TOTAL, COUNT(MID.MID_CODIGO) AS IVI_QTD_EXIBICOES FROM tbInfoVideo IVI JOIN tbMidia MID ON IVI.MID_SEQUENCIAL = MID.MID_SEQUENCIAL GROUP BY CAST(IVI.IVI_DATA_HORA AS DATE), MID.MID_DESCRICAO, MID.MID_CODIGO ORDER BY IVI_DATA, IVI_NOME_MIDIA, IVI_CODIGO_MIDIA DESC", null);
        return TrataDadosResumoPorData(dados);
    }

    public List<ResumoPorDataInfoVideoVO> ConsultaSomaTempoTotalPorDiaExibicao(string desc)
    {
        var parametros = new[] { new SqlParameter("@MID_DESCRICAO", desc ?? string.Empty) };
        var dados = Seleciona("SELECT CAST(IVI.IVI_DATA_HORA AS DATE) AS IVI_DATA, MID.MID_DESCRICAO AS IVI_NOME_MIDIA, MID.MID_CODIGO AS IVI_CODIGO_MIDIA, SUM(IVI.IVI_TEMPO_EXIBICAO) AS IVI_EXIBICAO_TOTAL, COUNT(MID.MID_CODIGO) AS IVI_QTD_EXIBICOES FROM tbInfoVideo IVI JOIN tbMidia MID ON IVI.MID_SEQUENCIAL = MID.MID_SEQUENCIAL WHERE MID.MID_DESCRICAO = @MID_DESCRICAO GROUP BY CAST(IVI.IVI_DATA_HORA AS DATE), MID.MID_DESCRICAO, MID.MID_CODIGO ORDER BY IVI_DATA, IVI_NOME_MIDIA, IVI_CODIGO_MIDIA DESC", parametros);
        return TrataDadosResumoPorData(dados);
    }

    public List<ResumoPorDataInfoVideoVO> ConsultaSomaTempoTotalPorDiaExibicaoEData(DateTime dataInicial, DateTime dataFinal)
    {
        // Unlike ConsultaInformacoesGeraisPorData, this compares dates only. Both arguments are
        // cut to their date, so the whole final day is included whatever time dataFinal carries.
        var sql = string.Format("SELECT CAST(IVI.IVI_DATA_HORA AS DATE) AS IVI_DATA, MID.MID_DESCRICAO AS IVI_NOME_MIDIA, MID.MID_CODIGO AS IVI_CODIGO_MIDIA, SUM(IVI.IVI_TEMPO_EXIBICAO) AS IVI_EXIBICAO_TOTAL, COUNT(MID.MID_CODIGO) AS IVI_QTD_EXIBICOES FROM tbInfoVideo IVI JOIN tbMidia MID ON IVI.MID_SEQUENCIAL = MID.MID_SEQUENCIAL WHERE CAST(IVI.IVI_DATA_HORA AS DATE) BETWEEN '{0}' AND '{1}' GROUP BY CAST(IVI.IVI_DATA_HORA AS DATE), MID.MID_DESCRICAO, MID.MID_CODIGO ORDER BY IVI_DATA, IVI_NOME_MIDIA, IVI_CODIGO_MIDIA DESC", dataInicial.Date.ToString("yyyy-MM-dd"), dataFinal.Date.ToString("yyyy-MM-dd"));
        var dados = Seleciona(sql, null);
        return TrataDadosResumoPorData(dados);
    }

    public List<ResumoPorDataInfoVideoVO> ConsultaSomaTempoTotalPorDiaExibicaoEData(string desc, DateTime dataInicial, DateTime dataFinal)
    {
        var sql = string.Format("SELECT CAST(IVI.IVI_DATA_HORA AS DATE) AS IVI_DATA, MID.MID_DESCRICAO AS IVI_NOME_MIDIA, MID.MID_CODIGO AS IVI_CODIGO_MIDIA, SUM(IVI.IVI_TEMPO_EXIBICAO) AS IVI_EXIBICAO_TOTAL, COUNT(MID.MID_CODIGO) AS IVI_QTD_EXIBICOES FROM tbInfoVideo IVI JOIN tbMidia MID ON IVI.MID_SEQUENCIAL = MID.MID_SEQUENCIAL WHERE CAST(IVI.IVI_DATA_HORA AS DATE) BETWEEN '{0}' AND '{1}' AND MID.MID_DESCRICAO = @MID_DESCRICAO GROUP BY CAST(IVI.IVI_DATA_HORA AS DATE), MID.MID_DESCRICAO, MID.MID_CODIGO ORDER BY IVI_DATA, IVI_NOME_MIDIA, IVI_CODIGO_MIDIA DESC", dataInicial.Date.ToString("yyyy-MM-dd"), dataFinal.Date.ToString("yyyy-MM-dd"));
        // Only the description is passed as a parameter. The two dates are already written into
        // the SQL text above.
        var parametros = new[] { new SqlParameter("@MID_DESCRICAO", desc ?? string.Empty) };
        var dados = Seleciona(sql, parametros);
        return TrataDadosResumoPorData(dados);
    }

    private List<ResumoPorDataInfoVideoVO> TrataDadosResumoPorData(DataSet dsInfoVideo)
    {
        var lista = new List<ResumoPorDataInfoVideoVO>();
        if (dsInfoVideo.Tables.Count <= 0) return lista;
        var registros = dsInfoVideo.Tables[0].Rows.Count;
        if (registros <= 0) return lista;
        for (var i = 0; i < registros; i++)
        {
            var linha = dsInfoVideo.Tables[0].Rows[i];
            lista.Add(GetResumoPorDataInformacoesVideoByDataRow(linha));
        }
        return lista;
    }

    /// <summary>
    /// Returns each description once, in ascending order. Only media that have at least one
    /// tbInfoVideo row appear, because of the inner join.
    /// </summary>
    public List<string> ConsultaTodasDescricaoMidia()
    {
        var lista = new List<string>();
        var dados = Seleciona("SELECT DISTINCT MID.MID_DESCRICAO AS IVI_NOME_MIDIA FROM tbInfoVideo IVI JOIN tbMidia MID ON IVI.MID_SEQUENCIAL = MID.MID_SEQUENCIAL ORDER BY MID.MID_DESCRICAO", null);
        if (dados.Tables.Count <= 0) return lista;
        var registros = dados.Tables[0].Rows.Count;
        if (registros <= 0) return lista;
        for (var i = 0; i < registros; i++)
        {
            var linha = dados.Tables[0].Rows[i];
            lista.Add(linha["IVI_NOME_MIDIA"].DBNullAsString());
        }
        return lista;
    }

    /// <summary>
    /// Deletes every row older than one calendar year before the current local time. Rows exactly
    /// at the cutoff are kept, because the comparison is strict.
    /// </summary>
    public void LimparInformacoesPublicitarias()
    {
        var parametros = new[]
        {
            new SqlParameter("@IVI_DATA_HORA", SqlDbType.DateTime) { Value = DateTime.Now.AddMonths(-12) }
        };
        ExecutaEscalar("DELETE FROM tbInfoVideo WHERE IVI_DATA_HORA < @IVI_DATA_HORA", parametros);
    }

    /// <summary>
    /// Hours come from TotalHours truncated to an integer, so they do not wrap at 24. For example,
    /// 3725 seconds gives 01:02:05 and 90000 seconds gives 25:00:00.
    /// </summary>
    private static string ConverteParaHora(int tempoSegundos)
    {
        var time = TimeSpan.FromSeconds(tempoSegundos);
        var hh = (int)time.TotalHours;
        var mm = time.Minutes;
        var ss = time.Seconds;
        var hhmmss = $"{hh:00}:{mm:00}:{ss:00}";
        return hhmmss;
    }

    /// <summary>
    /// Uses fixed 30-day months and drops minutes and seconds. For example, 2682061 seconds is 1
    /// month with 90061 seconds left, which is 1 day with 3661 left, which is 1 hour, giving "1m 1d
    /// 1h".
    /// </summary>
    private static string ConverteParaMes(int tempoSegundos)
    {
        const int segundosEmUmDia = 86400;
        const int segundosEmUmMes = segundosEmUmDia * 30;
        var meses = tempoSegundos / segundosEmUmMes;
        tempoSegundos %= segundosEmUmMes;
        var dias = tempoSegundos / segundosEmUmDia;
        tempoSegundos %= segundosEmUmDia;
        var hh = tempoSegundos / 3600;
        return $"{meses}m {dias}d {hh}h";
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Notificações de alerta (tbNotificacaoAlerta) lidas pela tela principal e gravadas pelos serviços.
    /// Um alerta igual a um não lido (mesmo texto e emissor) soma uma ocorrência em vez de repetir a linha.
    /// </summary>
    public class NotificacaoAlertaNegocio : AbstractNegocio, INotificacaoAlertaNegocio
    {
        private const string SELECIONA_NAO_LIDOS = "SELECT * FROM tbNotificacaoAlerta WHERE NTA_LIDO = 0 ORDER BY NTA_DATA DESC";
        private const string CONTA_NAO_LIDOS = "SELECT COUNT(*) AS QTDE FROM tbNotificacaoAlerta WHERE NTA_LIDO = 0";
        private const string MARCA_LIDO = "UPDATE tbNotificacaoAlerta SET NTA_LIDO = 1 WHERE NTA_SEQUENCIAL = @NTA_SEQUENCIAL";
        private const string MARCA_TODOS_LIDOS = "UPDATE tbNotificacaoAlerta SET NTA_LIDO = 1 WHERE NTA_LIDO = 0";
        private const string SOMA_OCORRENCIA = "UPDATE tbNotificacaoAlerta SET NTA_OCORRENCIAS = NTA_OCORRENCIAS + 1, NTA_DATA = @NTA_DATA, NTA_CRITICIDADE = @NTA_CRITICIDADE WHERE NTA_LIDO = 0 AND NTA_TEXTO = @NTA_TEXTO AND NTA_EMISSOR = @NTA_EMISSOR";
        private const string INSERE = "INSERT INTO tbNotificacaoAlerta (NTA_TEXTO, NTA_EMISSOR, NTA_CRITICIDADE, NTA_CATEGORIA, NTA_LIDO, NTA_DATA, NTA_OCORRENCIAS) VALUES (@NTA_TEXTO, @NTA_EMISSOR, @NTA_CRITICIDADE, @NTA_CATEGORIA, 0, @NTA_DATA, 1)";

        public NotificacaoAlertaTO NotificacaoAlertaTO { get; private set; }

        public NotificacaoAlertaNegocio()
        {
            UtilizaConexaoMatriz = (InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja);
            Tabela = "tbNotificacaoAlerta";
            Chave = "NTA_SEQUENCIAL";
            NotificacaoAlertaTO = new NotificacaoAlertaTO();
        }

        /// <summary>Grava uma notificação (serviços e monitor).</summary>
        public static bool InsereNotificacao(string texto, string emissor, CriticidadeNotificacaoAlertaEnum criticidade, CategoriaNotificacaoAlertaEnum categoria)
        {
            using (NotificacaoAlertaNegocio negocio = new NotificacaoAlertaNegocio())
            {
                return negocio.InseriNovaNotificacao(texto, emissor, criticidade, categoria);
            }
        }

        public bool InseriNovaNotificacao(string texto, string emissor, CriticidadeNotificacaoAlertaEnum criticidade, CategoriaNotificacaoAlertaEnum categoria)
        {
            // Texto limitado a 128 caracteres (contrato da interface)
            if (texto != null && texto.Length > 128)
                texto = texto.Substring(0, 128);

            SqlParameter[] parametros =
            {
                new SqlParameter("@NTA_TEXTO", texto ?? string.Empty),
                new SqlParameter("@NTA_EMISSOR", emissor ?? string.Empty),
                new SqlParameter("@NTA_CRITICIDADE", (int)criticidade),
                new SqlParameter("@NTA_CATEGORIA", (int)categoria),
                new SqlParameter("@NTA_DATA", DateTime.Now)
            };

            if (Executa(SOMA_OCORRENCIA, parametros, true) > 0)
                return true;

            return Executa(INSERE, ClonaParametros(parametros), true) > 0;
        }

        public List<NotificacaoAlertaTO> SelecionaNotificacoesNaoLidos()
        {
            List<NotificacaoAlertaTO> retorno = new List<NotificacaoAlertaTO>();
            DataSet ds = Seleciona(SELECIONA_NAO_LIDOS, new SqlParameter[0], true);

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                    retorno.Add(MontaTO(dr));
            }
            return retorno;
        }

        public bool VerificaExistenciaDeNotificacaoNaoLida()
        {
            DataSet ds = Seleciona(CONTA_NAO_LIDOS, new SqlParameter[0], true);
            return ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 && Convert.ToInt32(ds.Tables[0].Rows[0][0]) > 0;
        }

        public void DefineAlertaLido(int codigo)
        {
            Executa(MARCA_LIDO, new[] { new SqlParameter("@NTA_SEQUENCIAL", codigo) }, true);
        }

        public void MarcaTodosComoLido()
        {
            Executa(MARCA_TODOS_LIDOS, new SqlParameter[0], true);
        }

        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];
                Codigo = dr["NTA_SEQUENCIAL"].ToString();
                NotificacaoAlertaTO = MontaTO(dr);
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            NotificacaoAlertaTO = new NotificacaoAlertaTO();
            ChamaEventoCadastroVazio();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            return new[]
            {
                new SqlParameter("@NTA_TEXTO", NotificacaoAlertaTO.Texto ?? string.Empty),
                new SqlParameter("@NTA_EMISSOR", NotificacaoAlertaTO.Emissor ?? string.Empty),
                new SqlParameter("@NTA_CRITICIDADE", (int)NotificacaoAlertaTO.Criticidade),
                new SqlParameter("@NTA_CATEGORIA", (int)NotificacaoAlertaTO.Categoria),
                new SqlParameter("@NTA_DATA", NotificacaoAlertaTO.Data)
            };
        }

        private static NotificacaoAlertaTO MontaTO(DataRow dr)
        {
            return new NotificacaoAlertaTO
            {
                Id = Convert.ToInt32(dr["NTA_SEQUENCIAL"]),
                Texto = dr["NTA_TEXTO"].ToString(),
                Emissor = dr["NTA_EMISSOR"].ToString(),
                Criticidade = (CriticidadeNotificacaoAlertaEnum)Convert.ToInt32(dr["NTA_CRITICIDADE"]),
                Categoria = (CategoriaNotificacaoAlertaEnum)Convert.ToInt32(dr["NTA_CATEGORIA"]),
                Lido = Convert.ToBoolean(dr["NTA_LIDO"]),
                Data = Convert.ToDateTime(dr["NTA_DATA"]),
                NumeroOcorrencias = Convert.ToInt32(dr["NTA_OCORRENCIAS"])
            };
        }

        private static SqlParameter[] ClonaParametros(SqlParameter[] parametros)
        {
            SqlParameter[] copia = new SqlParameter[parametros.Length];
            for (int i = 0; i < parametros.Length; i++)
                copia[i] = new SqlParameter(parametros[i].ParameterName, parametros[i].Value);
            return copia;
        }
    }
}

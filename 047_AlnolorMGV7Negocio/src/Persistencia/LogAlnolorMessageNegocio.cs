using System;
using System.Collections.Generic;
using Alnolor.Componentes.Atributos;
using Alnolor.MGV7.Comuns.Enums;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.InterfaceNegocio;


namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class LogAlnolorMessageNegocio : DadosParaExportarNegocio, ILogAlnolorMessageNegocio
    {
        #region CONSTANTES
        /// <summary>
        /// Fixed values for messages that have no scale. SEM_BALANCA fills the six-digit scale
        /// field with "000000", so these entries group together when searching in the grid.
        /// </summary>
        public struct CONSTANTES {

            /// <summary>
            /// Processo (10) Atualização Sistema - Balança sem configuração IP properestado, preenche os ultimos valores em 0, preenche o ultimo campo para facilitar/agrupar a procura na grid
            /// </summary>
            public const int SEM_BALANCA = 0;

            /// <summary>
            /// Processo (10) Atualização Sistema - Balança sem configuração IP properestado, preenche evento com 1
            /// </summary>
            public const int EVENTO_PADRAO = 1;



        }
        #endregion

        #region ENUM's

        /// <summary>
        /// The numeric values are written as the first three digits of every message ("010" to
        /// "013"). Renumbering them changes the exported codes.
        /// </summary>
        private enum ProcessosLogEnum
        {

            AtualizacaoSistema = 10,
            AtualizacaoBalanca = 11,
            MacroMT1 = 12,
            CargaAutomatica = 13

        }

        #endregion

        #region CONSTRUTOR
        public LogAlnolorMessageNegocio(int unidadeNegocio) : base(unidadeNegocio) { }
        #endregion

        #region METODOS PRIVADOS

        /// <summary>
        /// Single point where every log message is built and queued. The public GeraLog methods
        /// only fix the process number and the scale number before calling it.
        /// </summary>
        private void GerarLog(ProcessosLogEnum processo, int evento, RetornoMsgLogEnum retorno, int codigoBalanca, LogAlnolorMessageSituacaoEnum situacao)
        {
            // ExportacaoAtiva is evaluated first, so the feature lookup runs even when the
            // business unit number is -1. A message is queued only when the portal feature is
            // active and a business unit is set. Otherwise the call does nothing and reports
            // nothing back.
            if (ExportacaoAtiva() && NumeroUnidadeNegocio != -1)
            {
                // DateTime.Now is read once here and that single value supplies day, month, year
                // and the time on the next line. The year is not padded, so it is four digits only
                // for years 1000 to 9999.
                DateTime agora = DateTime.Now;
                String Data = String.Format("{0:00}{1:00}{2}", agora.Day, agora.Month, agora.Year);
                // The message is a fixed-width string built in this order: process (3 digits),
                // event (3 digits), date as day and month padded to 2 digits plus the year
                // unpadded, time as HHmmss, the situation as one character, the return code's
                // Description text, then the scale number padded to 6 digits. For example, process
                // 11, event 2 and scale 45 give "011002" + date + time + situation character +
                // return text + "000045". Any change to widths or order changes the layout that
                // readers of the exported message rely on.
                String Log = ((int)processo).ToString("000") + evento.ToString("000") + Data + agora.ToString("HHmmss") + ((char)situacao) + retorno.RecuperaDescriptionAttribute() + codigoBalanca.ToString("000000");
                // Trim removes only leading and trailing whitespace, such as trailing spaces in
                // the return code's Description. Spaces inside the string are kept. Every process
                // is registered with the same message type.
                this.RegistraMensagem(Log.Trim(), TipoMsgLogEnum.PrecoVenda);
            }
        }

        #endregion

        #region METODOS

        /// <summary>
        /// Answers whether messages are queued at all. It builds a new feature object and queries
        /// it on every call, so each log message triggers this lookup.
        /// </summary>
        public override bool ExportacaoAtiva()
        {
            using (FuncionalidadesSistemaNegocio negocio = new FuncionalidadesSistemaNegocio(NumeroUnidadeNegocio))
            {
                // Linking makes the feature object use this instance's connection, as set through
                // Link, instead of opening its own. The using block disposes the feature object
                // after the single query.
                negocio.Link(this);
                return negocio.FuncionalidadeAtivaThsafe(FuncionalidadesSistemaEnum.PortalAlnolor);
            }
        }

        /// <summary>
        /// The macro log always uses event 1 and scale 0, so only the situation and return code
        /// vary between macro messages.
        /// </summary>
        public void GeraLogMacroMT1(LogAlnolorMessageSituacaoEnum situacao, RetornoMsgLogEnum retorno) { this.GerarLog(ProcessosLogEnum.MacroMT1, 1, retorno, 0, situacao); }

        /// <summary>
        /// Process 10 messages never carry a scale. The scale field is always written as "000000".
        /// </summary>
        public void GeraLogProcesso10SemBalanca(EventosLogEnumP10 evento, RetornoMsgLogEnum retorno, LogAlnolorMessageSituacaoEnum situacao) { this.GerarLog(ProcessosLogEnum.AtualizacaoSistema, (int)evento, retorno, CONSTANTES.SEM_BALANCA, situacao); }

        /// <summary>
        /// The scale number is written as given. Callers should pass a value from 0 to 999999 to
        /// keep the field six characters wide.
        /// </summary>
        public void GeraLogProcesso11(EventosLogEnumP11 evento, RetornoMsgLogEnum retorno, LogAlnolorMessageSituacaoEnum situacao, int balanca) { this.GerarLog(ProcessosLogEnum.AtualizacaoBalanca, (int)evento, retorno, balanca, situacao); }

        /// <summary>
        /// Same as the process 11 log above, but with the scale field set to zero for events that
        /// have no specific scale.
        /// </summary>
        public void GeraLogProcesso11SemBalanca(EventosLogEnumP11 evento, RetornoMsgLogEnum retorno, LogAlnolorMessageSituacaoEnum situacao) {  this.GerarLog(ProcessosLogEnum.AtualizacaoBalanca, (int)evento, retorno, CONSTANTES.SEM_BALANCA, situacao); }

        

        
        #endregion

        #region metodos implementados ILogAlnolorMessageNegocio

        //Metodo instancia
        public static LogAlnolorMessageNegocio ObtemInstancia(int numeroUnidadeNegocio)
        {
            // Returns a new instance on every call; nothing is cached or shared between callers.
            return new LogAlnolorMessageNegocio(numeroUnidadeNegocio);
        }

        #endregion

        #region documentação implementações
        /// <summary>
        /// The ICadastro and IAcessoBanco members below are explicit interface implementations that
        /// only forward to the base class. Code holding the interface reaches the same base state
        /// as code holding the class.
        /// </summary>
        int ICadastro.ValorCampoSequencial { get => base.ValorCampoSequencial; set => base.ValorCampoSequencial = value; }
        string ICadastro.Chave { get => base.Chave; set => base.Chave = value; }
        string ICadastro.MensagemErroCadastro { get => base.MensagemErroCadastro; set => base.MensagemErroCadastro = value; }
        System.Exception ICadastro.UltimaExcecao { get => base.UltimaExcecao; set => base.UltimaExcecao = value; }
        string ICadastro.IndiceAtual { get => base.IndiceAtual; set => base.IndiceAtual = value; }
        bool ICadastro.NovoRegistro { get => base.NovoRegistro; set => base.NovoRegistro = value; }
        string ICadastro.Ordem { get => base.Ordem; set => base.Ordem = value; }
        string ICadastro.CamposCadastro { get => base.CamposCadastro; set => base.CamposCadastro = value; }
        string ICadastro.Join { get => base.Join; set => base.Join = value; }
        string ICadastro.GroupBy { get => base.GroupBy; set => base.GroupBy = value; }
        bool ICadastro.UtilizaSP { get => base.UtilizaSP; set => base.UtilizaSP = value; }
        bool ICadastro.RealizaAuditoria { get => base.RealizaAuditoria; set => base.RealizaAuditoria = value; }
        string ICadastro.NomeCampoSequencial { get => base.NomeCampoSequencial; set => base.NomeCampoSequencial = value; }
        /// <summary>
        /// Retorna um registro anterior do postgree para o tts, 
        /// Esse método deve ser utilizado em associação com os métodos primeiro, proximo e ultimo
        /// o objetivo deste método é carregar os campos do registro anterior “cachê”
        /// </summary>
        /// <param name="transacao">Transação a ser utilizada, se não for informada a SqlTransaction sera iniciada</param>
        void ICadastro.Anterior(SqlTransaction transacao) { base.Anterior(transacao); }
        /// <summary>
        /// Retorna uma lista de registro baseado na sentença que foi inicializada na ordem, join userd Groub by
        /// </summary>
        /// <param name="baixarNivelIsolamento"></param>
        /// <returns></returns>
        System.Data.DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento) { return base.ListaRegistros(baixarNivelIsolamento); }
        /// <summary>
        /// Retorna uma lista de registro baseado na sentença que foi inicializada na ordem, join userd Groub by
        /// </summary>
        /// <param name="transacao">Transação a ser utilizada</param>
        /// <param name="baixarNivelIsolamento"></param>
        /// <returns></returns>
        System.Data.DataSet ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento) { return base.ListaRegistros(transacao, baixarNivelIsolamento); }
        /// <summary>
        /// retorna o registro atual de acordo com o indice atual que esta no objeto
        /// </summary>
        /// <param name="Campos">Lista de campos ex: "codigo, nome"</param>
        /// <param name="Tabela">Tabela ex: "Vendedor"</param>
        /// <param name="Filtro">Filtro ex: "Codigo = :Codigo", preencher IDENTIFICADOR quando o tts tabela for IDENTIFICADOR e o crud NUMERO</param>
        /// <param name="baixarNivelIsolamento"></param>
        /// <returns></returns>
        System.Data.DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento) { return base.ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento); }
        /// <summary>
        /// Retorna um registro anterior do postgree para o tts, 
        /// Esse método deve ser utilizado em associação com os métodos proximo e ultimo e anterior
        /// o objetivo deste método é carregar os campos do registro primeiro registro “cachê”
        /// </summary>
        /// <param name="transacao">Transação a ser utilizada, se não for informada a SqlTransaction sera iniciada</param>
        void ICadastro.Primeiro(SqlTransaction transacao) { base.Primeiro(transacao); }
        /// <summary>
        /// Retorna um registro envia do postgree para o tts, 
        /// Esse método deve ser utilizado em associação com os métodos primeiro, anterior e ultimo,
        /// o objetivo deste método é carregar os campos do próximo registro “cachê”
        /// </summary>
        /// <param name="transacao">Transação a ser utilizada, se não for informada a SqlTransaction sera iniciada</param>
        void ICadastro.Proximo(SqlTransaction transacao) { base.Proximo(transacao); }
        /// <summary>
        /// Retorna o próximo código para cadastro de acordo com a chave passada do critério de seguir pela comparação do tipo string, 
        /// Não checar se existe na tabela.
        /// </summary>
        /// <param name="transaction">Transação a ser utilizada, se não for informada a SqlTransaction sera iniciada</param>
        /// <param name="campoInteiro">true para retornar como inteiro// default falso, string</param>
        /// <returns>O proximo código disponível para cadastro, com valor primitivo do primeiro tipo, menor com valor string ou número ou “32760” do sistema, -1 se o filtro não gera a condição where “campo = acondicao” ou compara a chave</returns>
        string ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro) { return base.ProximoCodigoParaCadastro(transaction, campoInteiro); }
        /// <summary>
        /// Retorna a quantidade do registro da tabela de cadastro
        /// </summary>
        /// <param name="transacao">Transação a ser utilizada, se não for informada a SqlTransaction sera iniciada</param>
        /// <returns>A quantidade de registro da tabela</returns>
        int ICadastro.QuantidadeRegistros(SqlTransaction transacao) { return base.QuantidadeRegistros(transacao); }
        /// <summary>
        /// Realiza o Checksum (Conforme estratégia de checksum do servidor 32bits ou 64bits)
        /// </summary>
        /// <param name="transacao">Caso não informado o SQLTransaction sera iniciado, caso contrário o salvar sera feito na transação do parametro e fica na transação até que perder a referência</param>
        /// <returns>Retorna o checksum do cadastro</returns>
        int ICadastro.RetornaChecksumTabela(SqlTransaction transacao) { return base.RetornaChecksumTabela(transacao); }
        /// <summary>
        /// Retorna um registro anterior do postgree para o tts, 
        /// Esse método deve ser utilizado em associação com os métodos primeiro, anterior e proximo
        /// o objetivo deste método é carregar os campos do ultimo registro “cachê”
        /// </summary>
        /// <param name="transacao">Transação a ser utilizada, se não for informada a SqlTransaction sera iniciada</param>
        void ICadastro.Ultimo(SqlTransaction transacao) { base.Ultimo(transacao); }
        /// <summary>
        /// Verifica se a chave já existe na tabela de cadastro 
        /// </summary>
        /// <param name="Codigo">Codigo (chave) a ser buscado</param>
        /// <returns>true caso encontre a chave na tabela, false caso não encontre</returns>
        bool ICadastro.ValidaChave(int Codigo) { return base.ValidaChave(Codigo); }
        /// <summary>
        /// Considera o objeto de acesso ao banco de dados como desconectado, ou seja, terá toda sua conexão controlada pela implemenção do objeto e não pelo usuario 
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado { get => base.TrabalharDesconectado; set => base.TrabalharDesconectado = value; }
        /// <summary>
        /// Sring de conexão a ser utilizada por este objeto, prevalece sobre a string de conexão da matriz e base sqlLocalDB
        /// </summary>
        string IAcessoBanco.StringConexao { get => base.StringConexao; set => base.StringConexao = value; }
        /// <summary>
        /// Conexão a ser usada pelo objeto, este campo é preenchido por 2 formas o link entre objeto atraves do metodo link e pelo Abrir conexão este ultimo quando TrabalharDesconectado é false
        /// </summary>
        System.Data.SqlClient.SqlConnection IAcessoBanco.Conexao { get => base.Conexao; set => base.Conexao = value; }
        /// <summary>
        /// Caso a classe tenha sido inicializada pocedure ou query e utilize o controle do tts, armazena os campos que retornaram da query
        /// </summary>
        string IAcessoBanco.CamposListaRegistro { get => base.CamposListaRegistro; set => base.CamposListaRegistro = value; }
        /// <summary>
        /// Se true, Controla a transação via SQLTransaction de toda a forma em que a instancia se relaciona com a outra por abrir conexão ou no retorno de indice
        /// </summary>
        bool IAcessoBanco.ControleTransacionalViaSQLTransaction { get => base.ControleTransacionalViaSQLTransaction; set => base.ControleTransacionalViaSQLTransaction = value; }
        /// <summary>
        /// Utiliza ou informa se esta utilizando a conexão da matriz, ao atribuir true automaticamente a string de conexão atual sera a da matriz.
        /// </summary>
        bool IAcessoBanco.UtilizaConexaoMatriz { get => base.UtilizaConexaoMatriz; set => base.UtilizaConexaoMatriz = value; }
        /// <summary>
        /// Forwards to the same NumeroUnidadeNegocio that the log checks against -1. Changing it
        /// through the interface changes which business unit the feature lookup uses.
        /// </summary>
        int IAcessoBanco.NumeroUnidadeNegocio { get => base.NumeroUnidadeNegocio; set => base.NumeroUnidadeNegocio = value; }
        /// <summary>
        /// Cria a conexão de acordo com a string de conexão dessa instancia, não ha necessidade de chamar esse método quando;
        /// 1. A instancia não for TrabalharDesconectado false, pois a conexão será realizada automaticamente nos métodos
        /// 2. Este metodo for executado depois do método Link por ja herdar a conexão do objeto pai, a não ser que tenha se chamado metodo LimparConexao()
        /// Este metodo define TrabalharDesconectado como falso, pois a instancia esta controlando a sua conexão;
        /// </summary>
        void IAcessoBanco.AbreConexao() { base.AbreConexao(); }
        /// <summary>
        /// Forwards the data set unchanged to the base class, which fills CamposListaRegistro.
        /// </summary>
        void IAcessoBanco.CarregaCamposListaRegistro(System.Data.DataSet dsTraduzido) { base.CarregaCamposListaRegistro(dsTraduzido); }
        /// <summary>
        /// Data e hora do servidor de acordo com o tipo de banco de dados utilizado
        /// </summary>
        /// <returns>DateTime data hora</returns>
        DateTime IAcessoBanco.DataEHoraServidor() { return base.DataEHoraServidor(); }
        /// <summary>
        /// Método responsável por executar uma query de acordo com o string de comando passado como parâmetro
        /// lembrar a forma de parametrizar os dados via parametros de acordo com o tipo de banco de dados
        /// </summary>
        /// <param name="comandoSQL">Comando SQL a ser executado</param>
        /// <returns>int: linhas afetadas</returns>
        int IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros) { return base.ExecutaComando(comandoSQL, parametros); }
        /// <summary>
        /// Forwards the query unchanged. The flag that lowers the isolation level is passed through
        /// as given.
        /// </summary>
        object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento) { return base.ExecutaQueryScalar(Query, baixarNivelIsolamento); }
        System.Data.DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento) { return base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento); }
        System.Data.DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento) { return base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento); }
        System.Data.DataSet IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento) { return base.ListaRegistros( Query,  baixarNivelIsolamento); }
        /// <summary>
        /// Retorna o resultado da consulta
        /// </summary>
        /// <param name="Campos">Campo para o Select</param>
        /// <param name="Tabela">Nome da tabela para o From</param>
        /// <param name="Filtro">Filtro para o Where</param>
        /// <param name="Ordem">Filtro para o OrderBy</param>
        /// <param name="baixarNivelIsolamento"></param>
        /// <returns>DataSet com os registros selecionados</returns>
        System.Data.DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento) { return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento); }
        /// <summary>
        /// Retorna o resultado da consulta
        /// </summary>
        /// <param name="Campos">Campo para o Select</param>
        /// <param name="Tabela">Nome da tabela para o From</param>
        /// <param name="Filtro">Filtro para o Where</param>
        /// <param name="Ordem">Filtro para o OrderBy</param>
        /// <param name="baixarNivelIsolamento"></param>
        /// <returns>DataSet com os registros selecionados</returns>
        System.Data.DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento) { return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento); }
        /// <summary>
        /// Retorna o resultado da consulta
        /// </summary>
        /// <param name="Tabela">Nome da tabela para o From</param>
        /// <param name="Join"> Criteriode junção para o From</param>
        /// <param name="Campos">Campo para o Select</param>        
        /// <param name="Filtro">Filtro para o Where</param>  
        /// <param name="GroupBy">Campos para o Group By</param>        
        /// <param name="Ordem">Filtro para o OrderBy</param>        
        /// <param name="baixarNivelIsolamento"></param>
        /// <returns>DataSet com os registros selecionados</returns>
        System.Data.DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento) { return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento); }
        /// <summary>
        /// Retorna o resultado da consulta de acordo com a paginação)
        /// </summary>
        /// <param name="Tabela">Nome da tabela para o From</param>
        /// <param name="Campos">Campo para o Select</param>
        /// <param name="Filtro">Filtro para o Where</param>
        /// <param name="Ordem">Filtro para o OrderBy OBRIGATORIO ao utilizar paginação</param>
        /// <param name="IndiceInicial"></param>
        /// <param name="IndiceFinal"></param>
        /// <param name="baixarNivelIsolamento"></param>
        /// <returns>DataSet com os registros selecionados</returns>
        System.Data.DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento) { return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento); }
        /// <summary>
        /// Retorna a conexão atual dessa instância
        /// </summary>
        /// <returns>string com a conexão atual utilizada</returns>
        string IAcessoBanco.RetornaStringConexaoAtual() { return base.RetornaStringConexaoAtual(); }
        #endregion
    }
}

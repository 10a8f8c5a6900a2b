using System;
using System.Collections;
using System.Data.SqlClient;

namespace Alnolor.Componentes.Controls.Exceptions
{
    public class AlnolorTrataExecoes
    {
        public enum ErrosEnum
        {
            DBTimeOut = -2,
            DBFalhaLoginA = 18456,
            DBFalhaLoginB = 1326,
            DBBancoDadosNaoExiste = 4060,
            BDLoginCredentialsCheck = 229,
            DBChavePrimariaA = 2601,
            DBChavePrimariaB = 2627,
            DBChaveEstrangeira = 547,
            DBErroChavePrimariaDuplicada = 162,
            DBErroSalvarRegistro = -1,
            DBErroExcluirRegistro = 10054,
        }

        private static int _tagErro;
        private static string _excecaoNaoTratada;
        private static string _erroTimeOutConexao;
        private static string _erroFalhaLoginA;
        private static string _erroFalhaLoginB;
        private static string _erroBancoDadosNaoExiste;
        private static string _erroLoginCredentialsCheck;
        private static string _erroChavePrimariaA;
        private static string _erroChavePrimariaB;
        private static string _erroChaveEstrangeira;
        private static string _erroChavePrimariaDuplicada;
        private static string _erroSalvarRegistro;
        private static string _erroExcluirRegistro;
        private static Hashtable _hshTable;

        public static int TagErro
        {
            get { return AlnolorTrataExecoes._tagErro; }
            set { AlnolorTrataExecoes._tagErro = value; }
        }
        public static string ExcecaoNaoTratada
        {
            get { return AlnolorTrataExecoes._excecaoNaoTratada; }
            set { AlnolorTrataExecoes._excecaoNaoTratada = value; }
        }
        public static string ErroTimeOutConexao
        {
            get { return AlnolorTrataExecoes._erroTimeOutConexao; }
            set { AlnolorTrataExecoes._erroTimeOutConexao = value; }
        }
        public static string ErroFalhaLoginA
        {
            get { return AlnolorTrataExecoes._erroFalhaLoginA; }
            set { AlnolorTrataExecoes._erroFalhaLoginA = value; }
        }
        public static string ErroFalhaLoginB
        {
            get { return AlnolorTrataExecoes._erroFalhaLoginB; }
            set { AlnolorTrataExecoes._erroFalhaLoginB = value; }
        }
        public static string ErroBancoDadosNaoExiste
        {
            get { return AlnolorTrataExecoes._erroBancoDadosNaoExiste; }
            set { AlnolorTrataExecoes._erroBancoDadosNaoExiste = value; }
        }
        public static string ErroLoginCredentialsCheck
        {
            get { return AlnolorTrataExecoes._erroLoginCredentialsCheck; }
            set { AlnolorTrataExecoes._erroLoginCredentialsCheck = value; }
        }
        public static string ErroChavePrimariaA
        {
            get { return AlnolorTrataExecoes._erroChavePrimariaA; }
            set { AlnolorTrataExecoes._erroChavePrimariaA = value; }
        }
        public static string ErroChavePrimariaB
        {
            get { return AlnolorTrataExecoes._erroChavePrimariaB; }
            set { AlnolorTrataExecoes._erroChavePrimariaB = value; }
        }
        public static string ErroChaveEstrangeira
        {
            get { return AlnolorTrataExecoes._erroChaveEstrangeira; }
            set { AlnolorTrataExecoes._erroChaveEstrangeira = value; }
        }
        public static string ErroChavePrimariaDuplicada
        {
            get { return AlnolorTrataExecoes._erroChavePrimariaDuplicada; }
            set { AlnolorTrataExecoes._erroChavePrimariaDuplicada = value; }
        }
        public static string ErroSalvarRegistro
        {
            get { return AlnolorTrataExecoes._erroSalvarRegistro; }
            set { AlnolorTrataExecoes._erroSalvarRegistro = value; }
        }
        public static string ErroExcluirRegistro
        {
            get { return AlnolorTrataExecoes._erroExcluirRegistro; }
            set { AlnolorTrataExecoes._erroExcluirRegistro = value; }
        }
        public static Hashtable HshTable
        {
            get { return AlnolorTrataExecoes._hshTable; }
            set { AlnolorTrataExecoes._hshTable = value; }
        }

        static void MontaHashTable()
        {
            HshTable.Add(ErrosEnum.DBTimeOut, AlnolorTrataExecoes.ErroTimeOutConexao);
            HshTable.Add(ErrosEnum.DBFalhaLoginA, AlnolorTrataExecoes.ErroFalhaLoginA);
            HshTable.Add(ErrosEnum.DBFalhaLoginB, AlnolorTrataExecoes.ErroFalhaLoginB);
            HshTable.Add(ErrosEnum.DBBancoDadosNaoExiste, AlnolorTrataExecoes.ErroBancoDadosNaoExiste);
            HshTable.Add(ErrosEnum.BDLoginCredentialsCheck, AlnolorTrataExecoes.ErroLoginCredentialsCheck);
            HshTable.Add(ErrosEnum.DBChavePrimariaA, AlnolorTrataExecoes.ErroChavePrimariaA);
            HshTable.Add(ErrosEnum.DBChavePrimariaB, AlnolorTrataExecoes.ErroChavePrimariaB);
            HshTable.Add(ErrosEnum.DBChaveEstrangeira, AlnolorTrataExecoes.ErroChaveEstrangeira);
            HshTable.Add(ErrosEnum.DBErroChavePrimariaDuplicada, AlnolorTrataExecoes.ErroChavePrimariaDuplicada);
            HshTable.Add(ErrosEnum.DBErroSalvarRegistro, AlnolorTrataExecoes.ErroSalvarRegistro);
            HshTable.Add(ErrosEnum.DBErroExcluirRegistro, AlnolorTrataExecoes.ErroExcluirRegistro);
        }
        public static int TrataExcecoes(Exception ex)
        {
            int ret = 0;

            if(ex is SqlException)
            {
                ret = TrataExcecoes(ex as SqlException);
            }
            
            return ret;
        }

        static int TrataExcecoes(SqlException sqle)
        {
            AlnolorTrataExecoes.TagErro = 0;
            if (HshTable == null)
            {
                HshTable = new Hashtable();
                MontaHashTable();
            }
            
            switch(sqle.Number)
            {
                case (int)ErrosEnum.DBTimeOut:
                    AlnolorTrataExecoes.TagErro = Convert.ToInt32(HshTable[ErrosEnum.DBTimeOut]);
                    AlnolorTrataExecoes.ExcecaoNaoTratada = sqle.Message.ToString();
                break;
                case (int)ErrosEnum.DBFalhaLoginA:
                    AlnolorTrataExecoes.TagErro = Convert.ToInt32(HshTable[ErrosEnum.DBFalhaLoginA]);
                    AlnolorTrataExecoes.ExcecaoNaoTratada = sqle.Message.ToString();
                break;
                case (int)ErrosEnum.DBFalhaLoginB:
                    AlnolorTrataExecoes.TagErro = Convert.ToInt32(HshTable[ErrosEnum.DBFalhaLoginB]);
                    AlnolorTrataExecoes.ExcecaoNaoTratada = sqle.Message.ToString();
                break;
                case (int)ErrosEnum.DBBancoDadosNaoExiste:
                    AlnolorTrataExecoes.TagErro = Convert.ToInt32(HshTable[ErrosEnum.DBBancoDadosNaoExiste]);
                    AlnolorTrataExecoes.ExcecaoNaoTratada = sqle.Message.ToString();
                break;
                case (int)ErrosEnum.BDLoginCredentialsCheck:
                    AlnolorTrataExecoes.TagErro = Convert.ToInt32(HshTable[ErrosEnum.BDLoginCredentialsCheck]);
                    AlnolorTrataExecoes.ExcecaoNaoTratada = sqle.Message.ToString();
                break;
                case (int)ErrosEnum.DBChavePrimariaA:
                    AlnolorTrataExecoes.TagErro = Convert.ToInt32(HshTable[ErrosEnum.DBChavePrimariaA]);
                    AlnolorTrataExecoes.ExcecaoNaoTratada = sqle.Message.ToString();
                break;
                case (int)ErrosEnum.DBChavePrimariaB:
                    AlnolorTrataExecoes.TagErro = Convert.ToInt32(HshTable[ErrosEnum.DBChavePrimariaB]);
                    AlnolorTrataExecoes.ExcecaoNaoTratada = sqle.Message.ToString();
                break;
                case (int)ErrosEnum.DBChaveEstrangeira:
                    AlnolorTrataExecoes.TagErro = Convert.ToInt32(HshTable[ErrosEnum.DBChaveEstrangeira]);
                    AlnolorTrataExecoes.ExcecaoNaoTratada = sqle.Message.ToString();
                break;
                case (int)ErrosEnum.DBErroChavePrimariaDuplicada:
                    AlnolorTrataExecoes.TagErro = Convert.ToInt32(HshTable[ErrosEnum.DBErroChavePrimariaDuplicada]);
                    AlnolorTrataExecoes.ExcecaoNaoTratada = sqle.Message.ToString();
                break;
                case (int)ErrosEnum.DBErroSalvarRegistro:
                    AlnolorTrataExecoes.TagErro = Convert.ToInt32(HshTable[ErrosEnum.DBErroSalvarRegistro]);
                    AlnolorTrataExecoes.ExcecaoNaoTratada = sqle.Message.ToString();
                break;
                case (int)ErrosEnum.DBErroExcluirRegistro:
                    AlnolorTrataExecoes.TagErro = Convert.ToInt32(HshTable[ErrosEnum.DBErroExcluirRegistro]);
                    AlnolorTrataExecoes.ExcecaoNaoTratada = sqle.Message.ToString();
                break;

                default:
                    AlnolorTrataExecoes.TagErro = 0;
                    AlnolorTrataExecoes.ExcecaoNaoTratada = sqle.Message.ToString();
                break;

            }

            return AlnolorTrataExecoes.TagErro;
        }

    }
}

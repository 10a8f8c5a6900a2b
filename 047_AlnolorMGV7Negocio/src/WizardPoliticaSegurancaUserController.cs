/*
 * Imports security policies, user profiles and users, in that order, because each step rewrites
 * codes that the next step reads. After each record is imported, its new code goes into an added
 * col_novo_codigo column. When that code differs from the old one, the referring rows are updated:
 * policy codes in tbUsuario, then profile codes and user codes in tbPerfisDoUsuario. Profiles
 * carry access lists built from rows matched by the old profile code. Users carry profile lists
 * read from the already rewritten profile codes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio
{
    public class WizardPoliticaSegurancaUserController : ImportacaoWizardController
    {
        public override void Importa(DataSet dados, TransactionFacade transactionFacade)
        {
            // When this table exists, tbUsuario, tbPerfilUsuario, tbAcessosPerfil and
            // tbPerfisDoUsuario must exist too, because they are used without null checks.
            if (dados.Tables["tbPoliticaSegurancaUser"] != null)
            {
                DataColumn dataColunaNovoCodigo;

                PoliticaSegurancaUserNegocio politicaSegurancaUserNegocio = transactionFacade.Fabrica<PoliticaSegurancaUserNegocio>(InformacoesMGV.CodigoLojaOuMatriz());
                DataTable tabelaPolitica = dados.Tables["tbPoliticaSegurancaUser"];

                dataColunaNovoCodigo = new DataColumn("col_novo_codigo", typeof(string));
                tabelaPolitica.Columns.Add(dataColunaNovoCodigo);
                DataTable tabelaUsuario = dados.Tables["tbUsuario"];
                // Records rewritten rows so that each row is rewritten at most once. For example,
                // if policy 5 becomes 7, a user row moves from 5 to 7; a later policy whose old
                // code is 7 then leaves that row alone.
                HashSet<DataRow> remapeados = new HashSet<DataRow>();

                foreach (DataRow dr in tabelaPolitica.Rows)
                {
                    // Read before the import so that it can be compared with the code the import
                    // assigns.
                    int codigoAntigo = Convert.ToInt32(dr["PSU_CODIGO"]);
                    politicaSegurancaUserNegocio.ImportaDataRow(dr);
                    dr["col_novo_codigo"] = politicaSegurancaUserNegocio.Codigo;
                    if (codigoAntigo != Convert.ToInt32(dr["col_novo_codigo"]))
                    {
                        foreach (DataRow dr2 in tabelaUsuario.Rows)
                        {
                            if (Convert.ToInt32(dr2["PSU_CODIGO"]) == codigoAntigo && remapeados.Add(dr2))
                            {
                                dr2["PSU_CODIGO"] = Convert.ToInt32(dr["col_novo_codigo"]); ;
                            }
                        }
                    }
                }

                PerfilUsuarioNegocio perfilNegocio = transactionFacade.Fabrica<PerfilUsuarioNegocio>(InformacoesMGV.CodigoLojaOuMatriz());
                // A fresh DataColumn is needed for each table, because a column can belong to only
                // one table.
                dataColunaNovoCodigo = new DataColumn("col_novo_codigo", typeof(string));
                dados.Tables["tbPerfilUsuario"].Columns.Add(dataColunaNovoCodigo);
                DataTable tabelaAcessosPerfil = dados.Tables["tbAcessosPerfil"];
                DataTable tabelaPerfisUsuario = dados.Tables["tbPerfisDoUsuario"];
                DataTable tabelaPerfilLojaAcesso = dados.Tables["tbAcessosLojaPerfil"];

                foreach (DataRow dr in dados.Tables["tbPerfilUsuario"].Rows)
                {
                    int codigoAntigo = Convert.ToInt32(dr["PRF_SEQUENCIAL"]);
                    string sCodigoOriginalPerfil = dr["PRF_SEQUENCIAL"].ToString();

                    List<AcessosPerfilTO> listaAcessoPerfis = new List<AcessosPerfilTO>();
                    // Access rows are never rewritten, so they are matched by the profile code as
                    // it appears in the data set.
                    foreach (DataRow perfilAcesso in tabelaAcessosPerfil.Select("PRF_SEQUENCIAL = " + sCodigoOriginalPerfil))
                    {
                        AcessosPerfilTO acessosPerfilTO = new AcessosPerfilTO();
                        acessosPerfilTO.SequenciaTipoAcesso = Convert.ToInt32(perfilAcesso["TAC_SEQUENCIAL"].ToString());
                        listaAcessoPerfis.Add(acessosPerfilTO);
                    }

                    // Store access is optional; the list on perfilNegocio is set only when its
                    // table exists.
                    if (tabelaPerfilLojaAcesso != null)
                    {
                        List<AcessosPerfilLojaTO> lstAcessoPerfilLoja = new List<AcessosPerfilLojaTO>();
                        foreach (DataRow acessoPerfilLoja in tabelaPerfilLojaAcesso.Select("PRF_SEQUENCIAL = " + sCodigoOriginalPerfil))
                        {     
                            AcessosPerfilLojaTO acessosPerfilLojaTO = new AcessosPerfilLojaTO();
                            acessosPerfilLojaTO.Loja.Codigo = acessoPerfilLoja["LOJ_CODIGO"].ToString();
                            lstAcessoPerfilLoja.Add(acessosPerfilLojaTO);
                        }
                        perfilNegocio.FListaAcessosPerfilLojaTO = lstAcessoPerfilLoja;
                    }

                    // Both lists are set before ImportaDataRow so that the import has them for
                    // this profile.
                    perfilNegocio.FListaAcessosPerfilTO = listaAcessoPerfis;
                    perfilNegocio.ImportaDataRow(dr);
                    dr["col_novo_codigo"] = perfilNegocio.Codigo;

                    if (codigoAntigo != Convert.ToInt32(dr["col_novo_codigo"]))
                    {
                        foreach (DataRow dr2 in tabelaPerfisUsuario.Rows)
                        {
                            // Shares the set with the policy step; rows from different tables
                            // never clash in it.
                            if (Convert.ToInt32(dr2["PRF_SEQUENCIAL"]) == codigoAntigo && remapeados.Add(dr2))
                            {
                                dr2["PRF_SEQUENCIAL"] = Convert.ToInt32(dr["col_novo_codigo"]); ;
                            }
                        }
                    }
                }

                UsuarioNegocio usuarioNegocio = transactionFacade.Fabrica<UsuarioNegocio>(InformacoesMGV.CodigoLojaOuMatriz());
                dataColunaNovoCodigo = new DataColumn("col_novo_codigo", typeof(string));
                tabelaUsuario.Columns.Add(dataColunaNovoCodigo);
                HashSet<DataRow> usuariosRemapeados = new HashSet<DataRow>();
                foreach (DataRow dr in tabelaUsuario.Rows)
                {
                    int codigoAntigo = Convert.ToInt32(dr["USR_SEQUENCIAL"]);

                    List<PerfilUsuarioTO> listaPerfis = new List<PerfilUsuarioTO>();
                    foreach (DataRow perfilNegTO in tabelaPerfisUsuario.Select("USR_SEQUENCIAL = " + codigoAntigo.ToString()))
                    {
                        // A row already rewritten to an earlier user's new code would otherwise
                        // match a later user whose old code equals that new code.
                        if (usuariosRemapeados.Contains(perfilNegTO))
                            continue;

                        PerfilUsuarioTO perfilUsuarioTO = new PerfilUsuarioTO();
                        perfilUsuarioTO.Codigo = perfilNegTO["PRF_SEQUENCIAL"].ToString();
                        // By this point PRF_SEQUENCIAL holds the imported profile's code wherever
                        // the profile step changed it.
                        perfilUsuarioTO.CodigoPerfil = perfilNegocio.SelecionaPorCodigoPerfil(Convert.ToInt32(perfilUsuarioTO.Codigo)).CodigoPerfil;
                        listaPerfis.Add(perfilUsuarioTO);
                    }

                    usuarioNegocio.FListaPerfisUsuario = listaPerfis;
                    usuarioNegocio.ImportaDataRow(dr);
                    dr["col_novo_codigo"] = usuarioNegocio.Codigo;
                    if (codigoAntigo != Convert.ToInt32(dr["col_novo_codigo"]))
                    {
                        // This is the same table as tabelaPerfisUsuario; the set ensures each row
                        // moves at most once.
                        foreach (DataRow dr2 in dados.Tables["tbPerfisDoUsuario"].Rows)
                        {
                            if (Convert.ToInt32(dr2["USR_SEQUENCIAL"]) == codigoAntigo && usuariosRemapeados.Add(dr2))
                            {
                                dr2["USR_SEQUENCIAL"] = Convert.ToInt32(dr["col_novo_codigo"]); ;
                            }
                        }
                    }
                }
            }
        }
    }
}

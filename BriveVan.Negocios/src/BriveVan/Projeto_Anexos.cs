/*
 * Loads the attachments of a project and copies their files to a local folder. Carregar runs one
 * stored procedure for the project and loads each attachment record by ID over a connection of its
 * own, which is closed and detached straight after loading. Download_Anexos walks the list that
 * Carregar built, so Carregar must run first. For each attachment it gets a connection chosen from
 * the attachment's path and copies the file. It stops at the first failure and returns that
 * exception together with the local paths of the files already copied.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;

using CALTARIX.Std.Extensions;
using CALTARIX.IO;

using EVRANO;
using EVRANO.SQLEdit;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan
{
    namespace Negocios
    {
        namespace Projeto
        {
            public class Projeto_Anexos : ClasseBaseConexao, INotifyPropertyChanged
            {
                #region Eventos
                public event PropertyChangedEventHandler PropertyChanged;
                private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
                {
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
                }
                #endregion

                #region Propriedades Privadas
                /// <summary>
                /// Set only by Carregar, through the field, so loading raises no PropertyChanged
                /// for Anexos.
                /// </summary>
                List<clsProjeto_Anexo> myAnexos;
                #endregion

                #region Propriedades Públicas
                public List<clsProjeto_Anexo> Anexos { get => myAnexos; private set { myAnexos = value; NotifyPropertyChanged(); } }
                #endregion

                #region Construtores
                public Projeto_Anexos(clsSessao objSessao)
                    : base(objSessao)
                {

                }

                public Projeto_Anexos(clsSessao objSessao, string sString_Conexao)
                    : base(objSessao, sString_Conexao)
                {
                }

                public Projeto_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao)
                    : base(objSessao, objConexao)
                {

                }
                #endregion

                #region Métodos
                public Exception Carregar(clsProjeto objProjeto)
                {
                    try
                    {
                        Stored_Procedure myStored = new Stored_Procedure("sp_Negocios_Projeto_Anexos_Carregar");
                        // Returns null on success or the caught exception; objProjeto.ID selects
                        // the attachments.
                        myStored.Adicionar_Parametro("@prjan_proj_fkey", SqlDbType.Int, objProjeto.ID, false);

                        myConexao.Carregar_Stored_Procedure(myStored);

                        myAnexos = new List<clsProjeto_Anexo>();

                        foreach (DataRow dr in myStored.Retorno_DataSet.Tables[0].Rows)
                        {
                            // Each record gets its own connection from the logon connection string
                            // instead of the instance's connection.
                            clsProjeto_Anexo objItem = new clsProjeto_Anexo(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);

                            // The ID is assigned as text taken from the prjan_id column.
                            objItem.ID = dr["prjan_id"].ToString();
                            objItem.Carregar();

                            // Closed and detached after loading, so the listed records hold no
                            // open connection.
                            objItem.Conexao.Fechar();
                            objItem.Conexao = null;

                            myAnexos.Add(objItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        // On failure the field may already hold the attachments loaded before the
                        // failing row.
                        return ex;
                    }

                    return null;
                }

                /// <summary>
                /// listArquivos_Baixados is always a new list. The method returns null when every
                /// download succeeds, including when there are no attachments.
                /// </summary>
                public Exception Download_Anexos(string sCaminho_Local_Destino, out List<string> listArquivos_Baixados)
                {
                    listArquivos_Baixados = new List<string>();
                    Exception excErro = null;

                    // When CALTARIX_Pegar_Direita(1) does not return a backslash, one is appended,
                    // so file names can be concatenated directly onto the folder path.
                    if (sCaminho_Local_Destino.CALTARIX_Pegar_Direita(1) != "\\")
                        sCaminho_Local_Destino += "\\";

                    // myAnexos is set only by Carregar. Without it, this loop throws outside any
                    // try.
                    foreach (clsProjeto_Anexo objItem in myAnexos)
                    {
                        ConexaoSqlClient objConexao = null;

                        try
                        {
                            // Repositorio chooses the connection from the instance's connection
                            // and the attachment's full path.
                            objConexao = Repositorio.Pegar_Conexao_Por_Caminho_Completo(myConexao, objItem.Caminho);

                            excErro = Repositorio.Download_Arquivo(objConexao, objItem.Caminho, objItem.Arquivo + objItem.Extensao, sCaminho_Local_Destino);

                            // A local path is recorded only after a successful download. The first
                            // error ends the loop, so later attachments are not attempted.
                            if (excErro == null)
                                listArquivos_Baixados.Add(sCaminho_Local_Destino + objItem.Arquivo + objItem.Extensao);
                            else
                                break;
                        }
                        catch (Exception ex)
                        {
                            excErro = ex;
                            break;
                        }
                        finally
                        {
                            try
                            {
                                // Errors from closing are swallowed, including when objConexao is
                                // still null, so excErro keeps the result of the download.
                                objConexao.Fechar();
                            }
                            catch { }
                        }
                    }

                    return excErro;
                }
                #endregion
            }
        }
    }
}

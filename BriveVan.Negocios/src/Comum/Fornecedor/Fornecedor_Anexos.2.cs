/*
 * Loads the attachments linked to a supplier and copies their files into a local folder. Carregar
 * has to be called before Download_Anexos, because it builds the list that the download walks.
 * Every attachment is loaded on a separate connection, which is closed and detached once loading
 * ends. Each download uses a repository connection picked from that attachment's path. Both
 * methods report failures by returning an Exception, not by throwing.
 */
using CALTARIX;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using CALTARIX.Extensions;

namespace BriveVan.Negocios.Comum.Fornecedor
{
    public class Fornecedor_Anexos : ClasseBaseConexao, INotifyPropertyChanged
    {
        private List<clsFornecedor_Anexo> myAnexos;

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #region Propriedades públicas

        public List<clsFornecedor_Anexo> Anexos
        {
            get => myAnexos;
            private set
            {
                // CallerMemberName passes the name Anexos, so listeners see this property change.
                myAnexos = value; NotifyPropertyChanged();
            }
        }
        #endregion

        #region Construtores

        public Fornecedor_Anexos(clsSessao objSessao) : base(objSessao) { }
        public Fornecedor_Anexos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Fornecedor_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Métodos públicos

        public Exception Carregar(clsFornecedor objFornecedor)
        {
            try
            {
                Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Fornecedor_Anexos_Carregar");
                objStored.Adicionar_Parametro("@dist_pkey", System.Data.SqlDbType.Char, objFornecedor.ID);

                myConexao.Carregar_Stored_Procedure(objStored);

                // Carregar writes the field, not the Anexos property, so no PropertyChanged fires.
                // A failing row leaves the list holding the attachments loaded before it.
                myAnexos = new List<clsFornecedor_Anexo>();
                foreach (System.Data.DataRow r in objStored.Retorno_DataSet.Tables[0].Rows)
                {
                    // Every attachment is given a connection built from the global logon string
                    // instead of myConexao.
                    clsFornecedor_Anexo anexo = new clsFornecedor_Anexo(Global.GlobalUtil.Sessao.Sessao_Atual, Global.GlobalUtil.Logon.String_Conexao);
                    anexo.ID = r["foran_id"].ToString();
                    anexo.Carregar();
                    // After loading, the connection is closed and set to null, so no attachment in
                    // the list keeps an open connection.
                    anexo.Conexao.Fechar();
                    anexo.Conexao = null;

                    myAnexos.Add(anexo);
                }
                return null;
            }
            catch (Exception EX)
            {
                return EX;
            }

        }

        #endregion

        #region Download

        public Exception Download_Anexos(string sCaminho_Local_Destino, out List<string> listArquivos_Baixados)
        {
            listArquivos_Baixados = new List<string>();
            Exception retorno = null;

            // Ensures a trailing backslash, so D:\Anexos becomes D:\Anexos\ before file names are
            // appended.
            if (sCaminho_Local_Destino.CALTARIX_Pegar_Direita(1) != "\\")
                sCaminho_Local_Destino += "\\";

            foreach (clsFornecedor_Anexo anexo in myAnexos)
            {
                ConexaoSqlClient objConexao = null;
                try
                {
                    objConexao = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_Caminho_Completo(myConexao, anexo.Caminho);

                    retorno = CALTARIX.IO.Repositorio.Download_Arquivo(objConexao, anexo.Caminho, $"{anexo.Arquivo}{anexo.Extensao}", sCaminho_Local_Destino);

                    if (retorno == null)
                    {
                        listArquivos_Baixados.Add(sCaminho_Local_Destino + anexo.Arquivo + anexo.Extensao);
                    }
                    else
                    {
                        // A returned error stops the loop. Paths of files already downloaded
                        // remain in the output list.
                        break;
                    }

                }
                catch (Exception objEx)
                {
                    retorno = objEx;
                    // A thrown error is treated like a returned one: it becomes the result and the
                    // loop stops.
                    break;
                }
                finally
                {
                    // Errors while closing are swallowed, including when no connection was
                    // obtained, so the download result is kept.
                    try { objConexao.Fechar(); } catch { }
                }
            }
            // Null only when all files downloaded or there were no attachments.
            return retorno;
        }

        #endregion

    }
}

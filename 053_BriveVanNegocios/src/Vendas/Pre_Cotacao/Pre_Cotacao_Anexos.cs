/*
 * Loads the attachment records of a clsCRM_Pre_Cotacao and downloads their files to a local
 * folder. Carregar must run before Download_Anexos, which iterates the list that Carregar builds.
 * Each attachment is loaded on its own connection, which is closed afterwards. Downloads use a
 * connection per file obtained through Repositorio. Both methods report errors as a returned
 * Exception, with null meaning success.
 */
using EVRANO;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using CALTARIX.Std.Extensions;
using CALTARIX.IO;

namespace BriveVan.Negocios.Vendas.Pre_Cotacao
{
    public class Pre_Cotacao_Anexos : ClasseBaseConexao, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private List<clsCRM_Pre_Cotacao_Anexo> myAnexos;
        public List<clsCRM_Pre_Cotacao_Anexo> Anexos 
        { 
            get => myAnexos; 
            private set
            {
                myAnexos = value;
                NotifyPropertyChanged();
            }
        }

        #region [ Construtores ]

        public Pre_Cotacao_Anexos(clsSessao objSessao) : base(objSessao) { }

        public Pre_Cotacao_Anexos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public Pre_Cotacao_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion ______________________________________________________
        /// <summary>
        /// Carrega os anexos de uma pre cotação
        /// </summary>
        /// <param name="objPre_Cotacao"></param>
        /// <returns> Exception == NULL == Execução OK </returns>
        public Exception Carregar(clsCRM_Pre_Cotacao objPre_Cotacao)
        {
            try
            {
                var objStpd = new Stored_Procedure("sp_Pre_Cotacao_Anexos_Carregar");

                objStpd.Adicionar_Parametro("@crmpc_id", System.Data.SqlDbType.Int, objPre_Cotacao.ID);

                myConexao.Carregar_Stored_Procedure(objStpd);

                // The list is created only after the stored procedure returns, so a failed query
                // keeps the previous list.
                myAnexos = new List<clsCRM_Pre_Cotacao_Anexo>();

                foreach (DataRow drAnexo in objStpd.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each attachment opens its own connection from
                    // GlobalUtil.Logon.String_Conexao instead of using myConexao. That connection
                    // is closed and detached after loading, so the stored objects hold no open
                    // connection.
                    var objPreCotacaoAnexo = new clsCRM_Pre_Cotacao_Anexo(GlobalUtil.Sessao.Sessao_Atual,
                                                                          GlobalUtil.Logon.String_Conexao);
                    objPreCotacaoAnexo.ID = drAnexo["cpcan_id"].ToString();
                    objPreCotacaoAnexo.Carregar();
                    objPreCotacaoAnexo.Conexao.Fechar();
                    objPreCotacaoAnexo.Conexao = null;

                    myAnexos.Add(objPreCotacaoAnexo);
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Baixa os anexos de uma pre-cotacao
        /// </summary>
        /// <param name="sCaminho_Local_Destino"> Onde os anexos serão salvos </param>
        /// <param name="listArquivos_Baixados"></param>
        /// <returns> Exception == NULL == Execução OK </returns>
        public Exception Download_Anexos(string sCaminho_Local_Destino, out List<string> listArquivos_Baixados)
        {
            listArquivos_Baixados = new List<string>();

            Exception Ex = null;

            // Appends a backslash when the call does not return one, so file paths can be built by
            // plain concatenation; C:\Temp becomes C:\Temp\.
            if (sCaminho_Local_Destino.CALTARIX_Pegar_Direita(1) != "\\")
                sCaminho_Local_Destino += "\\";

            foreach (clsCRM_Pre_Cotacao_Anexo objAnexo in myAnexos)
            {
                ConexaoSqlClient objConexao = null;
                try
                {
                    // The connection is looked up separately for each attachment from its Caminho.
                    objConexao = Repositorio.Pegar_Conexao_Por_Caminho_Completo(myConexao, objAnexo.Caminho);
                    Ex = Repositorio.Download_Arquivo(objConexao, 
                                                      objAnexo.Caminho, 
                                                      objAnexo.Arquivo + objAnexo.Extensao, 
                                                      sCaminho_Local_Destino);

                    // The recorded path is the destination plus Arquivo plus Extensao, the same
                    // name passed to Download_Arquivo.
                    if (Ex == null)
                        listArquivos_Baixados.Add(sCaminho_Local_Destino + objAnexo.Arquivo + objAnexo.Extensao);
                    else 
                        break;

                }
                catch (Exception ex)
                {
                    Ex = ex;
                    break;
                }
                finally
                {
                    // Closing is attempted for every attachment. If Pegar_Conexao failed,
                    // objConexao is still null; that error and any other close error are
                    // discarded, so Ex keeps the download result.
                    try
                    {
                        objConexao.Fechar();
                    }
                    catch
                    {
                    }
                }
            }

            return Ex;
        }
    }
}

/*
 * Loads the attachment records of a production order and downloads their files to a local folder.
 * Carregar runs a stored procedure for the order's ID, builds one fully loaded attachment object
 * per returned row and keeps them in Anexos. Download_Anexos walks that list, so a successful
 * Carregar must come first. Both methods report failure by returning the exception instead of
 * throwing it, and return null on success.
 */
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.IO;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace BriveVan.Negocios.Producao.OP
{
    public class Ordem_Producao_Anexos : ClasseBaseConexao, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public Ordem_Producao_Anexos(clsSessao objSessao) : base(objSessao)
        {
        }
        public Ordem_Producao_Anexos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public Ordem_Producao_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public List<clsOrdem_Producao_Anexo> Anexos
        {
            get => myAnexos;
            private set { myAnexos = value; NotifyPropertyChanged(); }
        }
        /// <summary>
        /// Stays null until Carregar succeeds; Download_Anexos iterates it directly.
        /// </summary>
        List<clsOrdem_Producao_Anexo> myAnexos = null;

        public Exception Carregar(clsOrdem_Producao objOrdem_Producao)
        {
            try
            {
                Stored_Procedure sp = new Stored_Procedure("sp_Ordem_Producao_Anexos_Carregar");
                sp.Adicionar_Parametro("@pror_id", SqlDbType.Int, objOrdem_Producao.ID);
                myConexao.Carregar_Stored_Procedure(sp);
                myAnexos = new List<clsOrdem_Producao_Anexo>();
                foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each attachment opens its own connection from the global logon and loads its
                    // fields; that connection is then closed and detached, so the kept objects
                    // hold no open connection.
                    var anexo = new clsOrdem_Producao_Anexo(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                    anexo.ID = dr["opanx_id"].ToString();
                    anexo.Carregar();
                    anexo.Conexao.Fechar();
                    anexo.Conexao = null;
                    myAnexos.Add(anexo);
                }
                // The field was assigned directly, so listeners are told once here, after the
                // whole list is built.
                NotifyPropertyChanged(nameof(Anexos));

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
        public Exception Download_Anexos(string sCaminho_Local_Destino, out List<string> listArquivos_Baixados)
        {
            listArquivos_Baixados = new List<string>();
            Exception retorno = null;

            // Ensures a trailing backslash so file names can be joined by plain concatenation,
            // e.g. C:\tmp becomes C:\tmp\.
            if (sCaminho_Local_Destino.CALTARIX_Pegar_Direita(1) != "\\")
                sCaminho_Local_Destino += "\\";

            foreach (clsOrdem_Producao_Anexo anexo in myAnexos)
            {
                ConexaoSqlClient objConexao = null;
                try
                {
                    // Each file may sit in a different repository, so a connection is chosen from
                    // the attachment's own path and closed in finally after that one download.
                    objConexao = Repositorio.Pegar_Conexao_Por_Caminho_Completo(myConexao, anexo.Caminho);
                    retorno = Repositorio.Download_Arquivo(objConexao, anexo.Caminho, anexo.Arquivo + anexo.Extensao, sCaminho_Local_Destino);
                    // The first failed download, whether returned or thrown, stops the loop; files
                    // already saved stay in listArquivos_Baixados and that error is returned. An
                    // empty attachment list returns null.
                    if (retorno == null)
                    {
                        listArquivos_Baixados.Add(sCaminho_Local_Destino + anexo.Arquivo + anexo.Extensao);
                    }
                    else { break; }
                }
                catch (Exception ex)
                {
                    retorno = ex;
                    break;
                }
                finally
                {
                    // The empty catch also absorbs the case where getting the connection failed
                    // and objConexao is still null.
                    try { objConexao.Fechar(); }
                    catch { }
                }
            }

            return retorno;
        }
    }
}

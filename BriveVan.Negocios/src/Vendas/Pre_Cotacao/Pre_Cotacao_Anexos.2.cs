/*
 * Loads the attachment records of one Pre_Cotacao and downloads their files to a local folder.
 * Carregar must succeed before Download_Anexos, because the download walks the myAnexos list that
 * Carregar builds. The listing uses the inherited myConexao. Each attachment then loads its own
 * details through the global session, and each download opens a repository connection chosen by
 * the attachment's stored path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Vendas.Pre_Cotacao
{
    public class Pre_Cotacao_Anexos : ClasseBaseConexao, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private List<BriveVan.Objetos.clsCRM_Pre_Cotacao_Anexo> myAnexos;

        public List<BriveVan.Objetos.clsCRM_Pre_Cotacao_Anexo> Anexos
        {
            get => myAnexos;
            private set
            {
                myAnexos = value;
                NotifyPropertyChanged();
            }
        }

        public Pre_Cotacao_Anexos(clsSessao objSessao) : base(objSessao)
        {

        }
        public Pre_Cotacao_Anexos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        public Pre_Cotacao_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Runs sp_Pre_Cotacao_Anexos_Carregar with the Pre_Cotacao ID and builds a new list from
        /// the first result table, one attachment per cpcan_id. If a later row fails, myAnexos
        /// keeps the attachments added so far and the exception is returned.
        /// </summary>
        public Exception Carregar(BriveVan.Objetos.clsCRM_Pre_Cotacao objPre_Cotacao)
        {
            try
            {
                Stored_Procedure sp = new Stored_Procedure("sp_Pre_Cotacao_Anexos_Carregar");
                sp.Adicionar_Parametro("@crmpc_id", SqlDbType.Int, objPre_Cotacao.ID);

                myConexao.Carregar_Stored_Procedure(sp);

                myAnexos = new List<clsCRM_Pre_Cotacao_Anexo>();
                foreach (DataRow drAnexo in sp.Retorno_DataSet.Tables[0].Rows)
                {
                    var anxo = new BriveVan.Objetos.clsCRM_Pre_Cotacao_Anexo(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                    anxo.ID = drAnexo["cpcan_id"].ToString();
                    // Each attachment loads on its own connection built from GlobalUtil, which is
                    // closed and cleared right after, so loaded items hold no open connection.
                    anxo.Carregar();
                    ((ClasseBase)anxo).Conexao.Fechar();
                    ((ClasseBase)anxo).Conexao = null;
                    myAnexos.Add(anxo);
                }

                return null;
            }
            catch (Exception e)
            {
                return e;
            }
        }

        /// <summary>
        /// Downloads attachments in list order and stops at the first failure, returning that
        /// error. listArquivos_Baixados then holds only the full local paths of files saved before
        /// it. Returns null when every file is saved or the list is empty.
        /// </summary>
        public Exception Download_Anexos(string sCaminho_Local_Destino, out List<string> listArquivos_Baixados)
        {
            listArquivos_Baixados = new List<string>();
            Exception ret = null;

            // A folder path without a trailing backslash gains one, so the file name can be
            // appended directly.
            if (sCaminho_Local_Destino.CALTARIX_Pegar_Direita(1) != @"\")
                sCaminho_Local_Destino += @"\";

            foreach (BriveVan.Objetos.clsCRM_Pre_Cotacao_Anexo anxo in myAnexos)
            {
                ConexaoSqlClient objConexao = null;
                try
                {
                    // The repository connection depends on each attachment's stored path, so it is
                    // opened per attachment and closed in finally.
                    objConexao = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_Caminho_Completo(myConexao, anxo.Caminho);
                    ret = CALTARIX.IO.Repositorio.Download_Arquivo(objConexao, anxo.Caminho, anxo.Arquivo + anxo.Extensao, sCaminho_Local_Destino);

                    if (ret == null)
                    {
                        listArquivos_Baixados.Add(sCaminho_Local_Destino + anxo.Arquivo + anxo.Extensao);
                    }
                    else
                    {
                        break;
                    }
                }
                catch (Exception e)
                {
                    ret = e;
                    break;
                }
                finally
                {
                    // Errors while closing are swallowed so they cannot replace the download
                    // result held in ret.
                    try
                    {
                        objConexao.Fechar();
                    }
                    catch (Exception)
                    {

                    }
                }
            }

            return ret;
        }
    }
}

/*
 * Holds the attachments of one pre-quote and can copy their files to a local folder. Carregar must
 * run first: it reads the attachment keys through a stored procedure on the shared connection,
 * then loads each attachment with its own connection and closes that connection at once.
 * Download_Anexos walks the resulting list, opening a repository connection for each file and
 * stopping at the first failure. Both methods hand errors back as the return value.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;

namespace BriveVan.Negocios.Vendas.Pre_Cotacao
{
    public class Pre_Cotacao_Anexos : ClasseBaseConexao, INotifyPropertyChanged
    {
        #region Eventos

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Construtores

        public Pre_Cotacao_Anexos(clsSessao objSessao) : base(objSessao)
        {
        }

        public Pre_Cotacao_Anexos(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Pre_Cotacao_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// Stays null until Carregar runs, and Download_Anexos enumerates it without a check, so
        /// Carregar has to be called first.
        /// </summary>
        private List<clsCRM_Pre_Cotacao_Anexo> myAnexos;
        public List<clsCRM_Pre_Cotacao_Anexo> Anexos
        {
            get
            {
                return myAnexos;
            }
            private set
            {
                // Only this setter raises PropertyChanged. Carregar fills the field directly and
                // raises no event.
                myAnexos = value;
                NotifyPropertyChanged("Anexos");
            }
        }

        #endregion

        #region Métodos

        public Exception Carregar(clsCRM_Pre_Cotacao objPre_Cotacao)
        {
            try
            {
                #region Carrega os anexos

                //Carrega os Dados
                Stored_Procedure objStored_Procedure_Load = new Stored_Procedure("sp_Pre_Cotacao_Anexos_Carregar");
                objStored_Procedure_Load.Adicionar_Parametro("@crmpc_id", SqlDbType.Int, objPre_Cotacao.ID, false);
                myConexao.Carregar_Stored_Procedure(objStored_Procedure_Load);

                // A new list replaces any earlier one, so calling Carregar again does not
                // duplicate entries.
                myAnexos = new List<clsCRM_Pre_Cotacao_Anexo>();
                foreach (DataRow objRow in objStored_Procedure_Load.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each attachment gets its own connection from the global session and logon
                    // string, not the shared one.
                    clsCRM_Pre_Cotacao_Anexo pPre_Cotacao_Anexo = new clsCRM_Pre_Cotacao_Anexo(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);

                    pPre_Cotacao_Anexo.ID = objRow["cpcan_id"].ToString();
                    pPre_Cotacao_Anexo.Carregar();

                    //Fecha a Conexão de cada Anexo.
                    pPre_Cotacao_Anexo.Conexao.Fechar();
                    // Nulling the connection after closing it leaves every stored attachment
                    // without a connection.
                    pPre_Cotacao_Anexo.Conexao = null;

                    myAnexos.Add(pPre_Cotacao_Anexo);
                }

                #endregion

                return null;
            }
            catch (Exception xError)
            {
                // Any error, including one on a single attachment, ends the load, and the list
                // then holds only the entries added before it.
                return xError;
            }
        }

        /// <summary>
        /// Download dos aquivos para o caminho informado.
        /// </summary>
        /// <param name="sCaminho_Local_Destino">Caminho local para onde os arquivos serão baixados.</param>
        public Exception Download_Anexos(String sCaminho_Local_Destino, out List<string> listArquivos_Baixados)
        {
            listArquivos_Baixados = new List<string>();
            Exception xException = null;
            // Adds a trailing backslash so file names can be appended directly; for example,
            // C:\Temp becomes C:\Temp\.
            if (sCaminho_Local_Destino.CALTARIX_Pegar_Direita(1) != "\\")
            {
                sCaminho_Local_Destino += "\\";
            }

            foreach (clsCRM_Pre_Cotacao_Anexo pAnexo in myAnexos)
            {
                ConexaoSqlClient pConexao = null;
                try
                {
                    pConexao = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_Caminho_Completo(myConexao, pAnexo.Caminho);
                    // Each file is saved in the destination folder as Arquivo plus Extensao.
                    xException = CALTARIX.IO.Repositorio.Download_Arquivo(pConexao, pAnexo.Caminho, pAnexo.Arquivo + pAnexo.Extensao, sCaminho_Local_Destino);
                    if (xException == null)
                    {
                        listArquivos_Baixados.Add(sCaminho_Local_Destino + pAnexo.Arquivo + pAnexo.Extensao);
                    }
                    else
                    {
                        // The first failure stops the loop, and that exception is returned. Files
                        // already downloaded stay in the list.
                        break;
                    }
                }
                catch (Exception pExcecao)
                {
                    xException = pExcecao;
                    break;
                }
                finally
                {
                    try
                    {
                        // Errors from closing are swallowed, which also covers the case where no
                        // connection was obtained and pConexao is still null.
                        pConexao.Fechar();
                    }
                    catch { }
                }

            }

            // Null when every file was downloaded, or when the list is empty.
            return xException;
        }

        #endregion
    }
}

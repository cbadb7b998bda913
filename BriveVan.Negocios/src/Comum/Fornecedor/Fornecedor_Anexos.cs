/*
 * Loads a supplier's attachment records through a stored procedure keyed by the supplier ID and
 * downloads their files to a local folder. Download_Anexos walks the list that Carregar fills, so
 * Carregar has to succeed first. Every attachment is loaded on a connection that is closed right
 * away. Every download uses a source connection resolved from the attachment's path. Errors are
 * returned, not thrown.
 */
using CALTARIX.IO;
using BriveVan.Objetos;
using System.Runtime.CompilerServices;
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;

namespace BriveVan.Negocios.Comum.Fornecedor
{
    public class Fornecedor_Anexos : ClasseBaseConexao, INotifyPropertyChanged
    {
        // Evento
        public event PropertyChangedEventHandler PropertyChanged;
        // Método para notificar alterações
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Stays null until Carregar runs; Carregar writes this field directly, so no
        /// PropertyChanged notification is raised for it.
        /// </summary>
        private List<clsFornecedor_Anexo> myAnexos = null;
        public List<clsFornecedor_Anexo> Anexos
        {
            get
            {
                return myAnexos;
            }
            private set
            {
                myAnexos = value;
                NotifyPropertyChanged();
            }
        }

        #region Construtores
        public Fornecedor_Anexos(clsSessao objSessao) : base(objSessao)
        {
            
        }

        public Fornecedor_Anexos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
            
        }

        public Fornecedor_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
            
        }
        #endregion

        public Exception Carregar(clsFornecedor objFornecedor)
        {
            try
            {
                Stored_Procedure objSp = new Stored_Procedure("sp_Negocios_Fornecedor_Anexos_Carregar");
                objSp.Adicionar_Parametro("@dist_pkey", System.Data.SqlDbType.Char, objFornecedor.ID, false);
                myConexao.Carregar_Stored_Procedure(objSp);

                // The list is created before rows are read, so a failure partway through leaves
                // only the attachments loaded so far.
                myAnexos = new List<clsFornecedor_Anexo>();
                foreach (DataRow objRow in objSp.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each attachment opens its own connection from the logon connection string;
                    // it is closed and cleared after loading so the stored items hold no open
                    // connection.
                    clsFornecedor_Anexo anexo = new clsFornecedor_Anexo(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                    anexo.ID = objRow["foran_id"].ToString();
                    anexo.Carregar();
                    anexo.Conexao.Fechar();
                    anexo.Conexao = null;
                    myAnexos.Add(anexo);
                }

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

            Exception objException = null;

            // Appends a backslash when missing, e.g. "D:\docs" becomes "D:\docs\", so file names
            // can be concatenated onto it.
            if (sCaminho_Local_Destino.CALTARIX_Pegar_Direita(1) != "\\")
            {
                sCaminho_Local_Destino += "\\";
            }

            // Without a prior Carregar the list is null and this loop throws outside the try
            // instead of returning an exception.
            foreach (clsFornecedor_Anexo fornecedor_Anexo in myAnexos)
            {
                ConexaoSqlClient objServidorOrigem = null;
                try
                {
                    // Each attachment gets a source connection chosen from its full stored path;
                    // finally closes it before the next attachment.
                    objServidorOrigem = Repositorio.Pegar_Conexao_Por_Caminho_Completo(myConexao, fornecedor_Anexo.Caminho);

                    objException = Repositorio.Download_Arquivo(objServidorOrigem, fornecedor_Anexo.Caminho, fornecedor_Anexo.Arquivo + fornecedor_Anexo.Extensao, sCaminho_Local_Destino);
                    if (objException == null)
                    {
                        // Adds the local path, e.g. "D:\docs\" with Arquivo "contrato" and
                        // Extensao ".pdf" gives "D:\docs\contrato.pdf".
                        listArquivos_Baixados.Add(sCaminho_Local_Destino + fornecedor_Anexo.Arquivo + fornecedor_Anexo.Extensao);
                    }
                    else
                    {
                        // The first failure ends the loop and is returned; files already
                        // downloaded stay in the out list.
                        break;
                    }
                }
                catch (Exception ex)
                {
                    objException = ex;
                    break;
                }
                finally
                {
                    try
                    {
                        // Any error while closing is ignored, including when the source connection
                        // was never assigned.
                        objServidorOrigem.Fechar();
                    }
                    catch { }
                }
            }

            return objException;
        }
    }
}

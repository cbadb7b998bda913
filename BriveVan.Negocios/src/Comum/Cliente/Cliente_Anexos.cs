/*
 * Loads a client's attachment records through a stored procedure and downloads their files to a
 * local folder. Carregar must run first, because it fills the list that Download_Anexos walks.
 * Each attachment is loaded on its own short-lived connection. Each download gets a source
 * connection resolved from the attachment's stored path. Both methods return the exception instead
 * of throwing it.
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

namespace BriveVan.Negocios.Comum.Cliente
{
    public class Cliente_Anexos : ClasseBaseConexao, INotifyPropertyChanged
    {
        // Evento
        public event PropertyChangedEventHandler PropertyChanged;
        // Método para notificar alterações
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Null until Carregar runs; Carregar assigns this field directly, so PropertyChanged is
        /// not raised when the list is filled.
        /// </summary>
        private List<clsCliente_Anexo> myAnexos = null;

        public List<clsCliente_Anexo> Anexos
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
        public Cliente_Anexos(clsSessao objSessao) : base(objSessao)
        {
            
        }

        public Cliente_Anexos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
            
        }

        public Cliente_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
            
        }
        #endregion

        public Exception Carregar(clsCliente objCliente)
        {
            try
            {
                Stored_Procedure objSp = new Stored_Procedure("sp_Negocios_Cliente_Anexos_Carregar");
                objSp.Adicionar_Parametro("@cust_pkey", System.Data.SqlDbType.Char, objCliente.ID, false);
                myConexao.Carregar_Stored_Procedure(objSp);

                // The list is replaced before the loop, so if one attachment fails to load, the
                // list keeps the attachments loaded before it.
                myAnexos = new List<clsCliente_Anexo>();
                foreach (DataRow objRow in objSp.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each attachment builds its own connection from the logon connection string.
                    // Closing it and setting it to null leaves no open connection in the stored
                    // items.
                    clsCliente_Anexo anexo = new clsCliente_Anexo(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                    anexo.ID = objRow["clian_id"].ToString();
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

            // Adds a trailing backslash so that file names can be appended, e.g. "C:\tmp" becomes
            // "C:\tmp\".
            if (sCaminho_Local_Destino.CALTARIX_Pegar_Direita(1) != "\\")
            {
                sCaminho_Local_Destino += "\\";
            }

            // If Carregar has not run, myAnexos is null and this loop throws instead of returning
            // an exception.
            foreach (clsCliente_Anexo cliente_Anexo in myAnexos)
            {
                ConexaoSqlClient objServidorOrigem = null;
                try
                {
                    // The source connection is resolved for each attachment from its full path and
                    // closed in finally after that attachment.
                    objServidorOrigem = Repositorio.Pegar_Conexao_Por_Caminho_Completo(myConexao, cliente_Anexo.Caminho);

                    objException = Repositorio.Download_Arquivo(objServidorOrigem, cliente_Anexo.Caminho, cliente_Anexo.Arquivo + cliente_Anexo.Extensao, sCaminho_Local_Destino);
                    if (objException == null)
                    {
                        // Records the full local path, e.g. destination "C:\tmp\", Arquivo "nota"
                        // and Extensao ".pdf" give "C:\tmp\nota.pdf".
                        listArquivos_Baixados.Add(sCaminho_Local_Destino + cliente_Anexo.Arquivo + cliente_Anexo.Extensao);
                    }
                    else
                    {
                        // Stops at the first failed download; the out list then holds only the
                        // files downloaded before it.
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
                        // The empty catch swallows any error raised while closing, including when
                        // no source connection was obtained.
                        objServidorOrigem.Fechar();
                    }
                    catch { }
                }
            }

            return objException;
        }
    }
}

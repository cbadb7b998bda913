/*
 * Loads a product's attachment records through a stored procedure keyed by the product's Pkey and
 * downloads their files to a local folder. Download_Anexos iterates over the list that Carregar
 * builds, so Carregar must succeed first. Each attachment is loaded on its own connection, which
 * is closed at once. Each file is fetched through a source connection resolved from its path.
 * Errors are returned, not thrown.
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

namespace BriveVan.Negocios.Comum.Produto
{
    public class Produto_Anexos : ClasseBaseConexao, INotifyPropertyChanged
    {
        // Evento
        public event PropertyChangedEventHandler PropertyChanged;
        // Método para notificar alterações
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Null until Carregar runs; Carregar sets this field rather than the property, so no
        /// PropertyChanged notification is raised.
        /// </summary>
        private List<clsProduto_Anexo> myAnexos = null;
        public List<clsProduto_Anexo> Anexos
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
        public Produto_Anexos(clsSessao objSessao) : base(objSessao)
        {
            
        }

        public Produto_Anexos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
            
        }

        public Produto_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
            
        }
        #endregion

        public Exception Carregar(clsProduto objProduto)
        {
            try
            {
                Stored_Procedure objSp = new Stored_Procedure("sp_Negocios_Produto_Anexos_Carregar");
                objSp.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, objProduto.Pkey, false);
                myConexao.Carregar_Stored_Procedure(objSp);

                // The new list is assigned before the rows are read, so a failure partway through
                // leaves the attachments loaded up to that point.
                myAnexos = new List<clsProduto_Anexo>();
                foreach (DataRow objRow in objSp.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each attachment loads on its own connection from the logon connection
                    // string; it is closed and cleared afterwards so the items kept in the list
                    // hold no open connection.
                    clsProduto_Anexo anexo = new clsProduto_Anexo(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                    anexo.ID = objRow["proan_id"].ToString();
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

            // Adds a missing trailing backslash, e.g. "C:\fotos" becomes "C:\fotos\", so file
            // names can be appended.
            if (sCaminho_Local_Destino.CALTARIX_Pegar_Direita(1) != "\\")
            {
                sCaminho_Local_Destino += "\\";
            }

            // Without a successful Carregar the list is null and this loop throws outside the try.
            foreach (clsProduto_Anexo produto_Anexo in myAnexos)
            {
                ConexaoSqlClient objServidorOrigem = null;
                try
                {
                    // The source connection is chosen from each attachment's full path and closed
                    // in finally before moving on.
                    objServidorOrigem = Repositorio.Pegar_Conexao_Por_Caminho_Completo(myConexao, produto_Anexo.Caminho);

                    objException = Repositorio.Download_Arquivo(objServidorOrigem, produto_Anexo.Caminho, produto_Anexo.Arquivo + produto_Anexo.Extensao, sCaminho_Local_Destino);
                    if (objException == null)
                    {
                        // Records the local file path, e.g. "C:\fotos\" with Arquivo "frente" and
                        // Extensao ".jpg" gives "C:\fotos\frente.jpg".
                        listArquivos_Baixados.Add(sCaminho_Local_Destino + produto_Anexo.Arquivo + produto_Anexo.Extensao);
                    }
                    else
                    {
                        // Ends at the first failed download; the out list keeps only the files
                        // saved before it.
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
                        // Errors from closing are ignored, including when no source connection was
                        // assigned.
                        objServidorOrigem.Fechar();
                    }
                    catch { }
                }
            }

            return objException;
        }
    }
}

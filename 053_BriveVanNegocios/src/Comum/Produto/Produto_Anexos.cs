/*
 * Loads the attachment records of one product and downloads their files into a local folder.
 * Carregar must run first, because Download_Anexos iterates the list it builds. Each attachment
 * loads itself over its own connection, which is then closed and detached. Downloads use one
 * repository connection per file, chosen from that file's stored path, and close it after that
 * file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;

using EVRANO;

using CALTARIX.IO;
using CALTARIX.Std.Extensions;

using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Comum.Produto
{
    public class Produto_Anexos : ClasseBaseConexao, System.ComponentModel.INotifyPropertyChanged
    {
        private System.Collections.Generic.List<clsProduto_Anexo> myAnexos;
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        public System.Collections.Generic.List<clsProduto_Anexo> Anexos
        {
            get { return myAnexos; }
            private set
            {
                myAnexos = value;
                NotifyPropertyChanged();
            }
        }

        #region Construtores
        public Produto_Anexos(clsSessao objSessao) : base(objSessao) { }
        public Produto_Anexos(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Produto_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion Construtores

        /// <summary>
        /// Pega da base de dados apenas os cadastros.
        /// </summary>
        public Exception Carregar(clsProduto objProduto)
        {
            try
            {
                Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Produto_Anexos_Carregar");
                objStored.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, objProduto.ID);
                this.myConexao.Carregar_Stored_Procedure(objStored);

                // Assigned through the field, so no PropertyChanged is raised for Anexos. An
                // exception partway through leaves the list with only the items loaded so far.
                this.myAnexos = new List<clsProduto_Anexo>();
                foreach (DataRow linha in objStored.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each attachment gets its own connection from the logon string. After
                    // Carregar, that connection is closed and set to null so the list keeps no
                    // open connections.
                    clsProduto_Anexo objProduto_Anexo = new clsProduto_Anexo(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                    objProduto_Anexo.ID = linha["proan_id"].ToString();
                    objProduto_Anexo.Carregar();
                    objProduto_Anexo.Conexao.Fechar();
                    objProduto_Anexo.Conexao = null;
                    this.myAnexos.Add(objProduto_Anexo);
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Downloads in list order and stops at the first failure, returning that failure. The out
        /// list then names only the files already saved. Returns null when every file downloads, or
        /// when the list is empty.
        /// </summary>
        public Exception Download_Anexos(String sCaminho_Local_Destino, out List<String> listArquivos_Baixados)
        {
            listArquivos_Baixados = new List<String>();
            Exception ret = null;
            // A backslash is appended unless CALTARIX_Pegar_Direita(1) already returns one, so
            // file paths can be built by concatenation.
            if (sCaminho_Local_Destino.CALTARIX_Pegar_Direita(1) != "\\") sCaminho_Local_Destino += @"\";
            foreach (clsProduto_Anexo item in this.myAnexos)
            {
                ConexaoSqlClient objConexao = null;
                try
                {
                    objConexao = Repositorio.Pegar_Conexao_Por_Caminho_Completo(this.myConexao, item.Caminho);
                    ret = Repositorio.Download_Arquivo(objConexao, item.Caminho, item.Arquivo + item.Extensao, sCaminho_Local_Destino);
                    if (ret == null)
                    {
                        // The recorded path is the folder followed directly by Arquivo and
                        // Extensao, with nothing inserted between them.
                        listArquivos_Baixados.Add(sCaminho_Local_Destino + item.Arquivo + item.Extensao);
                    }
                    else
                    {
                        break;
                    }
                }
                catch (Exception ex)
                {
                    ret = ex;
                    break;
                }
                finally
                {
                    // If getting the connection threw, objConexao is null and Fechar raises here.
                    // The empty catch swallows that, and ret keeps the first error.
                    try
                    {
                        objConexao.Fechar();
                    }
                    catch { }
                }
            }

            return ret;
        }
    }
}

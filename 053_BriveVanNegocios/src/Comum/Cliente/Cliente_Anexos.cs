/*
 * Loads the attachment records of one customer and downloads their files into a local folder.
 * Carregar must run first, because Download_Anexos iterates the list it builds. Each attachment
 * loads itself over its own connection, which is closed and detached afterwards. Downloads use one
 * repository connection per file, chosen from that file's stored path.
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

namespace BriveVan.Negocios.Comum.Cliente
{
    public class Cliente_Anexos : ClasseBaseConexao, System.ComponentModel.INotifyPropertyChanged
    {
        private System.Collections.Generic.List<clsCliente_Anexo> myAnexos;
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        public System.Collections.Generic.List<clsCliente_Anexo> Anexos
        {
            get { return myAnexos; }
            private set
            {
                myAnexos = value;
                NotifyPropertyChanged();
            }
        }
        #region Construtores
        public Cliente_Anexos(clsSessao objSessao) : base(objSessao) { }
        public Cliente_Anexos(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Cliente_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion Construtores

        /// <summary>
        /// Pega da base de dados apenas os cadastros.
        /// </summary>
        public Exception Carregar(clsCliente objCliente)
        {
            try
            {
                Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Cliente_Anexos_Carregar");
                objStored.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, objCliente.ID);
                this.myConexao.Carregar_Stored_Procedure(objStored);

                // Assigned through the field, so no PropertyChanged is raised for Anexos. If an
                // exception occurs partway through, the list keeps only the attachments loaded so
                // far, and the exception is returned.
                this.myAnexos = new List<clsCliente_Anexo>();
                foreach (DataRow linha in objStored.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each attachment gets its own connection from the logon string. After
                    // Carregar, that connection is closed and set to null so the list holds no
                    // connections.
                    clsCliente_Anexo objCliente_Anexo = new clsCliente_Anexo(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                    objCliente_Anexo.ID = linha["clian_id"].ToString();
                    objCliente_Anexo.Carregar();
                    objCliente_Anexo.Conexao.Fechar();
                    objCliente_Anexo.Conexao = null;
                    this.myAnexos.Add(objCliente_Anexo);
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Downloads in list order and stops at the first failure, which becomes the return value.
        /// The out list then names only the files saved before it. Returns null when all files
        /// download, or when the list is empty.
        /// </summary>
        public Exception Download_Anexos(String sCaminho_Local_Destino, out List<String> listArquivos_Baixados)
        {
            listArquivos_Baixados = new List<String>();
            Exception ret = null;
            // A backslash is appended unless CALTARIX_Pegar_Direita(1) already returns one, so the
            // destination folder and the file name can be concatenated directly.
            if (sCaminho_Local_Destino.CALTARIX_Pegar_Direita(1) != "\\") sCaminho_Local_Destino += @"\";
            foreach (clsCliente_Anexo item in this.myAnexos)
            {
                ConexaoSqlClient objConexao = null;
                try
                {
                    // The repository connection for each file is chosen from that attachment's
                    // stored path.
                    objConexao = Repositorio.Pegar_Conexao_Por_Caminho_Completo(this.myConexao, item.Caminho);
                    ret = Repositorio.Download_Arquivo(objConexao, item.Caminho, item.Arquivo + item.Extensao, sCaminho_Local_Destino);
                    if (ret == null)
                    {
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
                    // When Pegar_Conexao_Por_Caminho_Completo threw, objConexao is null and Fechar
                    // raises here. The empty catch absorbs that and keeps the first error in ret.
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

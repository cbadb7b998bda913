/*
 * Lists a product's attachments and downloads them to a local folder. Carregar fills the list
 * through a stored procedure, loads each attachment on a short-lived connection and raises
 * PropertyChanged once for Anexos. Download_Anexos must follow it, since the list starts null. It
 * fetches each file through the repository and stops at the first failure.
 */
using EVRANO;
using ConexaoSqlClient = CALTARIX.ConexaoSqlClient;
using Stored_Procedure = CALTARIX.Stored_Procedure;
using CALTARIX.Exceptions;
using CALTARIX.IO;
using CALTARIX.Std.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;

namespace BriveVan.Negocios._Especifico.PRISAVEL
{
    public class Produto_Woo_Anexos : ClasseBaseConexao, System.ComponentModel.INotifyPropertyChanged
    {
        private List<clsProduto_Woo_Anexo> myAnexos = null;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        public List<clsProduto_Woo_Anexo> Anexos
        {
            get => myAnexos;
            private set { myAnexos = value; NotifyPropertyChanged(); }
        }

        public Produto_Woo_Anexos(clsSessao objSessao) : base(objSessao)
        {
        }

        public Produto_Woo_Anexos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Produto_Woo_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public Exception Carregar(clsProduto objProduto)
        {
            try
            {
                Stored_Procedure SP = new Stored_Procedure("sp_Produto_Woo_Anexos_Carregar");
                SP.Adicionar_Parametro("@prod_pkey", SqlDbType.VarChar, objProduto.Pkey);

                myConexao.Carregar_Stored_Procedure(SP);

                // The backing field is set directly, so listeners are notified once after the loop
                // rather than with an empty list.
                myAnexos = new List<clsProduto_Woo_Anexo>();
                foreach (DataRow OrdemRow in SP.Retorno_DataSet.Tables[0].Rows)
                {
                    var ItemAnexo = new clsProduto_Woo_Anexo(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                    ItemAnexo.ID = OrdemRow["pwoan_id"].ToString();
                    ItemAnexo.Carregar();
                    // Each attachment loads on its own connection, which is closed and detached so
                    // the stored items hold no open connection.
                    ItemAnexo.Conexao.Fechar();
                    ItemAnexo.Conexao = null;

                    myAnexos.Add(ItemAnexo);
                }

                NotifyPropertyChanged(nameof(Anexos));

                return null;
            }
            catch (Exception Ex)
            {
                return Ex;
            }
        }

        public Exception Download_Anexos(string sCaminho_Local_Destino, out List<string> listArquivos_Baixados)
        {
            listArquivos_Baixados = new List<string>();
            Exception ex = null;

            // Appends a backslash so the file name can be joined directly onto the folder path.
            if (sCaminho_Local_Destino.CALTARIX_Pegar_Direita(1) != @"\")
                sCaminho_Local_Destino += @"\";

            foreach (var Item in myAnexos)
            {
                ConexaoSqlClient objConexao = null;
                try
                {
                    objConexao = Repositorio.Pegar_Conexao_Por_Caminho_Completo(myConexao, Item.Caminho);

                    ex = Repositorio.Download_Arquivo(objConexao, Item.Caminho, Item.Arquivo + Item.Extensao, sCaminho_Local_Destino);
                    // Download_Arquivo reports failure by returning an exception; the loop stops
                    // at the first one. The out list keeps only the files saved before it, and
                    // that exception is returned.
                    if (ex == null)
                    {
                        listArquivos_Baixados.Add(sCaminho_Local_Destino + Item.Arquivo + Item.Extensao);
                    }
                    else
                        break;
                }
                catch (Exception objEx)
                {
                    ex = objEx;
                    break;
                }
                finally
                {
                    // objConexao is still null when the connection lookup threw, and the resulting
                    // close failure is swallowed here.
                    try
                    {
                        objConexao.Fechar();
                    }
                    catch
                    {
                        // ignored
                    }
                }
            }

            return ex;
        }

    }
}

/*
 * Loads the attachment records tied to a quote and downloads their files to a local folder.
 * Carregar must succeed first, since Download_Anexos walks the list it builds, in order. Carregar
 * calls a stored procedure with the quote's ID and loads one attachment object per returned row.
 * Download_Anexos fetches each file over a repository connection chosen by the attachment's path.
 * Both methods return the caught exception instead of throwing, and return null on success.
 */
using EVRANO;
using ConexaoSqlClient = CALTARIX.ConexaoSqlClient;
using Stored_Procedure = CALTARIX.Stored_Procedure;
using CALTARIX.IO;
using CALTARIX.Std.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace BriveVan.Negocios.Vendas.Orcamento
{
    public class Orcamento_Anexos : ClasseBaseConexao, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        List<clsPedido_Compra_Anexo> myAnexos;
        public List<clsPedido_Compra_Anexo> Anexos
        {
            get { return myAnexos; }
            private set { myAnexos = value; NotifyPropertyChanged("Anexos"); }
        }

        public Orcamento_Anexos(clsSessao objSessao) : base(objSessao)
        {

        }

        public Orcamento_Anexos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public Orcamento_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        public Exception Carregar(clsOrcamento objOrcamento)
        {
            try
            {
                Stored_Procedure spCarregar = new Stored_Procedure("sp_Pedido_Compra_Anexos_Carregar");
                spCarregar.Adicionar_Parametro("@buyo_id", System.Data.SqlDbType.Int, objOrcamento.ID, false);

                myConexao.Carregar_Stored_Procedure(spCarregar);

                // The list is replaced before the loop, so if a row fails to load, the exception
                // is returned and the field keeps the attachments added up to that point.
                myAnexos = new List<clsPedido_Compra_Anexo>();

                foreach (DataRow drAnexos in spCarregar.Retorno_DataSet.Tables[0].Rows)
                {
                    clsPedido_Compra_Anexo objAnexo = new clsPedido_Compra_Anexo(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                    objAnexo.ID = drAnexos["pdcan_id"].ToString();

                    objAnexo.Carregar();

                    // Each attachment builds its own connection from the global connection string.
                    // Closing it and clearing the reference leaves no connection attached to the
                    // objects kept in the list.
                    objAnexo.Conexao.Fechar();
                    objAnexo.Conexao = null;

                    myAnexos.Add(objAnexo);
                }

                // The field is assigned directly above, bypassing the private setter, so the
                // notice is raised here once, after the whole list is built.
                NotifyPropertyChanged("Anexos");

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
            Exception exRetorno = null;

            // Ensures a trailing backslash so file names can be appended directly; for example,
            // C:\Temp becomes C:\Temp\.
            if (sCaminho_Local_Destino.CALTARIX_Pegar_Direita(1) != "\\")
                sCaminho_Local_Destino = sCaminho_Local_Destino + "\\";

            foreach (clsPedido_Compra_Anexo objAnexo in myAnexos)
            {
                ConexaoSqlClient objConx = null;
                try
                {
                    objConx = Repositorio.Pegar_Conexao_Por_Caminho_Completo(myConexao, objAnexo.Caminho);

                    // The first failed download ends the loop, so listArquivos_Baixados holds only
                    // the files fetched before it.
                    exRetorno = Repositorio.Download_Arquivo(objConx, objAnexo.Caminho, objAnexo.Arquivo + objAnexo.Extensao, sCaminho_Local_Destino);

                    if (exRetorno == null)
                        listArquivos_Baixados.Add(sCaminho_Local_Destino + objAnexo.Arquivo + objAnexo.Extensao);
                    else
                        break;
                }
                catch (Exception ex)
                {
                    exRetorno = ex;
                    break;
                }
                finally
                {
                    try
                    {
                        // Errors from closing are swallowed, including when no connection was
                        // obtained and objConx is still null. The exception from the try block is
                        // therefore the one returned.
                        objConx.Fechar();
                    }
                    catch
                    { }
                }
            }

            return exRetorno;
        }
    }
}

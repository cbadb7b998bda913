/*
 * Loads the attachments of one own-issued note and copies their files from the repository to a
 * local folder. Carregar must run first, because it fills myAnexos from the note's ID and
 * Download_Anexos walks that list with one repository connection per attachment. Both methods
 * return a failure as an Exception instead of throwing it, and null means success.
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

namespace BriveVan.Negocios.DFe.Nota_Fiscal_Propria
{
    /// <summary>
    /// Anexos de uma nota fiscal própria: carrega os documentos (clsNota_Fiscal_Propria_Anexo) e baixa os arquivos
    /// do repositório (CALTARIX.IO.Repositorio).
    /// </summary>
    public class Nota_Fiscal_Propria_Anexos : ClasseBaseConexao, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Carregar writes the field directly, so loading a list raises no PropertyChanged; only
        /// the private setter notifies.
        /// </summary>
        private List<clsNota_Fiscal_Propria_Anexo> myAnexos;
        public List<clsNota_Fiscal_Propria_Anexo> Anexos { get { return myAnexos; } private set { myAnexos = value; NotifyPropertyChanged("Anexos"); } }

        public Nota_Fiscal_Propria_Anexos(clsSessao objSessao) : base(objSessao) { }
        public Nota_Fiscal_Propria_Anexos(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Nota_Fiscal_Propria_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public Exception Carregar(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            try
            {
                Stored_Procedure cmdSP = new Stored_Procedure("sp_Nota_Fiscal_Propria_Anexos_Carregar");
                cmdSP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objNota_Fiscal.ID);
                this.myConexao.Carregar_Stored_Procedure(cmdSP);
                // Each call starts a fresh list and replaces any earlier one; if a row fails, the
                // list keeps the attachments added before it.
                this.myAnexos = new List<clsNota_Fiscal_Propria_Anexo>();
                foreach (DataRow dr in cmdSP.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each attachment is built with the global session and connection string and
                    // loaded by its fioux_id. Its own connection is then closed and cleared, so no
                    // per-row connection stays open.
                    clsNota_Fiscal_Propria_Anexo item = new clsNota_Fiscal_Propria_Anexo(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                    item.ID = dr["fioux_id"].ToString();
                    item.Carregar();
                    ((ClasseBase)item).Conexao.Fechar();
                    ((ClasseBase)item).Conexao = null;
                    myAnexos.Add(item);
                }
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        public Exception Download_Anexos(String sCaminho_Local_Destino, out List<String> listArquivos_Baixados)
        {
            listArquivos_Baixados = new List<string>();
            Exception exToReturn = null;
            // A trailing backslash lets paths be joined by plain concatenation: C:\temp becomes
            // C:\temp\, and an attachment nota with extension .pdf is listed as C:\temp\nota.pdf.
            if (sCaminho_Local_Destino.CALTARIX_Pegar_Direita(1) != "\\")
            {
                sCaminho_Local_Destino += @"\";
            }
            foreach (clsNota_Fiscal_Propria_Anexo objAnexo in this.myAnexos)
            {
                ConexaoSqlClient objConexao = null;
                try
                {
                    // The connection is picked from the attachment's full repository path, so each
                    // attachment gets a connection matched to where it is stored.
                    objConexao = Repositorio.Pegar_Conexao_Por_Caminho_Completo(this.myConexao, objAnexo.Caminho);
                    exToReturn = Repositorio.Download_Arquivo(objConexao, objAnexo.Caminho, objAnexo.Arquivo + objAnexo.Extensao, sCaminho_Local_Destino);
                    if (exToReturn == null)
                    {
                        listArquivos_Baixados.Add(sCaminho_Local_Destino + objAnexo.Arquivo + objAnexo.Extensao);
                    }
                    else
                    {
                        // The first failed download stops the loop; paths already added stay in
                        // listArquivos_Baixados.
                        break;
                    }
                }
                catch (Exception ex)
                {
                    exToReturn = ex;
                    break;
                }
                finally
                {
                    // Errors on closing are swallowed, including the one raised when no connection
                    // was obtained, so they never replace the download result.
                    try
                    {
                        objConexao.Fechar();
                    }
                    catch { }
                }
            }
            return exToReturn;
        }
    }
}

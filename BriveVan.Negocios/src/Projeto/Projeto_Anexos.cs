/*
 * Loads a project's attachment records and downloads their files to a local folder. Carregar runs
 * a stored procedure for the project's ID, then builds one attachment object per returned row.
 * Each attachment loads itself on its own connection, which is closed and detached right
 * afterwards. Download_Anexos walks the list that Carregar filled, so it must run after Carregar,
 * and it stops at the first file that fails. Both methods report failure by returning the
 * exception rather than throwing it.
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

namespace BriveVan.Negocios.Projeto
{
    public class Projeto_Anexos : ClasseBaseConexao, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing list filled by Carregar; it is null until Carregar has run.
        /// </summary>
        List<clsProjeto_Anexo> myAnexos;

        #region PropertyChanged 

        // INotifyPropertyChanged Events 
        public event PropertyChangedEventHandler PropertyChanged;

        // NotifyPropertyChanged Method - Used to trigger event PropertyChanged to all subscribers on this object
        private void NotifyPropertyChanged([CallerMemberName()] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        public List<clsProjeto_Anexo> Anexos
        {
            get => myAnexos;
            // Only this setter raises PropertyChanged; Carregar writes the field directly, so
            // loading does not notify subscribers.
            private set
            {
                myAnexos = value;
                NotifyPropertyChanged();
            }
        }

        public Projeto_Anexos(clsSessao objSessao)
            : base(objSessao)
        {

        }

        public Projeto_Anexos(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao)
        {

        }

        public Projeto_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {

        }

        /// <summary>
        /// Carrega os anexos desse projeto
        /// </summary>
        /// <param name="objProjeto"></param>
        /// <returns></returns>
        public Exception Carregar(clsProjeto objProjeto)
        {
            try
            {
                Stored_Procedure stpLista_Anexos = new Stored_Procedure("sp_Negocios_Projeto_Anexos_Carregar");
                stpLista_Anexos.Adicionar_Parametro("@prjan_proj_fkey", SqlDbType.Int, objProjeto.ID);
                myConexao.Carregar_Stored_Procedure(stpLista_Anexos);

                // The list is replaced only after the procedure call succeeds; if a later row
                // fails, the list keeps the attachments added before it.
                myAnexos = new List<clsProjeto_Anexo>();
                foreach (DataRow dr in stpLista_Anexos.Retorno_DataSet.Tables[0].Rows)
                {
                    clsProjeto_Anexo objProjeto_Anexo = new clsProjeto_Anexo(Global.GlobalUtil.Sessao.Sessao_Atual, Global.GlobalUtil.Logon.String_Conexao);
                    objProjeto_Anexo.ID = dr["prjan_id"].ToString();
                    objProjeto_Anexo.Carregar();
                    // Each attachment's connection is closed and cleared right after loading, so
                    // the finished list holds no open connections.
                    objProjeto_Anexo.Conexao.Fechar();
                    objProjeto_Anexo.Conexao = null;
                    myAnexos.Add(objProjeto_Anexo);
                }
                return null;
            }
            catch (Exception ae)
            {
                return ae;
            }
        }
        
        public Exception Download_Anexos(String sCaminho_Local_Destino, out List<string> listArquivos_Baixados)
        {
            listArquivos_Baixados = new List<string>();
            Exception aeRetorno = null;

            // Ensures a trailing backslash so the file name can be appended directly: "C:\Temp"
            // becomes "C:\Temp\", and the file "planta" with ".pdf" is saved as
            // "C:\Temp\planta.pdf".
            if (sCaminho_Local_Destino.CALTARIX_Pegar_Direita(1) != "\\")
                sCaminho_Local_Destino = sCaminho_Local_Destino + "\\";

            foreach (clsProjeto_Anexo objAnexo in myAnexos)
            {
                ConexaoSqlClient objConexao_DownLoad = null;
                try
                {
                    // The connection is chosen per attachment from its stored path, so attachments
                    // in one project may come from different repositories.
                    objConexao_DownLoad = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_Caminho_Completo(myConexao, objAnexo.Caminho);
                    aeRetorno = CALTARIX.IO.Repositorio.Download_Arquivo(objConexao_DownLoad, objAnexo.Caminho, objAnexo.Arquivo + objAnexo.Extensao, sCaminho_Local_Destino);
                    // A returned error ends the loop, so the out list then names only the files
                    // saved before that error.
                    if (aeRetorno == null)
                        listArquivos_Baixados.Add(sCaminho_Local_Destino + objAnexo.Arquivo + objAnexo.Extensao);
                    else
                        break;
                }
                catch (Exception ex)
                {
                    aeRetorno = ex;
                    break;
                }
                finally
                {
                    // Closing is wrapped so that any failure there, including when no connection
                    // was obtained, does not replace the download result.
                    try
                    {
                        objConexao_DownLoad.Fechar();
                    }
                    catch
                    {

                    }
                }
            }
            return aeRetorno;
        }
    }
}

/*
 * Loads the attachment list of a quality certificate and copies the attachment files into a local
 * folder. Carregar runs a stored procedure keyed by the certificate ID. It then builds one
 * clsCertificado_Anexos per returned row, and each of these loads itself through its own
 * connection, which is closed and detached afterwards. Download_Anexos walks that list, so
 * Carregar must run first. For each attachment it gets a repository connection from the stored
 * path and copies the file. Both methods report failure by returning the exception instead of
 * throwing it.
 */
using CALTARIX.Extensions;
using CALTARIX.IO;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan._Especifico.IXTEREL
{
    public class Certificado_Anexos : ClasseBaseConexao, System.ComponentModel.INotifyPropertyChanged
    {
        #region Eventos

        /// <summary>
        /// Evento que informa sobre alterações de propriedades da classe
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the caller's member name when no name is passed, and does
        /// nothing when no handler is attached.
        /// </summary>
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Variaveis da Classe
        /// <summary>
        /// Backing list for Anexos, which stays null until Carregar reaches its list creation.
        /// </summary>
        private List<clsCertificado_Anexos> myAnexos;
        #endregion
        #region Propriedades da Classe
        public List<clsCertificado_Anexos> Anexos
        {
            get { return myAnexos; }
            // Only this setter raises the notification; Carregar writes the field directly, so
            // loading raises no PropertyChanged.
            private set
            {
                myAnexos = value;
                NotifyPropertyChanged("Anexos");
            }
        }

        #endregion

        #region Construtores da Classe
        public Certificado_Anexos(clsSessao objSessao) : base(objSessao) { }

        public Certificado_Anexos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public Certificado_Anexos(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Metodos Oficiais da Classe
        /// <summary>
        /// Returns null on success, or the caught exception otherwise. If a row fails, myAnexos
        /// keeps the attachments added before that row.
        /// </summary>
        public Exception Carregar(clsCertificado_Qualidade_Doc objCertificado)
        {
            try
            {
                CALTARIX.Stored_Procedure objSp = new CALTARIX.Stored_Procedure("sp_clsCertificado_Anexos_Carregar");

                objSp.Adicionar_Parametro("@cerd_id", SqlDbType.VarChar, objCertificado.ID);

                myConexao.Carregar_Stored_Procedure(objSp);

                // A fresh list replaces any earlier result, so loading twice does not duplicate
                // entries.
                this.myAnexos = new List<clsCertificado_Anexos>();

                foreach (DataRow item in objSp.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each attachment gets its own connection from the global session and logon
                    // instead of sharing this object's myConexao.
                    clsCertificado_Anexos objAnexo = new clsCertificado_Anexos(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, BriveVan.Global.GlobalUtil.Logon.String_Conexao);

                    objAnexo.ID = item["awoan_id"].ToString();

                    objAnexo.Carregar();

                    // Closing and nulling the attachment's connection right after its load leaves
                    // the list holding detached data objects.
                    objAnexo.Conexao.Fechar();
                    objAnexo.Conexao = null;

                    this.myAnexos.Add(objAnexo);
                }



                return null;
            }
            catch (Exception ex)
            {

                return ex;
            }

        }
        /// <summary>
        /// Returns null when every file was copied, including when the list is empty, and otherwise
        /// returns the first error. listArquivos_Baixados then holds only the full local paths of
        /// the files copied before that error.
        /// </summary>
        public Exception Download_Anexos(string sCaminho_Local_Destino, out List<string> listArquivos_Baixados)
        {
            listArquivos_Baixados = new List<string>();

            Exception result = null;

            // Appends a trailing backslash so folder and file name join correctly, e.g. "C:\Temp"
            // becomes "C:\Temp\" and the file goes to "C:\Temp\" + Arquivo + Extensao.
            if (sCaminho_Local_Destino.CALTARIX_Pegar_Direita(1) != "\\")
                sCaminho_Local_Destino += "\\";

            foreach (clsCertificado_Anexos item in myAnexos)
            {
                CALTARIX.ConexaoSqlClient objConexao = null;

                try
                {
                    // The repository connection is chosen from the attachment's stored path,
                    // starting from this object's connection.
                    objConexao = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_Caminho_Completo(this.myConexao, item.Caminho);

                    result = CALTARIX.IO.Repositorio.Download_Arquivo(objConexao, item.Caminho, item.Arquivo + item.Extensao, sCaminho_Local_Destino);

                    // A non-null result stops the loop at the first failed file, so later
                    // attachments are not attempted.
                    if (result is null)
                        listArquivos_Baixados.Add(sCaminho_Local_Destino + item.Arquivo + item.Extensao);
                    else
                        break;
                }
                catch (Exception ex)
                {
                    result = ex;
                    break;
                }
                finally
                {
                    // Closing is wrapped so that an error on close cannot replace the download
                    // result.
                    try
                    {
                        objConexao.Fechar();
                    }
                    catch
                    {
                    }
                }
            }



            return result;
        }
        #endregion

    }
}

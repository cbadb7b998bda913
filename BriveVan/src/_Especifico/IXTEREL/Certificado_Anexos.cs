/*
 * Loads all attachments of a quality certificate into a list and downloads their files to a local
 * folder. Carregar must run first, because it fills the list that Download_Anexos walks. Each
 * attachment's own connection is closed once it is loaded, so downloads open a per-file connection
 * through the repository.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace BriveVan._Especifico.IXTEREL
{
    public class Certificado_Anexos : ClasseBaseConexao, INotifyPropertyChanged
    {
        /// <summary>
        /// Carregar writes this field directly, so PropertyChanged is raised only through the
        /// private setter of Anexos, never by Carregar.
        /// </summary>
        List<clsCertificado_Anexos> myAnexos;

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public List<clsCertificado_Anexos> Anexos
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

        public Certificado_Anexos(clsSessao objSessao) : base(objSessao)
        {
        }
        public Certificado_Anexos(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public Certificado_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        /// <summary>
        /// Errors are returned rather than thrown, and null means success. Each call builds a fresh
        /// list that replaces the earlier one. Every attachment is created with the global session
        /// and logon connection, loaded by awoan_id, and then has its connection closed and
        /// dropped.
        /// </summary>
        public Exception Carregar(clsCertificado_Qualidade_Doc objCertificado)
        {
            try
            {
                Stored_Procedure mySP = new Stored_Procedure("sp_clsCertificado_Anexos_Carregar");

                mySP.Adicionar_Parametro("@cerd_id", SqlDbType.VarChar, objCertificado.ID, false);

                myConexao.Carregar_Stored_Procedure(mySP);

                myAnexos = new List<clsCertificado_Anexos>();

                foreach (DataRow dr in mySP.Retorno_DataSet.Tables[0].Rows)
                {
                    clsCertificado_Anexos myAnexo = new clsCertificado_Anexos(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, BriveVan.Global.GlobalUtil.Logon.String_Conexao)
                    {
                        ID = dr["awoan_id"].ToString(),
                    };
                    myAnexo.Carregar();
                    myAnexo.Conexao.Fechar();
                    myAnexo.Conexao = null;

                    myAnexos.Add(myAnexo);
                }

                return null;
            }
            catch (Exception err)
            {
                return err;
            }
        }

        /// <summary>
        /// Stops at the first failure and returns that error. listArquivos_Baixados then holds only
        /// the full local paths of the files saved before the failure.
        /// </summary>
        public Exception Download_Anexos(String sCaminho_Local_Destino, out List<String> listArquivos_Baixados)
        {
            listArquivos_Baixados = new List<String>();

            Exception erro = null;

            // Ensures a trailing backslash so file names can be appended: "C:\Temp" becomes
            // "C:\Temp\".
            if (sCaminho_Local_Destino.CALTARIX_Pegar_Direita(1) != "\\")
                sCaminho_Local_Destino += "\\";

            foreach (clsCertificado_Anexos myAnexo in myAnexos)
            {
                ConexaoSqlClient myConexaoFTPFoto = null;

                try
                {
                    //Criar Conexão Específica para os Arquivos do Anexo
                    myConexaoFTPFoto = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_Caminho_Completo(myConexao, myAnexo.Caminho);

                    erro = CALTARIX.IO.Repositorio.Download_Arquivo(myConexaoFTPFoto, myAnexo.Caminho, myAnexo.Arquivo + myAnexo.Extensao, sCaminho_Local_Destino);

                    if (erro == null)
                    {
                        listArquivos_Baixados.Add(sCaminho_Local_Destino + myAnexo.Arquivo + myAnexo.Extensao);
                    }
                    else
                        break;
                }
                catch (Exception err)
                {
                    erro = err;

                    break;
                }
                finally
                {
                    // Fechar a Conexão do anexo
                    try
                    {
                        // Close errors are swallowed, including the case where no connection was
                        // obtained because the lookup threw.
                        myConexaoFTPFoto.Fechar();
                    }
                    catch
                    {
                        // Vai passar
                    }
                }
            }

            return erro;
        }
    }
}

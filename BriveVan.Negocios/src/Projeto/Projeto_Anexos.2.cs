/*
 * Loads a project's attachment records and copies their files into a local folder. Carregar must
 * run first, because it fills the list that Download_Anexos walks. Both methods return failures as
 * an Exception value instead of throwing, and a null result means success.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.ComponentModel;
using System.Runtime.CompilerServices;

using CALTARIX;
using CALTARIX.Extensions;

using BriveVan.Objetos;
using BriveVan.Global;




namespace BriveVan.Negocios.Projeto
{
    public class Projeto_Anexos : ClasseBaseConexao, INotifyPropertyChanged
    {
        #region INotifyPropertyChanged_Implementation
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Supplies the caller's member name, so the Anexos setter reports "Anexos" without passing
        /// it.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion INotifyPropertyChanged_Implementation


        #region Private Members
        private List<clsProjeto_Anexo> myAnexos;

        #endregion Private Members


        #region Properties
        public List<clsProjeto_Anexo> Anexos
        {
            get { return myAnexos; }
            private set { myAnexos = value; NotifyPropertyChanged(); }
        }
        #endregion Properties






        public Projeto_Anexos(clsSessao objSessao)
            : base(objSessao) { }


        public Projeto_Anexos(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao) { }


        public Projeto_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao) { }





        /// <summary>
        /// Replaces the list on every call rather than appending to it. Writing myAnexos directly
        /// skips the Anexos setter, so no PropertyChanged is raised. If a row fails, the exception
        /// is returned and the list keeps the records added before it.
        /// </summary>
        public Exception Carregar(clsProjeto objProjeto)
        {
            try
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Projeto_Anexos_Carregar");
                objSP.Adicionar_Parametro("@prjan_proj_fkey", SqlDbType.Int, objProjeto.ID);
                this.myConexao.Carregar_Stored_Procedure(objSP);

                myAnexos = new List<clsProjeto_Anexo>();

                foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each record gets its own connection from the logon string, which is closed
                    // and detached right after loading, so the stored attachments hold no open
                    // connection.
                    clsProjeto_Anexo anexo = new clsProjeto_Anexo(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                    anexo.ID = dr["prjan_id"].ToString();
                    anexo.Carregar();

                    anexo.Conexao.Fechar();
                    anexo.Conexao = null;

                    myAnexos.Add(anexo);
                }

                return null;
            }
            catch (Exception e_)
            {
                return e_;
            }
        }



        /// <summary>
        /// Copies the files one at a time and stops at the first failure. listArquivos_Baixados
        /// then lists only the files written before it, and the returned exception is that failure.
        /// With no attachments, it returns null and an empty list.
        /// </summary>
        public Exception Download_Anexos(String sCaminho_Local_Destino, out List<String> listArquivos_Baixados)
        {
            listArquivos_Baixados = new List<String>();

            Exception objErro = null;
            // Adds a trailing backslash so the folder and file name join correctly: "Anexos"
            // becomes "Anexos\".
            if (sCaminho_Local_Destino.CALTARIX_Pegar_Direita(1) != @"\")
                sCaminho_Local_Destino += @"\";

            foreach (clsProjeto_Anexo anexo in this.myAnexos)
            {
                ConexaoSqlClient objConexao_Arquivo = null;
                try
                {
                    // Picks each file's connection from its full stored path, so one run can fetch
                    // files held in different repositories.
                    objConexao_Arquivo = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_Caminho_Completo(this.myConexao, anexo.Caminho);

                    objErro = CALTARIX.IO.Repositorio.Download_Arquivo(objConexao_Arquivo,
                        anexo.Caminho,
                        anexo.Arquivo + anexo.Extensao,
                        sCaminho_Local_Destino);

                    if (objErro == null)
                    {
                        listArquivos_Baixados.Add(sCaminho_Local_Destino + anexo.Arquivo + anexo.Extensao);
                    }
                    else
                    {
                        break;
                    }

                }
                catch (Exception e_)
                {
                    objErro = e_;
                    break;
                }
                finally
                {
                    // The empty catch also absorbs the case where no connection was obtained and
                    // the variable is still null.
                    try { objConexao_Arquivo.Fechar(); } catch { /* suprimindo excecao de nao ter conexao aberta... */ }
                }



            }

            return objErro;

        }






    }
}

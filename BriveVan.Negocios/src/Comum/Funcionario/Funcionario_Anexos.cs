/*
 * Loads an employee's attachment records through a stored procedure keyed by the employee ID and
 * saves their files to a local folder. Carregar fills the attachment list, and Download_Anexos
 * then iterates over it, so the calls must come in that order. Each attachment is loaded on a
 * connection that is closed immediately. Each file is fetched through a source connection picked
 * from its stored path. Failures are returned as exceptions.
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

namespace BriveVan.Negocios.Comum.Funcionario
{
    public class Funcionario_Anexos : ClasseBaseConexao, INotifyPropertyChanged
    {
        // Evento
        public event PropertyChangedEventHandler PropertyChanged;
        // Método para notificar alterações
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Null until Carregar fills it; the assignment in Carregar bypasses the Anexos setter, so
        /// PropertyChanged is not raised.
        /// </summary>
        private List<clsFuncionario_Anexo> myAnexos = null;

        public List<clsFuncionario_Anexo> Anexos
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
        public Funcionario_Anexos(clsSessao objSessao) : base(objSessao)
        {
            
        }

        public Funcionario_Anexos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
            
        }

        public Funcionario_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
            
        }
        #endregion

        public Exception Carregar(clsFuncionario funcionario)
        {
            try
            {
                Stored_Procedure objSp = new Stored_Procedure("sp_Negocios_Funcionario_Anexos_Carregar");
                objSp.Adicionar_Parametro("@empl_pkey", System.Data.SqlDbType.Char, funcionario.ID, false);
                myConexao.Carregar_Stored_Procedure(objSp);

                // Replaced before the loop: if a later attachment fails to load, the list keeps
                // the ones already added.
                myAnexos = new List<clsFuncionario_Anexo>();
                foreach (DataRow objRow in objSp.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each attachment is loaded on its own connection built from the logon
                    // connection string, then closed and nulled so no open connection is kept in
                    // the list.
                    clsFuncionario_Anexo anexo = new clsFuncionario_Anexo(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                    anexo.ID = objRow["funan_id"].ToString();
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

            // Guarantees a trailing backslash, e.g. "E:\rh" turns into "E:\rh\", before file names
            // are appended.
            if (sCaminho_Local_Destino.CALTARIX_Pegar_Direita(1) != "\\")
            {
                sCaminho_Local_Destino += "\\";
            }

            // If Carregar was not called, the list is null and the loop throws instead of
            // returning the exception.
            foreach (clsFuncionario_Anexo funcionario_Anexo in myAnexos)
            {
                ConexaoSqlClient objServidorOrigem = null;
                try
                {
                    // The source connection depends on each attachment's full path, so it is
                    // resolved and closed once per attachment.
                    objServidorOrigem = Repositorio.Pegar_Conexao_Por_Caminho_Completo(myConexao, funcionario_Anexo.Caminho);

                    objException = Repositorio.Download_Arquivo(objServidorOrigem, funcionario_Anexo.Caminho, funcionario_Anexo.Arquivo + funcionario_Anexo.Extensao, sCaminho_Local_Destino);
                    if (objException == null)
                    {
                        // Stores the resulting local path, e.g. "E:\rh\" plus Arquivo "ficha" and
                        // Extensao ".pdf" gives "E:\rh\ficha.pdf".
                        listArquivos_Baixados.Add(sCaminho_Local_Destino + funcionario_Anexo.Arquivo + funcionario_Anexo.Extensao);
                    }
                    else
                    {
                        // Download stops at the first error; the out list then lists only the
                        // files saved before it.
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
                        // Closing errors are swallowed, including the case where no source
                        // connection was obtained.
                        objServidorOrigem.Fechar();
                    }
                    catch { }
                }
            }

            return objException;
        }
    }
}

/*
 * Loads the attachment records of one requisition and downloads their files to a local folder.
 * Carregar must run first: it fills the list that Download_Anexos walks, and until then that list
 * is null. Each attachment record is loaded on its own short-lived connection, and each download
 * uses a connection chosen by the file's repository path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.IO;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Compras.Requisicao_Compra
{
    public class Requisicao_Compra_Anexos : ClasseBaseConexao, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        private List<clsRequisicao_Compra_Anexo> myAnexos = null;
        public List<clsRequisicao_Compra_Anexo> Anexos { get => myAnexos; 
                                                         private set
                                                         {
                                                           myAnexos = value;
                                                           NotifyPropertyChanged();
                                                         }
                                                       }
        public Requisicao_Compra_Anexos(clsSessao objSessao) : base(objSessao)
        {

        }

        public Requisicao_Compra_Anexos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public Requisicao_Compra_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        /// <summary>
        /// Errors are returned, not thrown. PropertyChanged is raised for Anexos once the list
        /// is loaded.
        /// </summary>
        public Exception Carregar(clsRequisicao_Compra objRequisicao_Compra)
        {
          try
          {

            Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Requisicao_Compra_Anexos_Carregar");
            sp.Adicionar_Parametro("@requ_id", SqlDbType.Int, objRequisicao_Compra.ID);
            myConexao.Carregar_Stored_Procedure(sp);

            // A new list replaces any earlier one, so calling Carregar again reloads rather than
            // appends.
            myAnexos = new List<clsRequisicao_Compra_Anexo>();
            foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
            {

              clsRequisicao_Compra_Anexo objAnexo = new clsRequisicao_Compra_Anexo(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);  
              objAnexo.ID = dr["rqcan_id"].ToString(); objAnexo.Carregar();
              // The attachment's connection is closed and cleared, so the stored objects hold none
              // open.
              objAnexo.Conexao.Fechar();  objAnexo.Conexao = null;

              myAnexos.Add(objAnexo);

            }

            NotifyPropertyChanged(nameof(Anexos));
            return null;

          }
          catch (Exception ex)
          {
            return ex;
          }
        }

        /// <summary>
        /// Downloads in list order and stops at the first failure, returning that error;
        /// listArquivos_Baixados then holds only the files saved before it. A null return means
        /// every file was downloaded. Example: destination "C:\tmp", Arquivo "nota" and Extensao
        /// ".pdf" give "C:\tmp\nota.pdf".
        /// </summary>
        public Exception Download_Anexos(String sCaminho_Local_Destino, out List<String> listArquivos_Baixados)
        {

          listArquivos_Baixados = new List<String>();
          Exception exErro = null;

          // Adds a backslash only when the path doesn't already end with one, so file names join
          // directly onto it.
          if (sCaminho_Local_Destino.CALTARIX_Pegar_Direita(1) != @"\")
          {
            sCaminho_Local_Destino = $@"{sCaminho_Local_Destino}\";
          }

          foreach (var anexo in myAnexos)
          {

            ConexaoSqlClient objConexao = null;
            try
            {

              objConexao = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_Caminho_Completo(myConexao, anexo.Caminho);
              exErro = CALTARIX.IO.Repositorio.Download_Arquivo(objConexao, anexo.Caminho, anexo.Arquivo + anexo.Extensao, sCaminho_Local_Destino);
              if (exErro == null)
              {
                listArquivos_Baixados.Add(sCaminho_Local_Destino + anexo.Arquivo + anexo.Extensao);
              }
              else
              {
                break;
              }

              continue;

            }
            catch (Exception ex)
            {              
              exErro = ex;
              break;
            }
            finally
            {
              // Errors from closing are swallowed, so they can't replace the download result.
              try
              {
                objConexao.Fechar();
              }
              catch { }
            }

          }
                
          return exErro;

        }
    }
}

/*
 * Holds one contract's attachment records and copies their files to a local folder. Carregar reads
 * the attachment IDs through this object's connection. It then loads each attachment on a separate
 * connection, which it closes right away. Download_Anexos walks that list and fetches each file
 * through the repository connection that matches the attachment's path.
 */
using EVRANO;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using CALTARIX.IO;
using CALTARIX.Std.Extensions;

namespace BriveVan.Negocios.Servicos.Contrato
{
    public class Contrato_Anexos : ClasseBaseConexao, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private List<clsContrato_Anexo> myAnexos;
        public List<clsContrato_Anexo> Anexos
        {
            get { return myAnexos; }
            private set
            {
                myAnexos = value;
                NotifyPropertyChanged();
            }
        }

        public Contrato_Anexos(clsSessao objSessao) : base(objSessao)
        {
            
        }

        public Contrato_Anexos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
            
        }

        public Contrato_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
            
        }

        /// <summary>
        /// Needs myConexao, so the object must be built with a connection string or a connection.
        /// The list is replaced directly, without PropertyChanged, and is left partly filled when
        /// an error is returned mid-loop.
        /// </summary>
        public Exception Carregar(clsContrato objOrdem_Servico)
        {
            try
            {
                var stpProcedo = new Stored_Procedure("sp_Contrato_Anexos_Carregar");
                stpProcedo.Adicionar_Parametro("@ctrto_id", SqlDbType.Int, objOrdem_Servico.ID, false);
                myConexao.Carregar_Stored_Procedure(stpProcedo);

                myAnexos = new List<clsContrato_Anexo>();
                foreach (DataRow dr in stpProcedo.Retorno_DataSet.Tables[0].Rows)
                {
                    var objAnexo = new clsContrato_Anexo(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                    objAnexo.ID = dr["ctanx_id"].ToString();
                    objAnexo.Carregar();

                    objAnexo.Conexao.Fechar(); objAnexo.Conexao = null;

                    myAnexos.Add(objAnexo);
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Must run after Carregar, which creates the list. Stops at the first failed file and
        /// returns its error. listArquivos_Baixados then holds only the files copied before it,
        /// each as the destination folder plus file name and extension.
        /// </summary>
        public Exception Download_Anexos(string sCaminho_Local_Destino, out List<string> listArquivos_Baixados)
        {
            listArquivos_Baixados = new List<string>();

            Exception objErro = null;
            // Appends a backslash when the value from CALTARIX_Pegar_Direita(1) is not one, so the
            // folder and the file name joined below stay separated.
            if (sCaminho_Local_Destino.CALTARIX_Pegar_Direita(1) != "\\") sCaminho_Local_Destino += "\\";

            foreach (var objAnexo in myAnexos)
            {
                ConexaoSqlClient objConexao = null;
                try
                {
                    // Attachments can live under different repository paths, so the connection is
                    // looked up per file from its full path.
                    objConexao = Repositorio.Pegar_Conexao_Por_Caminho_Completo(myConexao, objAnexo.Caminho);
                    objErro = Repositorio.Download_Arquivo(objConexao, objAnexo.Caminho, objAnexo.Arquivo + objAnexo.Extensao, sCaminho_Local_Destino);

                    if (objErro == null)
                    {
                        listArquivos_Baixados.Add(sCaminho_Local_Destino + objAnexo.Arquivo + objAnexo.Extensao);
                    }
                    else
                    {
                        break;
                    }
                }
                catch (Exception ex)
                {
                    objErro = ex;
                    break;
                }
                finally
                {
                    // Any error while closing is ignored, so it cannot replace the download's
                    // result.
                    try { objConexao.Fechar(); } catch { }
                }                
            }

            return objErro;
        }
    }
}

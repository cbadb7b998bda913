/*
 * Loads the attachments of a third-party fiscal note and exposes them as a list that raises
 * PropertyChanged when it is replaced. Carregar runs a stored procedure with the note's ID,
 * creates one attachment object per returned row, has each one load itself over the same
 * connection, and then swaps in the whole list. Errors are returned rather than thrown.
 */
using CALTARIX;
using CALTARIX.IO;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros
{
    public class Nota_Fiscal_Terceiros_Anexos : ClasseBaseConexao, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Stays null until Carregar first succeeds.
        /// </summary>
        private List<clsNota_Fiscal_Terceiros_Anexo> myAnexos;
        #region Propriedades
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Get Anexos
        /// </summary>
        public List<clsNota_Fiscal_Terceiros_Anexo> Anexos
        {
            get { return myAnexos; }
            // The setter is private, so only Carregar replaces the list, and CallerMemberName
            // makes the notification carry "Anexos".
            private set
            {
                myAnexos = value;
                NotifyPropertyChanged();
            }
        }
        #endregion

        public Nota_Fiscal_Terceiros_Anexos(clsSessao objSessao) : base(objSessao)
        {
        }
        public Nota_Fiscal_Terceiros_Anexos(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public Nota_Fiscal_Terceiros_Anexos(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #region Metodos

        /// <summary>
        /// Returns null on success and the caught exception on failure. If it fails, Anexos keeps
        /// its previous list, because the assignment happens only after every row has loaded.
        /// </summary>
        public Exception Carregar(clsNota_Fiscal_Terceiros objNota_Fiscal)
        {
            try
            {
                Stored_Procedure sp_Anexo = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Terceiros_Anexos_Carregar");
                sp_Anexo.Adicionar_Parametro("@fiin_id", System.Data.SqlDbType.Int, objNota_Fiscal.ID, false);
                myConexao.Carregar_Stored_Procedure(sp_Anexo);

                List<clsNota_Fiscal_Terceiros_Anexo> lstAnexos = new List<clsNota_Fiscal_Terceiros_Anexo>();
                foreach (DataRow dr in sp_Anexo.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each attachment shares myConexao and takes GlobalUtil's current session, not
                    // the session passed to this object's constructor.
                    clsNota_Fiscal_Terceiros_Anexo objAnexo = new clsNota_Fiscal_Terceiros_Anexo(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                    objAnexo.ID = Convert.ToInt32(dr["fiinx_id"]);
                    // Runs per row, after the ID from fiinx_id has been set.
                    objAnexo.Carregar();
                    lstAnexos.Add(objAnexo);
                }
                // The list is assigned once, so listeners get a single notification per load.
                Anexos = lstAnexos;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        #endregion
    }
}

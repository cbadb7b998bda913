/*
 * Loads the attachments of a third-party invoice into a list that raises a change notification
 * when it is replaced. Carregar runs a stored procedure with the invoice ID and reads the first
 * result table. For each row it builds an attachment that shares this instance's connection, sets
 * its ID and loads it. Errors are returned as values, not thrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using CALTARIX;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros
{
    public class Nota_Fiscal_Terceiros_Anexos : ClasseBaseConexao, INotifyPropertyChanged
    {
        #region Eventos
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the property name when the caller omits it.
        /// </summary>
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        /// <summary>
        /// Stays null until a call to Carregar succeeds.
        /// </summary>
        private List<clsNota_Fiscal_Terceiros_Anexo> myAnexos = null;

        #region Propriedades
        public List<clsNota_Fiscal_Terceiros_Anexo> Anexos
        {
            get { return myAnexos; }
            // Only Carregar replaces the list, and each replacement raises PropertyChanged.
            private set
            {
                myAnexos = value;
                NotifyPropertyChanged(nameof(Anexos));
            }
        }
        #endregion

        public Nota_Fiscal_Terceiros_Anexos(clsSessao objSessao) : base(objSessao) { }

        public Nota_Fiscal_Terceiros_Anexos(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }

        public Nota_Fiscal_Terceiros_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Returns null on success and the caught exception on failure. On failure Anexos keeps its
        /// previous list.
        /// </summary>
        public Exception Carregar(clsNota_Fiscal_Terceiros objNota_Fiscal)
        {
            try
            {
                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Terceiros_Anexos_Carregar");
                sp.Adicionar_Parametro("@fiin_id", SqlDbType.Int, objNota_Fiscal.ID, false);
                myConexao.Carregar_Stored_Procedure(sp);
                List<clsNota_Fiscal_Terceiros_Anexo> myAnexosTemp = new List<clsNota_Fiscal_Terceiros_Anexo> { };

                foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
                {
                    // The session comes from GlobalUtil.Sessao, not from the constructor's
                    // argument.
                    clsNota_Fiscal_Terceiros_Anexo ponte = new clsNota_Fiscal_Terceiros_Anexo(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                    ponte.ID = Convert.ToInt32(dr["fiinx_id"]);
                    // Each row triggers a separate load of that attachment.
                    ponte.Carregar();
                    myAnexosTemp.Add(ponte);
                }
                // The list is assigned once, after every row has loaded, so listeners get one
                // notification and never see a partly filled list.
                Anexos = myAnexosTemp;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
    }
}

/*
 * Wraps one excess row of a contract consumable group for a bindable grid. Carregar copies a
 * DataRow's columns into the GridCol properties and builds an entity that carries only the row's
 * ID. Atualizar_Qtde_Multipla later uses that entity to write a new quantity through its own
 * short-lived connection, so Carregar must run before it, because it dereferences the entity.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Data;

using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Global;

namespace BriveVan.Negocios.Servicos.Contrato
{
    /// <summary>
    /// Holds one excess SKU row of a consumable group and the entity used to update it.
    /// </summary>
    public class Contrato_Vigencia_Grupo_Consumo_Excedente : ClasseBaseConexao, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills propertyName with the calling property's name, so the setter
        /// below raises the event for Grupo_Consumivel_Excedente without passing a string.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        //-----------------------------------------------------------------------------------------
        private clsContrato_Vigencia_Grupo_Consumivel_Excedente myGrupo_Consumivel_Excedente;
        /// <summary>
        /// Only the private setter raises PropertyChanged, and Carregar assigns the backing field
        /// directly, so loading a row raises no event.
        /// </summary>
        public clsContrato_Vigencia_Grupo_Consumivel_Excedente Grupo_Consumivel_Excedente
        {
            get { return myGrupo_Consumivel_Excedente; }
            private set
            {
                myGrupo_Consumivel_Excedente = value;
                NotifyPropertyChanged();
            }
        }

        //-----------------------------------------------------------------------------------------
        // Grid Columns
        //-----------------------------------------------------------------------------------------
        public int GridCol_ID { get; private set; }
        /// <summary>
        /// These columns are set only by Carregar, and changing them does not reach the database;
        /// Atualizar_Qtde_Multipla also leaves GridCol_Qtde_Multipla at its loaded value.
        /// </summary>
        public string GridCol_Prod_Pkey { get; set; }
        public string GridCol_Codigo { get; set; }
        public string GridCol_Descricao { get; set; }
        /// <summary>
        /// decimal.MinValue marks "not loaded"; Carregar always replaces it.
        /// </summary>
        public decimal GridCol_Qtde_Multipla { get; set; } = decimal.MinValue;

        //-----------------------------------------------------------------------------------------
        public Contrato_Vigencia_Grupo_Consumo_Excedente(clsSessao objSessao)
            : base(objSessao)
        {
        }
        public Contrato_Vigencia_Grupo_Consumo_Excedente(clsSessao objSessao, string sString_Conexao)
           : base(objSessao, sString_Conexao)
        {
        }
        public Contrato_Vigencia_Grupo_Consumo_Excedente(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        //-----------------------------------------------------------------------------------------
        public void Carregar(DataRow dr)
        {
            // Only the ID is set on the entity, which is enough for the update by attribute.
            myGrupo_Consumivel_Excedente = new clsContrato_Vigencia_Grupo_Consumivel_Excedente(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            // The entity is built with GlobalUtil.Sessao.Sessao_Atual, not the session passed to
            // the constructor, and with the base class connection. Convert.ToInt32 throws on
            // DBNull, so a row without cvgce_id fails here before any GridCol property is set.
            myGrupo_Consumivel_Excedente.ID = Convert.ToInt32(dr["cvgce_id"]);

            this.GridCol_ID = Convert.ToInt32(dr["cvgce_id"]);
            this.GridCol_Prod_Pkey = dr["cvgce_prod_fkey"].ToString();
            // ToString on a DBNull column yields an empty string, so a missing text column loads
            // as empty instead of throwing.
            this.GridCol_Codigo = dr["prod_bar__code"].ToString();
            this.GridCol_Descricao = dr["prod_desc"].ToString();
            // Convert.ToDecimal throws on DBNull, so a null cvgce_qtde_multipla fails the load at
            // this last step.
            this.GridCol_Qtde_Multipla = Convert.ToDecimal(dr["cvgce_qtde_multipla"]);
        }

        //-----------------------------------------------------------------------------------------
        public Exception Atualizar_Qtde_Multipla(decimal dQtde_Multipla)
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                // Opens its own connection per update, so the change is outside any caller's
                // transaction.
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                myGrupo_Consumivel_Excedente.Conexao = objConexao;

                return myGrupo_Consumivel_Excedente.Atualizar_Atributo(myGrupo_Consumivel_Excedente, "Quantidade_Multipla", dQtde_Multipla, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
            }
            catch (Exception ex)
            {
                // Exceptions from opening the connection or from the update are returned to the
                // caller instead of thrown, so callers must check the result.
                return ex;
            }
            finally
            {
                // Closes the connection only if it reached the open state; if the ConexaoSqlClient
                // constructor threw, objConexao is still null and is skipped.
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                    objConexao.Fechar();

                // Cleared after the connection closes, so the entity keeps no reference to a
                // closed connection.
                myGrupo_Consumivel_Excedente.Conexao = null;
            }
        }
    }
}

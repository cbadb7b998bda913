/*
 * Wraps one consumption group of a contract vigência for display and editing. Carregar takes a
 * result row, builds the group's persistent object from the row's ID, copies the grid columns, and
 * then loads the group's rol items and excedente SKUs through two stored procedures. Both child
 * lists are rebuilt on each load and announced through PropertyChanged so a bound grid refreshes.
 * The add and remove methods write single records on the shared connection and return any failure
 * instead of throwing. They leave the in-memory lists untouched, so a caller reloads to see the
 * change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Global;

namespace BriveVan.Negocios.Servicos.Contrato
{
    public class Contrato_Vigencia_Grupo_Consumo : ClasseBaseConexao, INotifyPropertyChanged
    {
        /// <summary>
        /// Persistent group object created by Carregar. Its ID keys the rol and excedente loads,
        /// its Vigencia_ID keys the client lookup, and the add methods attach it as the parent of
        /// new records. It stays null until Carregar runs.
        /// </summary>
        private clsContrato_Vigencia_Grupo_Consumivel myGrupo_Consumivel;
        /// <summary>
        /// Replaced, never appended to, by Carregar_Rol. _Copiar_Conteudo reads it when duplicating
        /// a vigência.
        /// </summary>
        private List<Contrato_Vigencia_Grupo_Consumo_Rol> myGrupo_Consumo_Rol;
        /// <summary>
        /// Replaced by Carregar_Excedente. _Copiar_Conteudo also copies its items into a new
        /// vigência.
        /// </summary>
        private List<Contrato_Vigencia_Grupo_Consumo_Excedente> myGrupo_Consumo_Excedente;
        #region Interfaces
        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
        #endregion
        #region Propriedades
        public clsContrato_Vigencia_Grupo_Consumivel Grupo_Consumivel
        {
            get { return myGrupo_Consumivel; }
            private set
            {
                myGrupo_Consumivel = value;
                NotifyPropertyChanged("Grupo_Consumivel");
            }
        }
        public List<Contrato_Vigencia_Grupo_Consumo_Rol> Grupo_Consumo_Rol
        {
            get { return myGrupo_Consumo_Rol; }
            private set
            {
                myGrupo_Consumo_Rol = value;
                NotifyPropertyChanged("Grupo_Consumo_Rol");
            }
        }
        public List<Contrato_Vigencia_Grupo_Consumo_Excedente> Grupo_Consumo_Excedente
        {
            get { return myGrupo_Consumo_Excedente; }
            private set
            {
                myGrupo_Consumo_Excedente = value;
                NotifyPropertyChanged("Grupo_Consumo_Excedente");
            }
        }
        #region Grid Columns
        /// <summary>
        /// The GridCol values are copied from the row in Carregar and are what _Copiar_Conteudo
        /// uses to build the copied group.
        /// </summary>
        public int GridCol_ID { get; private set; }
        public string GridCol_Nome { get; private set; }
        public string GridCol_Observacoes { get; set; }
        public decimal GridCol_Qtde_Maxima { get; set; }
        public int GridCol_Qtde_Minima_Pedidos { get; set; }
        #endregion
        #endregion
        public Contrato_Vigencia_Grupo_Consumo(clsSessao objSessao) : base(objSessao)
        {
        }
        public Contrato_Vigencia_Grupo_Consumo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public Contrato_Vigencia_Grupo_Consumo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        /// <summary>
        /// Order matters here: the group object is built first because Carregar_Rol and
        /// Carregar_Excedente both read its ID.
        /// </summary>
        public void Carregar(DataRow dr)
        {
            // Built with the global current session rather than mySessao, and on this instance's
            // own connection.
            myGrupo_Consumivel = new clsContrato_Vigencia_Grupo_Consumivel(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            myGrupo_Consumivel.ID = Convert.ToInt32(dr["cvgcs_id"]);
            // The ID is assigned before this call, which receives no other input.
            myGrupo_Consumivel.Carregar();

            clsContrato_Vigencia objVigencia = myGrupo_Consumivel.Vigencia;

            // Read from the same column as the group object's ID, so the two always match after a
            // load.
            this.GridCol_ID = Convert.ToInt32(dr["cvgcs_id"]);
            this.GridCol_Nome = dr["cvgcs_nome"].ToString();
            this.GridCol_Observacoes = dr["cvgcs_observacoes"].ToString();
            this.GridCol_Qtde_Maxima = Convert.ToDecimal(dr["cvgcs_qdte_maxima"]);
            this.GridCol_Qtde_Minima_Pedidos = Convert.ToInt32(dr["cvgcs_qtde_minima_pedidos"]);

            // On an instance where Carregar has not run, calling either of these throws
            // NullReferenceException, because myGrupo_Consumivel is still null.
            Carregar_Rol();
            Carregar_Excedente();
        }
        /// <summary>
        /// Runs on the connection passed in, not on myConexao, and returns the first table of the
        /// result.
        /// </summary>
        public DataTable Pegar_Codigos_Clientes(ConexaoSqlClient objConexao)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Contrato_Vigencia_Pegar_Codigos_Clientes");
            // Keyed by the group's vigência, not by the group, so every group of the same vigência
            // gets the same table.
            sp.Adicionar_Parametro("@ctrvg_id", SqlDbType.Int, myGrupo_Consumivel.Vigencia_ID);
            objConexao.Carregar_Stored_Procedure(sp);
            return sp.Retorno_DataSet.Tables[0];
        }
        #region Grupo Consumo Rol
        public void Carregar_Rol()
        {
            Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Contrato_Vigencia_Grupo_Consumo_Carregar_Rol");
            sp.Adicionar_Parametro("@cvgcr_cvgcs_id", SqlDbType.Int, myGrupo_Consumivel.ID);
            myConexao.Carregar_Stored_Procedure(sp);

            // A fresh list is built on each call, so a reload drops removed items instead of
            // appending to old ones. With no rows the list is empty, not null.
            myGrupo_Consumo_Rol = new List<Contrato_Vigencia_Grupo_Consumo_Rol>();

            foreach (DataRow objDataRow_Linha in sp.Retorno_DataSet.Tables[0].Rows)
            {
                // Items receive only the session; their Carregar reads everything it needs from
                // the row.
                Contrato_Vigencia_Grupo_Consumo_Rol oItem = new Contrato_Vigencia_Grupo_Consumo_Rol(mySessao);
                oItem.Carregar(objDataRow_Linha);
                myGrupo_Consumo_Rol.Add(oItem);
            }
            // Writing the same list through the property is what raises PropertyChanged; the field
            // assignment above raises nothing.
            this.Grupo_Consumo_Rol = myGrupo_Consumo_Rol;
        }
        /// <summary>
        /// Inserts one rol record linking the product to this group. It returns null on success and
        /// the caught exception on failure, so callers must check the result.
        /// </summary>
        public Exception Adicionar_ao_Rol(clsProduto objProduto)
        {
            try
            {
                clsContrato_Vigencia_Grupo_Consumivel_Rol objRol = new clsContrato_Vigencia_Grupo_Consumivel_Rol(mySessao, myConexao);
                objRol.Grupo_Consumivel = myGrupo_Consumivel;
                objRol.Produto = objProduto;
                objRol.Inserir();
            }
            catch (Exception ex)
            {
                return ex;
            }
            return null;
        }
        /// <summary>
        /// Only objRol.ID is read. A new object carrying just that ID is deleted, and any other
        /// state on the argument is ignored. A null argument comes back as a returned
        /// NullReferenceException.
        /// </summary>
        public Exception Remover_do_Rol(clsContrato_Vigencia_Grupo_Consumivel_Rol objRol)
        {
            try
            {
                clsContrato_Vigencia_Grupo_Consumivel_Rol objRol_Remover = new clsContrato_Vigencia_Grupo_Consumivel_Rol(mySessao, myConexao);
                objRol_Remover.ID = objRol.ID;
                objRol_Remover.Excluir();
            }
            catch (Exception ex)
            {
                return ex;
            }
            return null;
        }
        #endregion
        #region Grupo Consumo Excedente
        /// <summary>
        /// Same pattern as Carregar_Rol, for the group's excedente SKUs.
        /// </summary>
        public void Carregar_Excedente()
        {
            Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Contrato_Vigencia_Grupo_Consumo_Carregar_Excedente");
            sp.Adicionar_Parametro("@cvgce_cvgcs_id", SqlDbType.Int, myGrupo_Consumivel.ID);
            myConexao.Carregar_Stored_Procedure(sp);

            myGrupo_Consumo_Excedente = new List<Contrato_Vigencia_Grupo_Consumo_Excedente>();

            foreach (DataRow objDataRow_Linha in sp.Retorno_DataSet.Tables[0].Rows)
            {
                Contrato_Vigencia_Grupo_Consumo_Excedente oItem = new Contrato_Vigencia_Grupo_Consumo_Excedente(mySessao);
                oItem.Carregar(objDataRow_Linha);
                myGrupo_Consumo_Excedente.Add(oItem);
            }
            // Raises PropertyChanged for Grupo_Consumo_Excedente.
            this.Grupo_Consumo_Excedente = myGrupo_Consumo_Excedente;
        }
        /// <summary>
        /// Qtde_Multipla is stored as the record's Quantidade_Multipla. It uses the same contract:
        /// null on success, the exception on failure.
        /// </summary>
        public Exception Adicionar_SKU_Excedente(clsProduto objProduto, decimal Qtde_Multipla)
        {
            try
            {
                clsContrato_Vigencia_Grupo_Consumivel_Excedente objSKU = new clsContrato_Vigencia_Grupo_Consumivel_Excedente(mySessao, myConexao);
                objSKU.Grupo_Consumivel = myGrupo_Consumivel;
                objSKU.Produto = objProduto;
                objSKU.Quantidade_Multipla = Qtde_Multipla;
                objSKU.Inserir();
            }
            catch (Exception ex)
            {
                return ex;
            }
            return null;
        }
        public Exception Remover_SKU_Excedente(clsContrato_Vigencia_Grupo_Consumivel_Excedente objSKU)
        {
            try
            {
                clsContrato_Vigencia_Grupo_Consumivel_Excedente objSKU_Removendo = new clsContrato_Vigencia_Grupo_Consumivel_Excedente(mySessao, myConexao);
                // As in Remover_do_Rol, only the ID of the argument is used for the delete.
                objSKU_Removendo.ID = objSKU.ID;
                objSKU_Removendo.Excluir();
            }
            catch (Exception ex)
            {
                return ex;
            }
            return null;
        }
        #endregion
    }
}

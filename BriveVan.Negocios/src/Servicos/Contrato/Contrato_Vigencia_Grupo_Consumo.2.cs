/*
 * Loads one consumption group of a contract vigência for display and edits its item lists.
 * Carregar takes a result row, builds the group record handle from its ID, copies the grid
 * columns, then fills the rol and excedente lists. Those lists come from stored procedures
 * filtered by the group ID. The add and remove methods write through new record handles on this
 * instance's connection and return any exception instead of throwing. They leave the in-memory
 * lists as they are, so a caller reloads with Carregar_Rol or Carregar_Excedente to see the
 * change.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Data;

using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Global;

namespace BriveVan.Negocios.Servicos.Contrato
{
    public class Contrato_Vigencia_Grupo_Consumo : ClasseBaseConexao, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        //-----------------------------------------------------------------------------------------
        private clsContrato_Vigencia_Grupo_Consumivel myGrupo_Consumivel;
        /// <summary>
        /// Built in Carregar. Its ID filters the rol and excedente loads, and it is set as the
        /// owner of every row added here, so every other method needs Carregar to have run first.
        /// </summary>
        public clsContrato_Vigencia_Grupo_Consumivel Grupo_Consumivel
        {
            get { return myGrupo_Consumivel; }
            private set
            {
                myGrupo_Consumivel = value;
                NotifyPropertyChanged();
            }
        }
        //-----------------------------------------------------------------------------------------
        private List<Contrato_Vigencia_Grupo_Consumo_Rol> myGrupo_Consumo_Rol;
        /// <summary>
        /// Null until Carregar_Rol runs. After that it holds one entry per result row, or an empty
        /// list when the procedure returns none.
        /// </summary>
        public List<Contrato_Vigencia_Grupo_Consumo_Rol> Grupo_Consumo_Rol
        {
            get { return myGrupo_Consumo_Rol; }
            private set
            {
                myGrupo_Consumo_Rol = value;
                NotifyPropertyChanged();
            }
        }

        //-----------------------------------------------------------------------------------------
        private List<Contrato_Vigencia_Grupo_Consumo_Excedente> myGrupo_Consumo_Excedente;
        /// <summary>
        /// Null until Carregar_Excedente runs, and an empty list when the group has no excedente
        /// rows.
        /// </summary>
        public List<Contrato_Vigencia_Grupo_Consumo_Excedente> Grupo_Consumo_Excedente
        {
            get { return myGrupo_Consumo_Excedente; }
            private set
            {
                myGrupo_Consumo_Excedente = value;
                NotifyPropertyChanged();
            }
        }

        //-----------------------------------------------------------------------------------------
        // Grid Columns
        //-----------------------------------------------------------------------------------------
        public int GridCol_ID { get; private set; }
        /// <summary>
        /// Nome, Observacoes, Qtde_Maxima and Qtde_Minima_Pedidos are the values _Copiar_Conteudo
        /// copies into a new group when a vigência is renewed.
        /// </summary>
        public string GridCol_Nome { get; private set; }
        public string GridCol_Observacoes { get; set; }
        public decimal GridCol_Qtde_Maxima { get; set; }
        public int GridCol_Qtde_Minima_Pedidos { get; set; }
        //-----------------------------------------------------------------------------------------
        public Contrato_Vigencia_Grupo_Consumo(clsSessao objSessao)
            : base(objSessao)
        {
        }
        public Contrato_Vigencia_Grupo_Consumo(clsSessao objSessao, string sString_Conexao)
           : base(objSessao, sString_Conexao)
        {
        }
        public Contrato_Vigencia_Grupo_Consumo(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        //-----------------------------------------------------------------------------------------
        public void Carregar(DataRow dr)
        {
            // The handle is built with the global current session rather than mySessao and shares
            // this instance's connection. Its ID has to be set before its Carregar() runs.
            myGrupo_Consumivel = new clsContrato_Vigencia_Grupo_Consumivel(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            myGrupo_Consumivel.ID = Convert.ToInt32(dr["cvgcs_id"]);
            myGrupo_Consumivel.Carregar();
            // The value is discarded. The line only runs the Vigencia getter on the freshly loaded
            // handle.
            _ = myGrupo_Consumivel.Vigencia;

            // Convert.ToInt32 and Convert.ToDecimal throw on a DBNull column, so every numeric
            // column read here must be non-null in the row. ToString on DBNull gives an empty
            // string.
            this.GridCol_ID = Convert.ToInt32(dr["cvgcs_id"]);
            this.GridCol_Nome = dr["cvgcs_nome"].ToString();
            this.GridCol_Observacoes = dr["cvgcs_observacoes"].ToString();
            this.GridCol_Qtde_Maxima = Convert.ToDecimal(dr["cvgcs_qdte_maxima"]);
            this.GridCol_Qtde_Minima_Pedidos = Convert.ToInt32(dr["cvgcs_qtde_minima_pedidos"]);

            // Both loaders filter on myGrupo_Consumivel.ID, so they must run after the handle
            // above is built.
            Carregar_Rol();
            Carregar_Excedente();
        }
        //-----------------------------------------------------------------------------------------
        public DataTable Pegar_Codigos_Clientes(ConexaoSqlClient objConexao)
        {
            // Runs on the connection passed in, not on myConexao, filtered by the group's vigência
            // ID. It returns the first result table as it comes back.
            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Contrato_Vigencia_Pegar_Codigos_Clientes");
            objSP.Adicionar_Parametro("@ctrvg_id", SqlDbType.Int, myGrupo_Consumivel.Vigencia_ID, false);
            objConexao.Carregar_Stored_Procedure(objSP);
            return objSP.Retorno_DataSet.Tables[0];
        }

        //-----------------------------------------------------------------------------------------
        public void Carregar_Rol()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Contrato_Vigencia_Grupo_Consumo_Carregar_Rol");
            objSP.Adicionar_Parametro("@cvgcr_cvgcs_id", SqlDbType.Int, myGrupo_Consumivel.ID, false);
            myConexao.Carregar_Stored_Procedure(objSP);

            // A new list on every call, so a reload replaces the entries rather than appending to
            // them.
            myGrupo_Consumo_Rol = new List<Contrato_Vigencia_Grupo_Consumo_Rol>();
            foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                Contrato_Vigencia_Grupo_Consumo_Rol objRol = new Contrato_Vigencia_Grupo_Consumo_Rol(mySessao);
                objRol.Carregar(dr);
                myGrupo_Consumo_Rol.Add(objRol);
            }

            // Assigning the filled list back through the property raises PropertyChanged once,
            // after every row is in.
            Grupo_Consumo_Rol = myGrupo_Consumo_Rol;
        }
        //-----------------------------------------------------------------------------------------
        public Exception Adicionar_ao_Rol(clsProduto objProduto)
        {
            // Returns null on success or the caught exception. Grupo_Consumo_Rol is not updated
            // here.
            Exception ex = null;

            try
            {
                clsContrato_Vigencia_Grupo_Consumivel_Rol objRol = new clsContrato_Vigencia_Grupo_Consumivel_Rol(mySessao, myConexao);
                objRol.Grupo_Consumivel = myGrupo_Consumivel;
                objRol.Produto = objProduto;
                objRol.Inserir();
            }
            catch (Exception ex_rol)
            {
                ex = ex_rol;
            }

            return ex;
        }
        //-----------------------------------------------------------------------------------------
        public Exception Remover_do_Rol(clsContrato_Vigencia_Grupo_Consumivel_Rol objRol)
        {
            Exception ex = null;

            try
            {
                // Deletes through a new handle that carries only the ID and uses this instance's
                // connection. Nothing else on objRol is read.
                clsContrato_Vigencia_Grupo_Consumivel_Rol objRol_Excluir = new clsContrato_Vigencia_Grupo_Consumivel_Rol(mySessao, myConexao);
                objRol_Excluir.ID = objRol.ID;
                objRol_Excluir.Excluir();
            }
            catch (Exception ex_rol)
            {
                ex = ex_rol;
            }

            return ex;
        }
        //----------------------------------------------------------------------------------
        public void Carregar_Excedente()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Contrato_Vigencia_Grupo_Consumo_Carregar_Excedente");
            objSP.Adicionar_Parametro("@cvgce_cvgcs_id", SqlDbType.Int, myGrupo_Consumivel.ID, false);
            myConexao.Carregar_Stored_Procedure(objSP);

            // Built as a new list, as in Carregar_Rol, then raised once through the property after
            // the loop.
            myGrupo_Consumo_Excedente = new List<Contrato_Vigencia_Grupo_Consumo_Excedente>();
            foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                Contrato_Vigencia_Grupo_Consumo_Excedente objSKU = new Contrato_Vigencia_Grupo_Consumo_Excedente(mySessao);
                objSKU.Carregar(dr);
                myGrupo_Consumo_Excedente.Add(objSKU);
            }

            Grupo_Consumo_Excedente = myGrupo_Consumo_Excedente;
        }
        //----------------------------------------------------------------------------------
        public Exception Adicionar_SKU_Excedente(clsProduto objProduto, decimal Qtde_Multipla)
        {
            // Qtde_Multipla is stored as given, with no range check here. Like the rol methods,
            // this returns null or the caught exception and does not refresh
            // Grupo_Consumo_Excedente.
            Exception ex = null;

            try
            {
                clsContrato_Vigencia_Grupo_Consumivel_Excedente objSKU = new clsContrato_Vigencia_Grupo_Consumivel_Excedente(mySessao, myConexao);
                objSKU.Grupo_Consumivel = myGrupo_Consumivel;
                objSKU.Produto = objProduto;
                objSKU.Quantidade_Multipla = Qtde_Multipla;
                objSKU.Inserir();
            }
            catch (Exception ex_rol)
            {
                ex = ex_rol;
            }

            return ex;
        }
        //----------------------------------------------------------------------------------
        public Exception Remover_SKU_Excedente(clsContrato_Vigencia_Grupo_Consumivel_Excedente objSKU)
        {
            Exception ex = null;

            try
            {
                // Only objSKU.ID is read. The delete runs on this instance's connection.
                clsContrato_Vigencia_Grupo_Consumivel_Excedente objSKU_Excluir = new clsContrato_Vigencia_Grupo_Consumivel_Excedente(mySessao, myConexao);
                objSKU_Excluir.ID = objSKU.ID;
                objSKU_Excluir.Excluir();
            }
            catch (Exception ex_rol)
            {
                ex = ex_rol;
            }

            return ex;
        }
    }
}

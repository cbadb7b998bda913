/*
 * Loads one cost or revenue centre apportionment profile, and the items it owns, through stored
 * procedures on the connection held by the base class. Carregar looks the profile up by ID and
 * Carregar_Por_Nome looks it up by name. Both copy the first returned row into the properties with
 * _Carregar_Campos, then fill Itens with _Carregar_Itens, which makes one more database call per
 * item. Each lookup returns true only when the profile query returned at least one row, and leaves
 * the object unchanged otherwise.
 */
using System;
using System.Collections.Generic;
using CALTARIX;
using CALTARIX.Exceptions;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe que representa um perfil de rateio entre centros de custo ou receita
    /// </summary>

    public class clsCentro_Custo_Receita_Perfil : ClasseBase
    {

        #region Propriedades

        public string ID { get; set; } = string.Empty;

        public string Nome { get; set; } = string.Empty;

        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Only code inside the class can replace Itens, but outside code can still add or remove
        /// entries in the list it gets back.
        /// </summary>
        public List<clsCentro_Custo_Receita_Perfil_Item> Itens { get; private set; } = new List<clsCentro_Custo_Receita_Perfil_Item>();
        #endregion

        #region Construtores

        public clsCentro_Custo_Receita_Perfil(clsSessao objSessao) : base(objSessao) { }
        public clsCentro_Custo_Receita_Perfil(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsCentro_Custo_Receita_Perfil(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Metodos Públicos

        private void Salvar()
        {
        }


        /// <summary>
        /// Throws the translated CampoNaoPreenchido error before any database call when ID is null,
        /// empty or whitespace. Database failures are rethrown through Erros.Traduzir_Erro. A
        /// missing profile is not an error and just yields false.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsCentro_Custo_Receita_Perfil_Carregar");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Char, this.ID);
            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objSP.Retorno_DataSet);
                // Items are loaded only when the profile row exists. They reuse this object's
                // connection.
                _Carregar_Itens();
            }
            // The count is read again after loading, so the result is true exactly when the branch
            // above ran.
            bool s = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return s;
        }


        public bool Carregar_Por_Nome()
        {
            if (string.IsNullOrWhiteSpace(this.Nome))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Nome"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCentro_Custo_Receita_Perfil_Carregar_Por_Nome");
            // The name is sent as Char, so trailing blanks may matter for the match.
            objSP.Adicionar_Parametro("@cctpl_nome", SqlDbType.Char, this.Nome);
            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
                _Carregar_Itens();
            }
            bool s = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return s;
        }

        #endregion

        #region Metodos Privados

        /// <summary>
        /// Reads only the first row of the first table, so any further rows are ignored. Callers
        /// must first check that the row exists, because Rows[0] throws on an empty table. ID is
        /// overwritten from cctpl_id, which matters after Carregar_Por_Nome, where ID was not set
        /// before the call.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            // Sets the base-class loaded flag, and only on a found row, never on a miss.
            this.myCarregado = true;

            this.ID = dsQry.Tables[0].Rows[0]["cctpl_id"].ToString();
            this.Nome = dsQry.Tables[0].Rows[0]["cctpl_nome"].ToString();
            this.Observacoes = dsQry.Tables[0].Rows[0]["cctpl_memo"].ToString();

        }


        private void _Carregar_Itens()
        {
            var objSP = new Stored_Procedure("sp_EVRANO_clsCentro_Custo_Receita_Perfil_Carregar_Itens");
            // ID is sent as Int here but as Char in Carregar, so it must hold a whole number.
            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, this.ID);
            this.myConexao.Carregar_Stored_Procedure(objSP);
   
            // A fresh list is made on each load, so calling Carregar again replaces the items
            // instead of appending to them.
            this.Itens = new List<clsCentro_Custo_Receita_Perfil_Item>();
            // Each row supplies only the item's cctpi_id. The item then runs its own Carregar on
            // the shared session and connection, so a profile with 3 items costs 4 database calls
            // in all.
            foreach (DataRow linha in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                var objItem = new clsCentro_Custo_Receita_Perfil_Item(this.mySessao, this.myConexao);
                objItem.ID = linha["cctpi_id"].ToString();
                objItem.Carregar();
                this.Itens.Add(objItem);
            }

            objSP = null;

        }
        #endregion

    }
}

/*
 * Represents one application page record together with its list of typed arguments. Inserir writes
 * a page under a caller-supplied ID. Carregar reads it back through a procedure that returns two
 * result sets, the page row first and its arguments second, and _Carregar_Campos turns these into
 * fields and Pagina_Args entries. Pegar_Valor then converts each argument's text into the type its
 * row named.
 */
using CALTARIX.ConexaoSqlClient;
using CALTARIX.Exceptions;
using CALTARIX.Methods;
using CALTARIX.Sessao;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace BriveVan.Objetos
{
    public class clsPagina : ClasseBase
    {
        #region Variáveis de propriedades
        /// <summary>
        /// Supplied by the caller, not generated. Inserir and Carregar both throw when it is blank.
        /// </summary>
        private string myID = string.Empty;
        private string myPagina = string.Empty;
        private string myNamespace = string.Empty;
        private string myDescricao = string.Empty;
        private bool myPossui_CRUD = false;
        private bool myPossui_Impressao = false;
        #endregion
        #region Propriedades públicas

        public string ID
        {
            get => myID;
            set => myID = value;
        }

        public string Pagina
        {
            get => myPagina;
            set => myPagina = value;
        }

        public string Namespace
        {
            get => myNamespace;
            set => myNamespace = value;
        }

        public string Descricao
        {
            get => myDescricao;
            set => myDescricao = value;
        }

        public bool Possui_CRUD
        {
            get => myPossui_CRUD;
            set => myPossui_CRUD = value;
        }

        public bool Possui_Impressao
        {
            get => myPossui_Impressao;
            set => myPossui_Impressao = value;
        }

        /// <summary>
        /// Replaced with a new list on every load, so a list taken before a reload keeps the old
        /// arguments. Inserir does not save the arguments.
        /// </summary>
        public List<Pagina_Args> Args { get; private set; } = new List<Pagina_Args>();

        #endregion

        #region Construtores
        public clsPagina(clsSessao objSessao) : base(objSessao) { }
        public clsPagina(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsPagina(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion Construtores

        #region CRUD
        private void Salvar()
        {
        }

        /// <summary>
        /// Throws when ID is blank, then inserts with the values as they stand. myCarregado is set
        /// only after the procedure returns without error.
        /// </summary>
        public void Inserir()
        {
            if (myID.Trim() == string.Empty)
            {
                throw Exceptions.Erros.Traduzir_Erro(
                    new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_clsPagina_Inserir");
            objSP.Adicionar_Parametro("@awrpg_id", SqlDbType.VarChar, myID);
            objSP.Adicionar_Parametro("@awrpg_pagina", SqlDbType.VarChar, myPagina);
            objSP.Adicionar_Parametro("@awrpg_namespace", SqlDbType.VarChar, myNamespace);
            objSP.Adicionar_Parametro("@awrpg_descricao", SqlDbType.VarChar, myDescricao);
            objSP.Adicionar_Parametro("@awrpg_possui_crud", SqlDbType.Bit, myPossui_CRUD);
            objSP.Adicionar_Parametro("@awrpg_possui_impressao", SqlDbType.Bit, myPossui_Impressao);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                myCarregado = true;
            }
            catch (Exception e)
            {
                throw Exceptions.Erros.Traduzir_Erro(e);
            }
        }

        /// <summary>
        /// Fills the fields and returns true when a row is found. Returns false and leaves the
        /// fields unchanged otherwise. The DataSet is disposed before returning.
        /// </summary>
        public bool Carregar()
        {
            if (myID.Trim() == string.Empty)
            {
                throw Exceptions.Erros.Traduzir_Erro(
                    new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsMenu_Pagina_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Char, myID);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Exceptions.Erros.Traduzir_Erro(e);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool bOK = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bOK;
        }

        /// <summary>
        /// Text fields are trimmed, but the ID is kept as read. The two flags are cast straight
        /// from the row, so those columns must hold non-NULL bits, or the cast throws.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["awrpg_id"].ToString();
            myPagina = dsQry.Tables[0].Rows[0]["awrpg_pagina"].ToString().Trim();
            myNamespace = dsQry.Tables[0].Rows[0]["awrpg_namespace"].ToString().Trim();
            myDescricao = dsQry.Tables[0].Rows[0]["awrpg_descricao"].ToString().Trim();
            myPossui_CRUD = (bool)dsQry.Tables[0].Rows[0]["awrpg_possui_crud"];
            myPossui_Impressao = (bool)dsQry.Tables[0].Rows[0]["awrpg_possui_impressao"];

            Args = new List<Pagina_Args>();
            if(dsQry.Tables[1].Rows.Count > 0)
            {
                foreach(DataRow r in dsQry.Tables[1].Rows)
                {
                    Pagina_Args objArg = new Pagina_Args();
                    // Type text is matched exactly and case-sensitively against "string", "int",
                    // "double" and "bool". Anything else, for example "Int", leaves Tipo at
                    // tpDesconhecido, and Pegar_Valor then returns the raw text.
                    if(r["pgarg_tipo"].ToString() == "string") objArg.Tipo = Pagina_Args.tpTipo.tpString;
                    else
                    if (r["pgarg_tipo"].ToString() == "int") objArg.Tipo = Pagina_Args.tpTipo.tpInt;
                    else
                    if (r["pgarg_tipo"].ToString() == "double") objArg.Tipo = Pagina_Args.tpTipo.tpDouble;
                    else
                    if (r["pgarg_tipo"].ToString() == "bool") objArg.Tipo = Pagina_Args.tpTipo.tpBool;
                    objArg.Valor = r["pgarg_valor"].ToString();
                    Args.Add(objArg);
                }
            }
        }
        #endregion

        #region Sub-Classes
        /// <summary>
        /// One page argument: its declared type, and its value kept as text until Pegar_Valor
        /// converts it.
        /// </summary>
        public class Pagina_Args
        {
            public enum tpTipo
            {
                tpDesconhecido,
                tpString,
                tpInt,
                tpDouble,
                tpBool
            }
            public tpTipo Tipo { get; set; } = tpTipo.tpDesconhecido;

            public string Valor { get; set; } = string.Empty;

            /// <summary>
            /// Converts Valor using the current culture. tpDouble yields a decimal through
            /// Convert.ToDecimal, not a double. Bad text throws a FormatException, for example
            /// "abc" as tpInt or "1" as tpBool, since Convert.ToBoolean only accepts true or false
            /// text.
            /// </summary>
            public object Pegar_Valor()
            {
                if (Tipo == tpTipo.tpString) return Valor;
                else
                if (Tipo == tpTipo.tpInt) return Convert.ToInt32(Valor);
                else
                if (Tipo == tpTipo.tpDouble) return Convert.ToDecimal(Valor);
                else
                if (Tipo == tpTipo.tpBool) return Convert.ToBoolean(Valor);
                else
                    return Valor;
            }
        }

        #endregion
    }
}

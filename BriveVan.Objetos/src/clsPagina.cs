/*
 * Reads and writes one record of awrpg_ columns, keyed by a text ID the caller chooses, together
 * with its list of typed arguments. Inserir writes a new record using the ID already set. Carregar
 * reads the record and its arguments as two result sets, and _Carregar_Campos rebuilds Args from
 * the second one. Each Pagina_Args keeps its value as text and converts it only when Pegar_Valor
 * is called.
 */
using CALTARIX;
using Exceptions = CALTARIX.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsPagina : ClasseBase
    {
        #region "Propriedades"

        private string myID = string.Empty;
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        private string myPagina = string.Empty;
        public string Pagina
        {
            get { return myPagina; }
            set { myPagina = value; }
        }

        private string myNamespace = string.Empty;
        public string Namespace
        {
            get { return myNamespace; }
            set { myNamespace = value; }
        }

        private string myDescricao = string.Empty;
        public string Descricao
        {
            get { return myDescricao; }
            set { myDescricao = value; }
        }

        private bool myPossui_CRUD = false;
        public bool Possui_CRUD
        {
            get { return myPossui_CRUD; }
            set { myPossui_CRUD = value; }
        }

        private bool myPossui_Impressao = false;
        public bool Possui_Impressao
        {
            get { return myPossui_Impressao; }
            set { myPossui_Impressao = value; }
        }

        /// <summary>
        /// The private setter means only loading replaces the list. Each load builds a new list, so
        /// arguments from an earlier load never pile up.
        /// </summary>
        public List<Pagina_Args> Args { get; private set; } = new List<Pagina_Args>();

        /// <summary>
        /// Holds one argument as text plus a type tag; the text is converted only when Pegar_Valor
        /// runs.
        /// </summary>
        public class Pagina_Args
        {
            public enum tpTipo
            {
                /// <summary>
                /// As the first member this is the default, so an argument whose type text matches
                /// no known name keeps this tag.
                /// </summary>
                tpDesconhecido,
                tpString,
                tpInt,
                tpDouble,
                tpBool
            }

            public tpTipo Tipo { get; set; }

            public string Valor { get; set; } = string.Empty;

            /// <summary>
            /// Converts Valor according to Tipo. tpDouble yields a decimal, not a double, and
            /// number parsing follows the current culture. Text that does not parse, such as "abc"
            /// for tpInt, throws FormatException, and an unknown type returns the text unchanged.
            /// </summary>
            public object Pegar_Valor()
            {
                if(Tipo == tpTipo.tpString)
                {
                    return this.Valor;
                }
                else if(Tipo == tpTipo.tpInt)
                {
                    return Convert.ToInt32(this.Valor);
                }
                else if (Tipo == tpTipo.tpDouble)
                {
                    return Convert.ToDecimal(this.Valor);
                }
                else if (Tipo == tpTipo.tpBool)
                {
                    // Convert.ToBoolean accepts only "true" or "false" text, in any case, so "1"
                    // throws FormatException.
                    return Convert.ToBoolean(this.Valor);
                }
                else
                {
                    return this.Valor;
                }
            }
        }

        #endregion

        #region "Construtores"

        public clsPagina(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsPagina(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsPagina(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        private void Salvar()
        {

        }

        /// <summary>
        /// The caller must set ID first, because no key is generated or returned. myCarregado is
        /// set only after the procedure succeeds, and a failure is rethrown through Traduzir_Erro.
        /// </summary>
        public void Inserir()
        {
            if (this.myID.Trim() == string.Empty)
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure sp = new Stored_Procedure("sp_clsPagina_Inserir");
            sp.Adicionar_Parametro("@awrpg_id", SqlDbType.VarChar, myID);
            sp.Adicionar_Parametro("@awrpg_pagina", SqlDbType.VarChar, myPagina);
            sp.Adicionar_Parametro("@awrpg_namespace", SqlDbType.VarChar, myNamespace);
            sp.Adicionar_Parametro("@awrpg_descricao", SqlDbType.VarChar, myDescricao);
            sp.Adicionar_Parametro("@awrpg_possui_crud", SqlDbType.Bit, myPossui_CRUD);
            sp.Adicionar_Parametro("@awrpg_possui_impressao", SqlDbType.Bit, myPossui_Impressao);

            try
            {
                myConexao.Executar_Stored_Procedure(sp);
                myCarregado = true;
            }
            catch (Exception err)
            {
                throw Exceptions.Erros.Traduzir_Erro(err);
            }
        }

        /// <summary>
        /// The procedure must return two result sets, the record and then its arguments, because
        /// _Carregar_Campos reads both tables.
        /// </summary>
        public bool Carregar()
        {
            if (this.myID.Trim() == string.Empty)
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure sp = new Stored_Procedure("sp_clsMenu_Pagina_Carregar_ID");
            sp.Adicionar_Parametro("@ID", SqlDbType.Char, this.myID);
            try
            {
                myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception err)
            {
                throw Exceptions.Erros.Traduzir_Erro(err);
            }

            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(sp.Retorno_DataSet);
            }

            bool Retorno = (sp.Retorno_DataSet.Tables[0].Rows.Count > 0);
            sp.Retorno_DataSet.Dispose();
            sp = null;
            return Retorno;
        }

        /// <summary>
        /// The text fields are trimmed but the ID is not. The bit columns are unboxed with a cast,
        /// so a NULL in either one throws InvalidCastException.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["awrpg_id"].ToString();
            myPagina = dsQry.Tables[0].Rows[0]["awrpg_pagina"].ToString().Trim();
            myNamespace = dsQry.Tables[0].Rows[0]["awrpg_namespace"].ToString().Trim();
            myDescricao = dsQry.Tables[0].Rows[0]["awrpg_descricao"].ToString().Trim();
            myPossui_CRUD = (bool)dsQry.Tables[0].Rows[0]["awrpg_possui_crud"];
            myPossui_Impressao = (bool)dsQry.Tables[0].Rows[0]["awrpg_possui_impressao"];

            Args = new List<Pagina_Args>();
            // Tables[1] must exist even when it has no rows. An empty table leaves Args as the new
            // empty list.
            if (dsQry.Tables[1].Rows.Count > 0)
            {
                foreach (DataRow l in dsQry.Tables[1].Rows)
                {
                    Pagina_Args n = new Pagina_Args();
                    // Type names are matched exactly and with case. "String" or "float" leaves
                    // Tipo at tpDesconhecido, and Pegar_Valor then returns the raw text.
                    if(l["pgarg_tipo"].ToString() == "string")
                    {
                        n.Tipo = Pagina_Args.tpTipo.tpString;
                    }
                    else if (l["pgarg_tipo"].ToString() == "int")
                    {
                        n.Tipo = Pagina_Args.tpTipo.tpInt;
                    }
                    else if (l["pgarg_tipo"].ToString() == "double")
                    {
                        n.Tipo = Pagina_Args.tpTipo.tpDouble;
                    }
                    else if (l["pgarg_tipo"].ToString() == "bool")
                    {
                        n.Tipo = Pagina_Args.tpTipo.tpBool;
                    }

                    // Valor is stored as text whatever the type, so a bad value shows up only
                    // later, when Pegar_Valor converts it.
                    n.Valor = l["pgarg_valor"].ToString();
                    Args.Add(n);
                }

            }
        }
    }
}

/*
 * Describes a page record with its flags and a list of typed arguments, stored and read through
 * stored procedures on the inherited connection. Inserir writes a new row under an ID that the
 * caller must supply. Carregar fetches by ID in DataSet mode and passes the result to
 * _Carregar_Campos, which reads the page from the first table and rebuilds Args from the second.
 * Each Pagina_Args keeps its value as text and converts it on demand through Pegar_Valor,
 * according to its Tipo.
 */
using EVRANO;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos
{

    public class clsPagina : ClasseBase
    {
        #region Atributos

        private string myID = string.Empty;
        private string myPagina = string.Empty;
        private string myNamespace = string.Empty;
        private string myDescricao = string.Empty;
        private bool myPossui_CRUD = false;
        private bool myPossui_Impressao = false;

        public string ID { 
            get => myID; 
            set => myID = value; 
        } 
        
        public string Pagina { 
            get => myPagina; 
            set => myPagina = value; 
        } 

        public string Namespace { 
            get => myNamespace; 
            set => myNamespace = value; 
        } 

        public string Descricao { 
            get => myDescricao; 
            set => myDescricao = value; 
        } 

        public bool Possui_CRUD { 
            get => myPossui_CRUD; 
            set => myPossui_CRUD = value; 
        } 

        public bool Possui_Impressao { 
            get => myPossui_Impressao; 
            set => myPossui_Impressao = value; 
        } 

        #endregion

        #region Objetos

        /// <summary>
        /// Each load replaces the list instead of appending to it, so it holds only the arguments
        /// from the last read; callers can still add items, since only the setter is private.
        /// </summary>
        public List<Pagina_Args> Args { get; private set; } = new List<Pagina_Args>();

        #endregion

        #region Construtor

        public clsPagina( clsSessao objSessao ) : base( objSessao ) { }

        public clsPagina( clsSessao objSessao, string sString_Conexao ) : base( objSessao, sString_Conexao ) { }

        public clsPagina( clsSessao objSessao, ConexaoSqlClient objConexao ) : base( objSessao, objConexao ) { }

        #endregion

        #region Métodos

        private void Salvar()
        {
        }


        public void Inserir()
        {
            // The key is not generated here: a blank ID is refused, and the given one is sent as
            // @awrpg_id.
            if (myID.Trim() == string.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsPagina_Inserir");
            objSP.Adicionar_Parametro("@awrpg_id", SqlDbType.VarChar, myID, false);
            objSP.Adicionar_Parametro("@awrpg_pagina", SqlDbType.VarChar, myPagina, false);
            objSP.Adicionar_Parametro("@awrpg_namespace", SqlDbType.VarChar, myNamespace, false);
            objSP.Adicionar_Parametro("@awrpg_descricao", SqlDbType.VarChar, myDescricao, false);
            objSP.Adicionar_Parametro("@awrpg_possui_crud", SqlDbType.Bit, myPossui_CRUD, false);
            objSP.Adicionar_Parametro("@awrpg_possui_impressao", SqlDbType.Bit, myPossui_Impressao, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                // The record is marked loaded only after the procedure runs without error;
                // failures are rethrown through Erros.Traduzir_Erro.
                myCarregado = true;
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
        }

        public bool Carregar()
        {
            if (myID.Trim() == string.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsMenu_Pagina_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Char, myID, false);
            try
            {
                // DataSet mode is requested because the result is read as two tables: the page row
                // and its argument rows.
                myConexao.Carregar_Stored_Procedure( objSP, ConexaoSqlClient.eTipo_Retorno_SP.tpComando_DataSet );
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
            // With no page row, the fields and Args stay unchanged and the method returns false.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }


            var bCarregou = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bCarregou;
        }
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            // Text columns are trimmed, so a padded value such as "Home   " becomes "Home"; the ID
            // is kept exactly as returned.
            myID = dsQry.Tables[0].Rows[0]["awrpg_id"].ToString();
            myPagina = dsQry.Tables[0].Rows[0]["awrpg_pagina"].ToString().Trim();
            myNamespace = dsQry.Tables[0].Rows[0]["awrpg_namespace"].ToString().Trim();
            myDescricao = dsQry.Tables[0].Rows[0]["awrpg_descricao"].ToString().Trim();
            // The direct casts require non-null bit columns; a DBNull value raises
            // InvalidCastException.
            myPossui_CRUD = (bool)dsQry.Tables[0].Rows[0]["awrpg_possui_crud"];
            myPossui_Impressao = (bool)dsQry.Tables[0].Rows[0]["awrpg_possui_impressao"];

            // The dataset must contain a second table; a page with no argument rows ends with an
            // empty Args list.
            Args = new List<Pagina_Args>();
            if( dsQry.Tables[1].Rows.Count > 0 )
            {
                foreach (DataRow r in dsQry.Tables[1].Rows)
                {
                    Pagina_Args arg = new Pagina_Args();
                    
                    // Matching is exact and case-sensitive, so "Int" or "float" match nothing and
                    // leave Tipo as tpDesconhecido.
                    if( r["pgarg_tipo"].ToString() == "string") arg.Tipo = Pagina_Args.tpTipo.tpString;
                    else if( r["pgarg_tipo"].ToString() == "int") arg.Tipo = Pagina_Args.tpTipo.tpInt;
                    else if( r["pgarg_tipo"].ToString() == "double") arg.Tipo = Pagina_Args.tpTipo.tpDouble;
                    else if( r["pgarg_tipo"].ToString() == "bool") arg.Tipo = Pagina_Args.tpTipo.tpBool;
                    
                    // The value is always stored as text; conversion waits until Pegar_Valor.
                    arg.Valor = r["pgarg_valor"].ToString();
                    
                    Args.Add(arg);
                }
            }
        }

        #endregion

        #region Classes Aninhadas

        public class Pagina_Args
        {
            public enum tpTipo
            {
                /// <summary>
                /// Default for any argument whose type text matched none of the known names.
                /// </summary>
                tpDesconhecido,
                tpString,
                tpInt,
                tpDouble,
                tpBool
            }

            public tpTipo Tipo { get; set; } = tpTipo.tpDesconhecido;
            public string Valor { get; set; } = string.Empty;
            
            public Pagina_Args() { }

            #region Métodos

            /// <summary>
            /// Converts Valor according to Tipo using Convert, which follows the current culture:
            /// for tpDouble, "1,5" reads as 1.5 under a comma-decimal culture. For tpInt, "abc"
            /// throws FormatException, and so does "1" for tpBool. String and unknown types return
            /// the raw text.
            /// </summary>
            public object Pegar_Valor()
            {
                if( Tipo == tpTipo.tpString ) return Valor;
                else if( Tipo == tpTipo.tpInt ) return Convert.ToInt32( Valor );
                else if( Tipo == tpTipo.tpDouble ) return Convert.ToDouble( Valor );
                else if( Tipo == tpTipo.tpBool ) return Convert.ToBoolean( Valor );
                else return Valor;
            }

            #endregion
        }

        #endregion
    }

}

/*
 * Moves one record of id, name and colour between this object and the database using stored
 * procedures on the inherited connection myConexao. On save the colour is written both as a signed
 * ARGB integer and as a Win32 colour value without alpha, and on load it is rebuilt from the ARGB
 * column only. Carregar copies the first returned row in through _Carregar_Campos. Salvar inserts
 * or updates depending on whether ID is blank and records the new key after an insert. Excluir
 * deletes by ID, and Carregar_Todos returns the listing DataSet for a given connection.
 */
using System;
using System.Data;
using System.Drawing;
using CALTARIX;

namespace BriveVan.Objetos
{
    public class clsStatus_Projeto : ClasseBase
    {
        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        /// <summary>
        /// Defaults to white, so an unsaved record whose colour was never set is written as ARGB
        /// -1.
        /// </summary>
        public Color Cor { get; set; } = System.Drawing.Color.White;

        public clsStatus_Projeto(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsStatus_Projeto(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsStatus_Projeto(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Validates ID, runs the lookup, fills the properties on a hit and reports whether one
        /// happened. The result DataSet is disposed before returning.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            //***** Stored Procedure *****//
            Stored_Procedure clsStored_Procedure = new Stored_Procedure("sp_clsStatus_Projeto_Carregar_ID");
            clsStored_Procedure.Adicionar_Parametro("@stprj_id", SqlDbType.Int, ID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(clsStored_Procedure);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }

            // Extra rows, if any, are not read.
            if (clsStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(clsStored_Procedure.Retorno_DataSet);
            }

            bool bReturno = clsStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            clsStored_Procedure.Retorno_DataSet.Dispose();
            return bReturno;
        }

        /// <summary>
        /// Sets myCarregado first, then id, name and colour from row 0.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["stprj_id"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["stprj_nome"].ToString();
            // A stored value of -16777216 yields opaque black; a NULL value, once it has become an
            // empty string, makes Convert.ToInt32 throw a FormatException.
            Cor = Color.FromArgb(Convert.ToInt32(dsQry.Tables[0].Rows[0]["stprj_cor_argb"].ToString()));
        }

        public void Salvar()
        {
            Stored_Procedure clsStored_Procedure;

            //código de inserção    
            if (string.IsNullOrWhiteSpace(ID))
            {
                clsStored_Procedure = new Stored_Procedure("sp_clsStatus_Projeto_Salvar_Inserir");
                clsStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            //código de alteração
            else
            {
                clsStored_Procedure = new Stored_Procedure("sp_clsStatus_Projeto_Salvar_Atualizar");
                clsStored_Procedure.Adicionar_Parametro("@stprj_id", SqlDbType.Int, ID, false);
            }

            //código
            clsStored_Procedure.Adicionar_Parametro("@stprj_nome", SqlDbType.Char, Nome, false);
            // Opaque blue (0,0,255) is -16776961 as ARGB.
            clsStored_Procedure.Adicionar_Parametro("@stprj_cor_argb", SqlDbType.Int, Cor.ToArgb(), false);
            // The same blue is 16711680 as Win32, because blue occupies the third byte and alpha
            // is dropped.
            clsStored_Procedure.Adicionar_Parametro("@stprj_cor_win32", SqlDbType.Int, ColorTranslator.ToWin32(Cor), false);

            try
            {
                myConexao.Executar_Stored_Procedure(clsStored_Procedure);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }

            // ID was blank on entry only on the insert path, so this takes the returned key then.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = clsStored_Procedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Nothing on the object is reset after the row is deleted.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            //***** Stored Procedure *****//
            Stored_Procedure clsStored_Procedure = new Stored_Procedure("sp_clsStatus_Projeto_Excluir");
            clsStored_Procedure.Adicionar_Parametro("@stprj_id", SqlDbType.Int, ID, false);
           
            try
            {
                myConexao.Executar_Stored_Procedure(clsStored_Procedure);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }  
        }

        /// <summary>
        /// No translation through Traduzir_Erro; the returned DataSet belongs to the caller.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            //***** Stored Procedure *****// 
            Stored_Procedure clsStored_Procedure = new Stored_Procedure("sp_clsStatus_Projeto_Carregar_Todos");

            objConexao.Carregar_Stored_Procedure(clsStored_Procedure);

            return clsStored_Procedure.Retorno_DataSet;
        }


    }
}

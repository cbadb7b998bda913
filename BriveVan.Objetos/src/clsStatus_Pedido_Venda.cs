/*
 * Keeps one record of id, name and display colour in step with the database through stored
 * procedures on myConexao. The colour is stored in two integer forms: a signed ARGB value, which
 * Carregar reads back, and a Win32 colour value, which is only written. Carregar fills the
 * properties from the first returned row when ID matches one, and Salvar inserts or updates
 * depending on whether ID is blank, taking the new key into ID after an insert. Excluir deletes by
 * ID, and the static Carregar_Todos returns the listing DataSet.
 */
using System;
using System.Data;
using System.Drawing;
using CALTARIX;

namespace BriveVan.Objetos
{
    public class clsStatus_Pedido_Venda : ClasseBase
    {
        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        /// <summary>
        /// White until Carregar runs, and also what Salvar writes for a new record whose colour was
        /// never set.
        /// </summary>
        public Color Cor { get; set; } = System.Drawing.Color.White;

        public clsStatus_Pedido_Venda(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsStatus_Pedido_Venda(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsStatus_Pedido_Venda(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// A blank ID throws before the database is reached; false means no row matched, and the
        /// properties are then left unchanged.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            //***** Stored Procedure *****//
            Stored_Procedure clsStored_Procedure = new Stored_Procedure("sp_clsStatus_Pedido_Venda_Carregar_ID");
            clsStored_Procedure.Adicionar_Parametro("@slost_id", SqlDbType.Int, ID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(clsStored_Procedure);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }

            if (clsStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(clsStored_Procedure.Retorno_DataSet);
            }

            bool bReturno = clsStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // All needed values have already been copied, so the DataSet can be released here.
            clsStored_Procedure.Retorno_DataSet.Dispose();
            return bReturno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["slost_id"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["slost_nome"].ToString();
            // The ARGB integer is rebuilt as a Color: -1 gives opaque white, -65536 gives opaque
            // red. A NULL column becomes an empty string, which Convert.ToInt32 rejects with a
            // FormatException.
            Cor = Color.FromArgb(Convert.ToInt32(dsQry.Tables[0].Rows[0]["slost_cor_argb"].ToString()));
        }

        public void Salvar()
        {
            Stored_Procedure clsStored_Procedure;

            //código de inserção    
            if (string.IsNullOrWhiteSpace(ID))
            {
                clsStored_Procedure = new Stored_Procedure("sp_clsStatus_Pedido_Venda_Salvar_Inserir");
                clsStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            //código de alteração
            else
            {
                clsStored_Procedure = new Stored_Procedure("sp_clsStatus_Pedido_Venda_Salvar_Atualizar");
                clsStored_Procedure.Adicionar_Parametro("@slost_id", SqlDbType.Int, ID, false);
            }

            //código
            clsStored_Procedure.Adicionar_Parametro("@slost_nome", SqlDbType.Char, Nome, false);
            // ToArgb packs alpha in the high byte, so opaque colours are negative: white is -1 and
            // red is -65536.
            clsStored_Procedure.Adicionar_Parametro("@slost_cor_argb", SqlDbType.Int, Cor.ToArgb(), false);
            // ToWin32 drops alpha and orders the bytes as red, green, blue from low to high: red
            // gives 255 and white gives 16777215.
            clsStored_Procedure.Adicionar_Parametro("@slost_cor_win32", SqlDbType.Int, ColorTranslator.ToWin32(Cor), false);

            try
            {
                myConexao.Executar_Stored_Procedure(clsStored_Procedure);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }

            // Runs only after an insert; the returned key replaces the blank ID.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = clsStored_Procedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Needs a non-blank ID; the object keeps its values after the delete.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            //***** Stored Procedure *****//
            Stored_Procedure clsStored_Procedure = new Stored_Procedure("sp_clsStatus_Pedido_Venda_Excluir");
            clsStored_Procedure.Adicionar_Parametro("@slost_id", SqlDbType.Int, ID, false);
           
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
        /// Exceptions pass through untranslated; the caller disposes the DataSet.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            //***** Stored Procedure *****// 
            Stored_Procedure clsStored_Procedure = new Stored_Procedure("sp_clsStatus_Pedido_Venda_Carregar_Todos");

            objConexao.Carregar_Stored_Procedure(clsStored_Procedure);

            return clsStored_Procedure.Retorno_DataSet;
        }


    }
}

/*
 * Manages named, coloured tags for pre-documents, one database row per tag. Carregar reads a tag
 * by ID, and Salvar inserts or updates depending on whether ID is empty. Excluir deletes a tag by
 * ID, and the static Carregar_Todos returns the raw DataSet of all tags. The colour round-trips as
 * its ARGB integer.
 */
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using System;
using System.Data;
using System.Drawing;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    public class clsPre_DFe_NFe_Marcacoes : ClasseBase
    {
        /// <summary>
        /// Empty means the tag is not yet stored. Salvar then inserts it and fills this property
        /// from the returned key.
        /// </summary>
        public string ID { get; set; } = System.String.Empty;
        public string Nome { get; set; } = System.String.Empty;
        /// <summary>
        /// White is the default colour, which Salvar stores as ARGB -1, since the bytes FF FF FF FF
        /// read as a signed int give -1.
        /// </summary>
        public Color Cor { get; set; } = System.Drawing.Color.White;

        public clsPre_DFe_NFe_Marcacoes(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsPre_DFe_NFe_Marcacoes(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsPre_DFe_NFe_Marcacoes (clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        
        /// <summary>
        /// Returns true when a row was found. On false, Nome and Cor keep their current values.
        /// </summary>
        public bool Carregar()
        {
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            EVRANO.Stored_Procedure objSPC = new EVRANO.Stored_Procedure("sp_clsPre_DFe_NFe_Marcacoes_Carregar_ID");
            objSPC.Adicionar_Parametro("@pdtag_id", SqlDbType.Int, this.ID, false);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSPC);
            }
            catch (System.Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSPC.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objSPC.Retorno_DataSet);
            }
            bool r = objSPC.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSPC.Retorno_DataSet.Dispose();
            objSPC = null;
            return r;
        }
        
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["pdtag_id"].ToString();
            this.Nome = dsQry.Tables[0].Rows[0]["pdtag_nome"].ToString();
            // Parses the stored ARGB integer back into a Color, so -1 gives opaque white. A NULL
            // column turns into an empty string here, and Convert.ToInt32 then throws outside any
            // try.
            this.Cor = System.Drawing.Color.FromArgb(System.Convert.ToInt32(dsQry.Tables[0].Rows[0]["pdtag_cor_argb"].ToString()));
        }

        public void Salvar()
        {
            EVRANO.Stored_Procedure objSPC;
            // The choice between insert and update rests only on whether ID is empty, not on
            // myCarregado.
            if (this.ID.IsNullOrWhiteSpace())
            {
                objSPC = new EVRANO.Stored_Procedure("sp_clsPre_DFe_NFe_Marcacoes_Salvar_Inserir");
                objSPC.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objSPC = new EVRANO.Stored_Procedure("sp_clsPre_DFe_NFe_Marcacoes_Salvar_Atualizar");
                objSPC.Adicionar_Parametro("@pdtag_id", SqlDbType.Int, this.ID, false);
            }
            objSPC.Adicionar_Parametro("@pdtag_nome", SqlDbType.Char, this.Nome, false);
            objSPC.Adicionar_Parametro("@pdtag_cor_argb", SqlDbType.Int, this.Cor.ToArgb(), false);
            // Also sends the Win32 form of the colour, laid out as 0x00BBGGRR with the alpha
            // channel dropped. For white this is 16777215.
            objSPC.Adicionar_Parametro("@pdtag_cor_win32", SqlDbType.Int, System.Drawing.ColorTranslator.ToWin32(this.Cor), false);
            try
            {
                this.myConexao.Executar_Stored_Procedure(objSPC);
            }
            catch (System.Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // ID has not changed since the branch above, so this still identifies the insert case.
            // Taking the key from the @chave return value makes later Salvar calls take the update
            // path.
            if (this.ID.IsNullOrWhiteSpace())
            {
                this.ID = objSPC.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }

        /// <summary>
        /// Deletes by ID and throws when ID is empty. ID and myCarregado are left as they are
        /// afterwards, so calling Salvar again on this object would take the update path.
        /// </summary>
        public void Excluir()
        {
            if (this.ID.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            EVRANO.Stored_Procedure objSPC = new EVRANO.Stored_Procedure("sp_clsPre_DFe_NFe_Marcacoes_Excluir");
            objSPC.Adicionar_Parametro("@pdtag_id", SqlDbType.Int, this.ID, false);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objSPC);
            }
            catch (System.Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Runs on the connection passed in rather than on an instance connection. Errors are not
        /// passed through Erros.Traduzir_Erro, and disposing the returned DataSet is left to the
        /// caller.
        /// </summary>
        public static DataSet Carregar_Todos(EVRANO.ConexaoSqlClient objConexao)
        {
            EVRANO.Stored_Procedure objSPC = new EVRANO.Stored_Procedure("sp_clsPre_DFe_NFe_Marcacoes_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objSPC);
            return objSPC.Retorno_DataSet;
        }
    }
}

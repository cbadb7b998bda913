/*
 * Stores a project status, made of a name and a display colour, through stored procedures keyed by
 * a string ID; an empty or whitespace ID means not yet inserted. Salvar writes the colour in two
 * integer forms while Carregar reads back only the ARGB form, and Excluir deletes by ID.
 * Carregar_Todos returns its procedure's data set directly, without building objects.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using EVRANO;

namespace BriveVan.Objetos
{
    public class clsStatus_Projeto: ClasseBase
    {
        #region Atributos públicos

        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        /// <summary>
        /// White until set or loaded.
        /// </summary>
        public Color Cor { get; set; } = Color.White;

        #endregion

        #region Construtor

        public clsStatus_Projeto(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsStatus_Projeto(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsStatus_Projeto(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Throws a translated exception when ID is blank; otherwise returns whether a row was
        /// found, and the properties stay as they were when none is.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID)) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsStatus_Projeto_Carregar_ID");
            objSP.Adicionar_Parametro("@stprj_id", SqlDbType.Int, this.ID, false);

            try {
                this.myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception objException) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(objException);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                this._Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            return bRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["stprj_id"].ToString();
            this.Nome = dsQry.Tables[0].Rows[0]["stprj_nome"].ToString();
            // The column is read as text and parsed back into an int; its high byte becomes alpha.
            this.Cor = Color.FromArgb(Convert.ToInt32(dsQry.Tables[0].Rows[0]["stprj_cor_argb"].ToString()));
        }

        public void Salvar()
        {
            Stored_Procedure objSP;
            if (string.IsNullOrWhiteSpace(ID)) {
                objSP = new Stored_Procedure("sp_clsStatus_Projeto_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else {
                objSP = new Stored_Procedure("sp_clsStatus_Projeto_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@stprj_id", SqlDbType.Int, this.ID, false);
            }
            objSP.Adicionar_Parametro("@stprj_nome", SqlDbType.Char, this.Nome, false);
            // ARGB packs alpha, red, green and blue from the high byte down, while the Win32 form
            // drops alpha and puts red in the low byte. Pure red is -65536 as ARGB and 255 as
            // Win32.
            objSP.Adicionar_Parametro("@stprj_cor_argb", SqlDbType.Int, this.Cor.ToArgb(), false);
            objSP.Adicionar_Parametro("@stprj_cor_win32", SqlDbType.Int, ColorTranslator.ToWin32(Cor), false);

            try {
                this.myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception objException) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(objException);
            }

            // On insert the key returned in @chave is stored as text, and later calls update that
            // row.
            if (string.IsNullOrWhiteSpace(ID)) {
                this.ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Deletes by ID without changing any property, so ID still holds the deleted key
        /// afterwards.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID)) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsStatus_Projeto_Excluir");
            objSP.Adicionar_Parametro("@stprj_id", SqlDbType.Int, this.ID, false);
            try {
                this.myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception objException) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(objException);
            }
        }

        /// <summary>
        /// The caller owns the returned data set and is responsible for disposing it.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsStatus_Projeto_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objSP);
            return objSP.Retorno_DataSet;
        }

        #endregion
    }
}

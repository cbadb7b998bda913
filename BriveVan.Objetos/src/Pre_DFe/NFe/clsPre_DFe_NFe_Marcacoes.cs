/*
 * Keeps one colored marking record (ID, name, color, level) in the database through stored
 * procedures run on the base class's connection. Carregar fills the object by ID. Salvar inserts
 * when ID is empty and takes the new ID from the return parameter, or updates otherwise. Excluir
 * deletes by ID. Carregar_Todos is a static lookup that lists the markings for a given level on a
 * connection the caller supplies. Nivel is sent only on insert, and loading leaves it at its
 * current value.
 */
using CALTARIX;
using System;
using System.Data;
using System.Drawing;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    /// <summary>
    /// Efetua o controle de marcações feitas em uma Pré NFe.
    /// </summary>
    public class clsPre_DFe_NFe_Marcacoes : ClasseBase
    {
        #region "Atributos"

        /// <summary>
        /// ID do registro.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Nome da Marcação, utilizado em Remarcar por Chave.
        /// </summary>
        public string Nome { get; set; } = string.Empty;

        /// <summary>
        /// Cor utilizada na marcação.
        /// </summary>
        public Color Cor { get; set; } = Color.White;

        /// <summary>
        /// Define o nível de importação, ou seja baixo nivel (itens e prod) alto nivel NFe.
        /// </summary>
        public int Nivel { get; set; } = 1;

        #endregion

        #region "Construtores"
        
        public clsPre_DFe_NFe_Marcacoes(clsSessao objSessao) : base(objSessao) { }
        public clsPre_DFe_NFe_Marcacoes(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        ///  Utiliza da conexão já instanciada
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="objConexao"></param>
        public clsPre_DFe_NFe_Marcacoes(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region "Métodos"

        #region "Referente a carregar e Salvar"


        /// <summary>
        /// Carregar os dados de uma Marcação.
        /// </summary>
        public bool Carregar()
        {
            // Loading needs an ID; an empty or whitespace ID throws the translated missing-field
            // error before any database call is made.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objDB = new Stored_Procedure("sp_clsPre_DFe_NFe_Marcacoes_Carregar_ID");
            objDB.Adicionar_Parametro("@pdtag_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objDB);
            }
            catch (Exception exErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro);
            }

            // When no row is found, the fields keep their old values and the method returns false.
            if (objDB.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objDB.Retorno_DataSet);
            }

            bool resultado = objDB.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objDB.Retorno_DataSet.Dispose();
            objDB = null;

            return resultado;
        }
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["pdtag_id"].ToString();
            this.Nome = ((string)dsQry.Tables[0].Rows[0]["pdtag_nome"].ToString());
            // The color is rebuilt from the stored ARGB integer; Color.White, for example, is
            // stored as -1 (0xFFFFFFFF), and FromArgb(-1) gives opaque white again.
            this.Cor = Color.FromArgb(Convert.ToInt32(dsQry.Tables[0].Rows[0]["pdtag_cor_argb"].ToString()));
        }
        /// <summary>
        /// Salva os dados da marcação.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objDB;

            // An empty ID marks a new record. The insert procedure returns the generated key
            // through @chave and is the only path that sends Nivel; otherwise the update procedure
            // targets the existing ID.
            if (string.IsNullOrWhiteSpace(ID))
            {
                objDB = new Stored_Procedure("sp_clsPre_DFe_NFe_Marcacoes_Salvar_Inserir");
                objDB.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objDB.Adicionar_Parametro("@pdtag_nivel", SqlDbType.Int, (int)this.Nivel);
            }
            else
            {
                objDB = new Stored_Procedure("sp_clsPre_DFe_NFe_Marcacoes_Salvar_Atualizar");
                objDB.Adicionar_Parametro("@pdtag_id", SqlDbType.Int, ID);
            }
            objDB.Adicionar_Parametro("@pdtag_nome", SqlDbType.Char, this.Nome);
            // The color is written twice: as ARGB, which Carregar reads back, and as a Win32 color
            // in 0x00BBGGRR order, so white is sent as -1 and 16777215 respectively.
            objDB.Adicionar_Parametro("@pdtag_cor_argb", SqlDbType.Int, this.Cor.ToArgb());
            objDB.Adicionar_Parametro("@pdtag_cor_win32", SqlDbType.Int, ColorTranslator.ToWin32(this.Cor));

            try
            {
                this.myConexao.Executar_Stored_Procedure(objDB);
            }
            catch (Exception exErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro);
            }

            // ID is still empty here only after an insert, so this adopts the key returned by the
            // procedure and marks the object loaded; a failed call has already thrown above.
            if (string.IsNullOrWhiteSpace(ID))
            {
                this.ID = objDB.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }

        /// <summary>
        /// Exclui a Marcação.
        /// </summary>
        public void Excluir()
        {
            // Excluir changes no object state, so after a successful delete the ID and the other
            // fields keep their values.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objDB = new Stored_Procedure("sp_clsPre_DFe_NFe_Marcacoes_Excluir");
            objDB.Adicionar_Parametro("@pdtag_id", SqlDbType.Int, ID);


            try
            {

                myConexao.Executar_Stored_Procedure(objDB);
            }
            catch(Exception exErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro);
            }            
        }
        /// <summary>
        /// Retornar todos os filtros de acordo com o nivel informado.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao, int nivel)
        {
            // Runs on the connection passed in rather than on an instance's connection, lets
            // database errors surface untranslated, and hands the resulting DataSet to the caller,
            // who owns and disposes it.
            Stored_Procedure objDB = new Stored_Procedure("sp_clsPre_DFe_NFe_Marcacoes_Carregar_Todos");
            objDB.Adicionar_Parametro("@nivel", SqlDbType.Int, nivel);
            objConexao.Carregar_Stored_Procedure(objDB);

            return objDB.Retorno_DataSet;
        }

        #endregion

        #endregion
    }
}

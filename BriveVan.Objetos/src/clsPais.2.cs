/*
 * Represents a country row and loads it from the database through stored procedures, either by its
 * description (Carregar) or by its BACEN code (Carregar_Por_BACEN). Both loaders check their key
 * and run the procedure on the object's connection, returning a DataSet. They copy the first
 * returned row into the fields through _Carregar_Campos and report whether any row came back. A
 * successful load overwrites the key fields too, so the object then mirrors the stored row.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// /// Tabela País do GIC, coluna coun_desc./// </summary>
    public class clsPais : ClasseBase
    {
        #region ==================== DECLARAÇÃO DE PROPRIEDADES ====================
        #region ==================== DECLARAÇÃO DE PRIVADOS ====================
        /// <summary>
        /// Key for Carregar, overwritten from coun_desc after any successful load.
        /// </summary>
        private string myNome;
        /// <summary>
        /// Key for Carregar_Por_BACEN. It starts as null, so it must be assigned before that method
        /// is called.
        /// </summary>
        private string myCodigo_BACEN;
        private string myCodigo_Dominio;
        private string myISO_3166_Alpha_2;
        #endregion

        /// <summary>
        /// Atualiza/retorna o Nome.
        /// </summary>
        public string Nome
        {
            get
            {
                return myNome;
            }
            set
            {
                myNome = value;
            }
        }
        /// <summary>
        /// Atualiza/retorna o Codigo_BACEN.
        /// </summary>
        public string Codigo_BACEN
        {
            get
            {
                return myCodigo_BACEN;
            }
            set
            {
                myCodigo_BACEN = value;
            }
        }
        /// <summary>
        /// Atualiza/retorna o Codigo_Dominio.
        /// </summary>
        public string Codigo_Dominio
        {
            get
            {
                return myCodigo_Dominio;
            }
            set
            {
                myCodigo_Dominio = value;
            }
        }
        /// <summary>
        /// Atualiza/retorna o ISO_3166_Alpha_2.
        /// </summary>
        public string ISO_3166_Alpha_2 { get => myISO_3166_Alpha_2; set => myISO_3166_Alpha_2 = value; }
        #endregion

        #region ==================== DECLARAÇÃO DE MÉTODOS ====================
        #region ==================== PÚBLICOS ====================
        #region ==================== CONSTRUTORES ====================
        /// <summary>
        /// Instancia um objeto da classe clsPais.
        /// </summary>
        public clsPais(clsSessao objSessao) : base(objSessao) { }
        /// <summary>
        /// Instancia um objeto da classe clsPais, passando a Conexão por parâmetro.
        /// </summary>
        /// <param name="sString_Conexao">Conexão com a base de dados.</param>
        public clsPais(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        /// <summary>
        /// Instancia um objeto da classe clsPais, passando as configurações para a nova conexão criada pelo objeto.
        /// </summary>
        public clsPais(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion
        #endregion
        #region ==================== PÚBLICOS ====================
        private void Salvar()
        {
        }

        private void Excluir()
        {
        }

        /// <summary>
        /// Carrega os campos do objeto, baseando-se nas chaves primárias.
        /// </summary>
        public bool Carregar()
        {
            // A blank name fails before any database call, raising the translated missing-field
            // exception for Nome.
            if (string.IsNullOrWhiteSpace(myNome))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsPais_Carregar_ID");
            objSP.Adicionar_Parametro("@coun_desc", SqlDbType.VarChar, myNome);

            // Any failure from the procedure call is passed through Erros.Traduzir_Erro, and the
            // result is thrown in its place.
            try { myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
            catch (Exception e) { throw Erros.Traduzir_Erro(e); }

            // Fields change only when a row is found. With no match, the object keeps its previous
            // values and false is returned.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bResultado = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            // The row count is taken before the DataSet is disposed, and the fields have already
            // been copied out of it.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bResultado;
        }
        #endregion
        #region ==================== PRIVADOS E INTERNOS ====================
        /// <summary>
        /// Carrega o objeto Pais filtrando pelo codigo BACEN
        /// </summary>
        public bool Carregar_Por_BACEN()
        {
            // Trim is called on the field directly, so Codigo_BACEN must be non-null. A blank
            // value raises the translated missing-field exception before any database call.
            if (myCodigo_BACEN.Trim() == String.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Codigo_BACEN"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsPais_Carregar_BACEN");
            objSP.Adicionar_Parametro("@coun_codigo_bacen", SqlDbType.Int, myCodigo_BACEN);

            try { myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
            catch (Exception e) { throw Erros.Traduzir_Erro(e); }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bResultado = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bResultado;
        }

        /// <summary>
        /// Reads only the first row, and any further rows are ignored. A DBNull in coun_desc or
        /// coun_codigo_bacen becomes an empty string through ToString. The two optional columns are
        /// copied only when not DBNull, so a value from an earlier load survives a null column.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myNome = dsQry.Tables[0].Rows[0]["coun_desc"].ToString();
            myCodigo_BACEN = dsQry.Tables[0].Rows[0]["coun_codigo_bacen"].ToString();
            if (dsQry.Tables[0].Rows[0]["coun_codigo_dominio"] != DBNull.Value) myCodigo_Dominio = dsQry.Tables[0].Rows[0]["coun_codigo_dominio"].ToString();
            if (dsQry.Tables[0].Rows[0]["coun_ISO_3166_Alpha_2"] != DBNull.Value) myISO_3166_Alpha_2 = dsQry.Tables[0].Rows[0]["coun_ISO_3166_Alpha_2"].ToString();
        }
        #endregion
        #endregion
    }
}

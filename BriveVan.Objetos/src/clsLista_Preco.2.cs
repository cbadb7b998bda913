/*
 * Maps a price list row, plus ten extension slots, to an object. Salvar writes the main row and
 * then the extension row inside one transaction on the inherited connection. If saving a new list
 * fails, ID is reset to int.MinValue. Carregar reads by ID, and _Carregar_Campos fills the
 * properties and rebuilds Extensao_Cadastral from columns suffixed 01 to 10. int.MinValue marks a
 * list that was never saved, and DateTime.MinValue in Vigencia_Fim means no end date, which
 * Eh_Vigente reads as current. The branch is lazily loaded from its ID, and the product methods
 * run single procedures keyed by a saved ID.
 */
using CALTARIX;
using System;
using CALTARIX.Exceptions;
using static CALTARIX.ConexaoSqlClient;
using System.Data;
using CALTARIX.Extensions;
using static CALTARIX.Extensions.Extensoes;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Representa uma Lista de Preços (tabela preco_lista) do Atmos.
    /// </summary>
    public class clsLista_Preco : ClasseBase
    {
        /// <summary>
        /// Contante para representar o número campos da Extensão.
        /// </summary>
        private const int cntMaxExtensaoCadastral = 10;

        /// <summary>
        /// Verdadeiro se a lista de preços está vigente.
        /// </summary>
        public bool Eh_Vigente
        { get => this.Vigencia_Fim == DateTime.MinValue; }

        /// <summary>
        /// Identificadora de Filial.
        /// </summary>
        private string myProlp_filial = string.Empty;
        
        /// <summary>
        /// Identificadora de Filial.
        /// </summary>
        public string Filial_ID
        {
            // Returns the raw branch ID without loading the branch. It is empty when no branch is
            // set.
            get => myProlp_filial;
        }

        /// <summary>
        /// Filial da Lista de Preços
        /// </summary>
        private clsFilial myFilial = null;

        /// <summary>
        /// Filial da Lista de Preços
        /// </summary>
        public clsFilial Filial
        {
            // The branch is loaded only when nothing is cached and an ID is present. An open
            // shared connection is reused. Otherwise the clsFilial is built from the connection
            // string and its connection is closed once loading finishes. The loaded object stays
            // cached.
            get
            {
                if (this.myFilial == null && this.myProlp_filial != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myFilial = new clsFilial(this.mySessao, this.myConexao);
                        myFilial.ID = this.myProlp_filial;
                        myFilial.Carregar();
                    }
                    else
                    {
                        myFilial = new clsFilial(this.mySessao, myConexao.String_Conexao);
                        myFilial.ID = this.myProlp_filial;
                        myFilial.Carregar();
                        myFilial.Conexao.Fechar();
                    }
                }

                return myFilial;
            }
            // The setter keeps myProlp_filial aligned with the object. Null clears it, so Salvar
            // sends DBNull for the branch.
            set
            {
                myFilial = value;
                if (value != null)
                    myProlp_filial = myFilial.ID;
                else
                    myProlp_filial = string.Empty;
            }
        }

        /// <summary>
        /// Extensão cadastral da Lista de Preços.
        /// </summary>
        public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new clsExtensao_Cadastral();

        /// <summary>
        /// Identificadora da Lista de Preços.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        /// <summary>
        /// Código da Lista de Preços.
        /// </summary>
        public string Codigo { get; set; } = string.Empty;

        /// <summary>
        /// Nome da Lista de Preços.
        /// </summary>
        public string Nome { get; set; } = string.Empty;

        /// <summary>
        /// Data de início de vigência da Lista de Preços.
        /// </summary>
        public DateTime Vigencia_Inicio { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Data de fim de vigência da Lista de Preços (mínimo se estiver vigente).
        /// </summary>
        public DateTime Vigencia_Fim { get; private set; } = DateTime.MinValue;

        /// <summary>
        /// Data de criação da Lista de Preços.
        /// </summary>
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;

        /// <summary>
        /// Observações da Lista de Preços.
        /// </summary>
        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="objSessao"></param>
        public clsLista_Preco(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="sString_Conexao"></param>
        public clsLista_Preco(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="objConexao"></param>
        public clsLista_Preco(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Salva as informações (nova criação ou não) da Lista de Preços.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure oSp;

            // int.MinValue means the list was never saved. That path uses the insert procedure,
            // with a return parameter for the new key and the current user's ID as creator.
            // Otherwise the update procedure is used, keyed by ID. Vigencia_Fim and Data_Criacao
            // are never sent; they only come from loaded rows.
            if (ID == int.MinValue)
            {
                oSp = new Stored_Procedure("sp_clsLista_Preco_Salvar_Inserir");
                oSp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                oSp.Adicionar_Parametro("@prolp_criacao_cuse_fkey", SqlDbType.Char, mySessao.Usuario.ID);
            }
            else
            {
                oSp = new Stored_Procedure("sp_clsLista_Preco_Salvar_Atualizar");
                oSp.Adicionar_Parametro("@prolp_id", SqlDbType.Int, ID);
            }

            oSp.Adicionar_Parametro("@prolp_codigo", SqlDbType.VarChar, Codigo);
            oSp.Adicionar_Parametro("@prolp_nome", SqlDbType.VarChar, Nome);
            oSp.Adicionar_Parametro("@prolp_data_vigencia_inicio", SqlDbType.DateTime, Vigencia_Inicio);
            // A branch ID that is null, empty or whitespace goes to the procedure as DBNull rather
            // than as text.
            if (!myProlp_filial.IsNullOrWhiteSpace())
                oSp.Adicionar_Parametro("@prolp_filial", SqlDbType.VarChar, myProlp_filial);
            else
                oSp.Adicionar_Parametro("@prolp_filial", SqlDbType.VarChar, DBNull.Value);
            oSp.Adicionar_Parametro("@prolp_observacoes", SqlDbType.VarChar, Observacoes);
            // bNovo is captured before the transaction because an insert overwrites ID. The catch
            // block uses it to put int.MinValue back, so a retry inserts again instead of updating
            // a rolled-back key.
            bool bNovo = (ID == int.MinValue);

            try
            {
                // The transaction starts before both procedures, so the main row and the extension
                // row are committed or rolled back together.
                myConexao.Transacao_Begin();
                myConexao.Executar_Stored_Procedure(oSp);

                if (ID == int.MinValue)
                {
                    // Only on insert, the return value becomes the new ID (a returned 12 gives ID
                    // 12). The extension call below then uses it as its key.
                    ID = Convert.ToInt32(oSp.Retorno_Valor);
                }

                #region Salvar Extensão Cadastral.

                // oSp is replaced by the extension procedure, which runs on both the insert and
                // the update path.
                oSp = new Stored_Procedure("sp_clsLista_Preco_Salvar_Inserir_Extensao");
                oSp.Adicionar_Parametro("@lpext_prolp_id", SqlDbType.Int, ID);

                // Each of the ten slots adds four parameters named with a two-digit suffix. For i
                // = 3 these are lpext_varchar_03, lpext_datetime_03, lpext_numeric_03 and
                // lpext_bit_03.
                for (int i = 1; i <= cntMaxExtensaoCadastral; i++)
                {
                    oSp.Adicionar_Parametro(string.Format("lpext_varchar_{0:00}", i), SqlDbType.Char, Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(i));
                    // A slot date of DateTime.MinValue counts as empty and is sent as DBNull.
                    // Text, numeric and boolean values are sent as they are.
                    if (Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i) != DateTime.MinValue)
                        oSp.Adicionar_Parametro(string.Format("lpext_datetime_{0:00}", i), SqlDbType.DateTime, Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i));
                    else
                        oSp.Adicionar_Parametro(string.Format("lpext_datetime_{0:00}", i), SqlDbType.DateTime, DBNull.Value);
                    oSp.Adicionar_Parametro(string.Format("lpext_numeric_{0:00}", i), SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(i));
                    oSp.Adicionar_Parametro(string.Format("lpext_bit_{0:00}", i), SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Booleano(i));
                }

                myConexao.Executar_Stored_Procedure(oSp);

                #endregion Salvar Extensão Cadastral.

                // The commit is reached only after both procedures have run without an exception.
                myConexao.Transacao_Commit(false);

            }
            catch (Exception l)
            {
                // Rollback comes first. Then a new list gets its ID back to int.MinValue, and the
                // translated error is rethrown.
                myConexao.Transacao_Rollback();
                if (bNovo)
                    ID = int.MinValue;
                throw Erros.Traduzir_Erro(l);
            }

            // The object is marked as loaded only after a successful commit. Vigencia_Fim and
            // Data_Criacao are not refreshed by Salvar.
            myCarregado = true;
        }

        /// <summary>
        /// Carrega uma Lista de Preços baseado em sua ID.
        /// </summary>
        /// <returns></returns>
        public bool Carregar()
        {
            // An unsaved list (ID still int.MinValue) throws instead of returning false.
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var oSp = new Stored_Procedure("sp_clsLista_Preco_Carregar_ID");
            oSp.Adicionar_Parametro("@prolp_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(oSp, eTipo_Retorno_SP.DataSet);
            }
            catch (Exception l)
            {
                throw Erros.Traduzir_Erro(l);
            }

            // The method returns true only when the first table has at least one row. With zero
            // rows, every field keeps its current value. The DataSet is disposed only after its
            // row count has been read.
            if (oSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oSp.Retorno_DataSet);
            }
            var xRetorno = (oSp.Retorno_DataSet.Tables[0].Rows.Count > 0);
            oSp.Retorno_DataSet.Dispose();
            oSp = null;
            return xRetorno;
        }

        /// <summary>
        /// Carrega os dados da Lista de Preços a partir do Dataset.
        /// </summary>
        /// <param name="dsQry">DataSet da stored procedure.</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            
            // Only the first row is used. Convert.ToInt32 and Convert.ToDateTime throw if these
            // columns hold DBNull.
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["prolp_id"]);
            Codigo = dsQry.Tables[0].Rows[0]["prolp_codigo"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["prolp_nome"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["prolp_observacoes"].ToString();
            Vigencia_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prolp_data_vigencia_inicio"]);

            // A DBNull end date becomes DateTime.MinValue, so Eh_Vigente returns true. Any stored
            // end date makes it false.
            if (!dsQry.Tables[0].Rows[0]["prolp_data_vigencia_fim"].Equals(DBNull.Value))
                Vigencia_Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prolp_data_vigencia_fim"]);
            else
                Vigencia_Fim = DateTime.MinValue;

            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prolp_data_criacao"]);

            // A DBNull branch column becomes an empty string through ToString, so the Filial
            // getter then returns null.
            myProlp_filial = dsQry.Tables[0].Rows[0]["prolp_filial"].ToString();

            // A fresh instance is created so that values from a previous load cannot survive in
            // slots this row leaves empty.
            Extensao_Cadastral = new clsExtensao_Cadastral();
            for (int i = 1; i <= cntMaxExtensaoCadastral; i++)
            {
                // Text values are trimmed of surrounding spaces before they are stored in the
                // slot.
                Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(i, dsQry.Tables[0].Rows[0][string.Format("lpext_varchar_{0:00}", i)].ToString().Trim());

                // DBNull values become DateTime.MinValue, 0 and false. Because Salvar turns a
                // DateTime.MinValue date back into DBNull, an empty date survives a load-and-save
                // round trip.
                if (!dsQry.Tables[0].Rows[0][string.Format("lpext_datetime_{0:00}", i)].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, Convert.ToDateTime(dsQry.Tables[0].Rows[0][string.Format("lpext_datetime_{0:00}", i)]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, DateTime.MinValue);

                if (!dsQry.Tables[0].Rows[0][string.Format("lpext_numeric_{0:00}", i)].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, Convert.ToDecimal(dsQry.Tables[0].Rows[0][string.Format("lpext_numeric_{0:00}", i)]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, 0);

                if (!dsQry.Tables[0].Rows[0][string.Format("lpext_bit_{0:00}", i)].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, Convert.ToBoolean(dsQry.Tables[0].Rows[0][string.Format("lpext_bit_{0:00}", i)]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, false);
            }
        }

        /// <summary>
        /// Adiciona na lista de preços os produtos faltantes.
        /// </summary>
        /// <returns></returns>
        public Exception Adicionar_Produtos_Faltantes()
        {
            // The list must already be saved. On success the method returns null. Failures from
            // the procedure propagate unchanged through the bare rethrow, unlike Salvar and
            // Carregar, which translate them. A missing ID is still translated.
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            try
            {
                // This runs as a single procedure call, outside any transaction.
                var oSp = new Stored_Procedure("sp_clsLista_Preco_Adicionar_Produtos_Faltantes");
                oSp.Adicionar_Parametro("@prolp_id", SqlDbType.Int, ID);

                myConexao.Executar_Stored_Procedure(oSp);
                return null;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Adiciona um determinado produto em uma lista de preços.
        /// </summary>
        /// <param name="produto"></param>
        /// <returns></returns>
        public Exception Adicionar_Produto(clsProduto produto)
        {
            // Same contract as Adicionar_Produtos_Faltantes: the list must be saved, success
            // returns null, and procedure errors propagate untranslated.
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            try
            {
                var oSp = new Stored_Procedure("sp_clsLista_Preco_Adicionar_Produto");
                oSp.Adicionar_Parametro("@prolp_id", SqlDbType.Int, ID);
                // The product is identified by its Pkey, sent as Char. A null produto throws
                // NullReferenceException here, before any call to the database.
                oSp.Adicionar_Parametro("@plpit_prod_fkey", SqlDbType.Char, produto.Pkey);

                myConexao.Executar_Stored_Procedure(oSp);
                return null;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Exclui um determinado produto da lista de preços (não será removido preços).
        /// </summary>
        /// <param name="produto"></param>
        /// <returns></returns>
        public Exception Excluir_Produto(clsProduto produto)
        {
            // The product is removed by list ID and product Pkey. Success returns null, and
            // procedure errors propagate untranslated.
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            try
            {
                var oSp = new Stored_Procedure("sp_clsLista_Preco_Excluir_Produto");
                oSp.Adicionar_Parametro("@prolp_id", SqlDbType.Int, ID);
                oSp.Adicionar_Parametro("@plpit_prod_fkey", SqlDbType.Char, produto.Pkey);

                myConexao.Executar_Stored_Procedure(oSp);
                return null;
            }
            catch
            {
                throw;
            }
        }
    }
}

/*
 * Saves one manufacturing route row and its extension row through stored procedures, loads them
 * back along with the route's items, and builds duplication, revision, product links and attribute
 * replacement on top of that. Salvar inserts or updates depending on whether the string ID is
 * blank, then writes the extension fields in the same transaction. Carregar and Carregar_Por_Nome
 * fill the fields through _Carregar_Campos, which also reloads the items. Related objects (route
 * type, sessions, previous and next revision) are held as raw ID strings and fetched lazily on
 * first access, reusing the shared connection when it is open or opening a short-lived one
 * otherwise. Duplicar and Revisar chain Carregar, Salvar and item saves inside one transaction on
 * the shared connection.
 */
namespace BriveVan.Objetos
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using CALTARIX;
    using CALTARIX.Extensions;
    using CALTARIX.Exceptions;

    /// <summary>
    /// Tabela: clsRota_Fabricacao
    /// Banco: Atmos
    /// </summary>
    public class clsRota_Fabricacao : ClasseBase
    {
        #region Variáveis Locais
        private string myNome;
        /// <summary>
        /// Cached session objects, null until Criacao_Sessao or Alteracao_Sessao is first read;
        /// those getters build them from the matching ID strings below.
        /// </summary>
        private clsSessao myCriacao_Sessao;
        private clsSessao myAlteracao_Sessao;
        private int myRevisao_Numero;
        /// <summary>
        /// Cached neighbours in the revision chain, resolved lazily from
        /// myRotaf_revisao_anterior_rotaf_id and myRotaf_revisao_proxima_rotaf_id.
        /// </summary>
        private clsRota_Fabricacao myRevisao_Anterior;
        private clsRota_Fabricacao myRevisao_Proxima;
        /// <summary>
        /// Cached route type; the Tipo_Rota setter keeps it in step with myRotaf_rotaft_id.
        /// </summary>
        private clsTipo_Rota myTipo_Rota;
        /// <summary>
        /// Blank means the record is not stored yet, so Salvar inserts and copies the returned key
        /// here; any other value makes Salvar update the row with that key.
        /// </summary>
        private string myID = string.Empty;
        /// <summary>
        /// Stays DateTime.MinValue until a load fills it from the row.
        /// </summary>
        private DateTime myData_Criacao = DateTime.MinValue;
        private string myRotaf_criacao_sessa_id = string.Empty;
        private DateTime myData_Alteracao = DateTime.MinValue;
        private string myRotaf_alteracao_sessa_id = string.Empty;
        private string myObservacoes = string.Empty;
        private string myRotaf_revisao_anterior_rotaf_id = string.Empty;
        private string myRotaf_revisao_proxima_rotaf_id = string.Empty;
        /// <summary>
        /// Replaced with a new list by _Carregar_Itens on each load.
        /// </summary>
        private List<clsRota_Fabricacao_Item> myItens = new List<clsRota_Fabricacao_Item>();
        private string myGrupo = string.Empty;
        /// <summary>
        /// Route type foreign key held as text; Salvar sends a blank value to the database as NULL.
        /// </summary>
        private string myRotaf_rotaft_id = string.Empty;
        #endregion
        #region Variáveis Publicas
        /// <summary>
        /// Public and replaced by a new instance on every load, so a caller that kept the old
        /// instance no longer sees this object's values after Carregar.
        /// </summary>
        public clsRota_Fabricacao_Dicionario_Personalizado Dicionario_Personalizado = new clsRota_Fabricacao_Dicionario_Personalizado();
        #endregion
        #region Funções Nativas da Classe

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="objSessao">Informar os dados de atividade da sessão do usuário no sistema.</param>
        public clsRota_Fabricacao(clsSessao objSessao) :
            base(objSessao) { }

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="objSessao">Informar os dados de atividade da sessão do usuário no sistema.</param>
        /// <param name="sString_Conexao">String de conexão nova que será criada SmartConnect.</param>
        public clsRota_Fabricacao(clsSessao objSessao, string sString_Conexao) :
            base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="objSessao">Informar os dados de atividade da sessão do usuário no sistema.</param>
        /// <param name="objConexao">Objeto aberto para conexão com o SQL Server.</param>
        public clsRota_Fabricacao(clsSessao objSessao, ConexaoSqlClient objConexao) :
           base(objSessao, objConexao) { }
        #endregion
        /// <summary>
        /// Salvar dados na base de dados. 
        /// Caso o ID esteja vazio será criado um novo registro, caso contrário será alterado.
        /// </summary>
        /// <exception cref="BancoDadosIndisponivel_Exception"></exception>
        /// <exception cref="SqlServerErro_Exception"></exception>
        /// <exception cref="ErroDesconhecido_Exception"></exception>
        public void Salvar()
        {
            Stored_Procedure SP;
            // A blank ID selects the insert procedure, which returns the new key through @chave
            // and records the creating session; otherwise the update procedure targets @rotaf_id
            // and records the altering session.
            if (string.IsNullOrWhiteSpace(myID))
            {
                #region Novo Registro
                SP = new Stored_Procedure("sp_clsRota_Fabricacao_Salvar_Inserir");
                SP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                SP.Adicionar_Parametro("@rotaf_criacao_sessa_id", SqlDbType.Int, mySessao.ID);
                #endregion
            }
            else
            {
                #region Atualizar Registro
                SP = new Stored_Procedure("sp_clsRota_Fabricacao_Salvar_Atualizar");
                SP.Adicionar_Parametro("@rotaf_id", SqlDbType.Int, myID);
                SP.Adicionar_Parametro("@rotaf_alteracao_sessa_id", SqlDbType.Int, mySessao.ID);
                #endregion
            }

            #region Subida de Campos
            // Name, group and notes are sent on both paths; revision number, dates and Matriz are
            // not, so Salvar cannot change them.
            SP.Adicionar_Parametro("@rotaf_nome", SqlDbType.VarChar, myNome);
            SP.Adicionar_Parametro("@rotaf_grupo", SqlDbType.VarChar, myGrupo);
            SP.Adicionar_Parametro("@rotaf_observacoes", SqlDbType.VarChar, myObservacoes);

            // A blank route type ID is sent as DBNull, so the column is stored as NULL.
            if (!myRotaf_rotaft_id.IsNullOrWhiteSpace())
            {
                SP.Adicionar_Parametro("@rotaf_rotaft_id", SqlDbType.Int, myRotaf_rotaft_id);
            }
            else
            {
                SP.Adicionar_Parametro("@rotaf_rotaft_id", SqlDbType.Int, DBNull.Value);
            }
            #endregion

            try
            {
                // The main row and the extension row are written inside one transaction, so a
                // failure in either call reaches the rollback below.
                myConexao.Transacao_Begin();

                myConexao.Executar_Stored_Procedure(SP);
                // The key is copied back only on insert, and it must be set before the extension
                // call because that row is keyed by @rfext_rotaf_id.
                if (string.IsNullOrWhiteSpace(myID))
                    myID = SP.Retorno_Valor.ToString();

                SP = new Stored_Procedure("sp_clsRota_Fabricacao_Salvar_Extensao");
                SP.Adicionar_Parametro("@rfext_rotaf_id", SqlDbType.Int, myID);
                SP.Adicionar_Parametro("@rfext_varchar_01", SqlDbType.VarChar, Dicionario_Personalizado.Campo_Varchar_01);
                SP.Adicionar_Parametro("@rfext_varchar_02", SqlDbType.VarChar, Dicionario_Personalizado.Campo_Varchar_02);
                SP.Adicionar_Parametro("@rfext_varchar_03", SqlDbType.VarChar, Dicionario_Personalizado.Campo_Varchar_03);
                SP.Adicionar_Parametro("@rfext_varchar_04", SqlDbType.VarChar, Dicionario_Personalizado.Campo_Varchar_04);
                // DateTime.MinValue is the extension class's marker for no date and is sent as
                // NULL. For example, an untouched Campo_Datetime_02 goes as DBNull, while one set
                // to a real date goes as that date.
                if (Dicionario_Personalizado.Campo_Datetime_01 != DateTime.MinValue)
                    SP.Adicionar_Parametro("@rfext_datetime_01", SqlDbType.DateTime, Dicionario_Personalizado.Campo_Datetime_01);
                else
                    SP.Adicionar_Parametro("@rfext_datetime_01", SqlDbType.DateTime, DBNull.Value);
                if (Dicionario_Personalizado.Campo_Datetime_02 != DateTime.MinValue)
                    SP.Adicionar_Parametro("@rfext_datetime_02", SqlDbType.DateTime, Dicionario_Personalizado.Campo_Datetime_02);
                else
                    SP.Adicionar_Parametro("@rfext_datetime_02", SqlDbType.DateTime, DBNull.Value);
                if (Dicionario_Personalizado.Campo_Datetime_03 != DateTime.MinValue)
                    SP.Adicionar_Parametro("@rfext_datetime_03", SqlDbType.DateTime, Dicionario_Personalizado.Campo_Datetime_03);
                else
                    SP.Adicionar_Parametro("@rfext_datetime_03", SqlDbType.DateTime, DBNull.Value);
                if (Dicionario_Personalizado.Campo_Datetime_04 != DateTime.MinValue)
                    SP.Adicionar_Parametro("@rfext_datetime_04", SqlDbType.DateTime, Dicionario_Personalizado.Campo_Datetime_04);
                else
                    SP.Adicionar_Parametro("@rfext_datetime_04", SqlDbType.DateTime, DBNull.Value);
                // Numeric slots have no empty marker, so an unset slot is saved as 0, not NULL.
                SP.Adicionar_Parametro("@rfext_numeric_01", SqlDbType.Decimal, Dicionario_Personalizado.Campo_Numeric_01);
                SP.Adicionar_Parametro("@rfext_numeric_02", SqlDbType.Decimal, Dicionario_Personalizado.Campo_Numeric_02);
                SP.Adicionar_Parametro("@rfext_numeric_03", SqlDbType.Decimal, Dicionario_Personalizado.Campo_Numeric_03);
                SP.Adicionar_Parametro("@rfext_numeric_04", SqlDbType.Decimal, Dicionario_Personalizado.Campo_Numeric_04);

                myConexao.Executar_Stored_Procedure(SP);

                myConexao.Transacao_Commit();

            }
            catch (Exception Ex)
            {
                // The transaction is rolled back before the exception is passed through
                // Erros.Traduzir_Erro and rethrown.
                myConexao.Transacao_Rollback();
                throw Erros.Traduzir_Erro(Ex);
            }

            // Reached only when both procedures and the commit succeeded.
            myCarregado = true;
        }

        /// <summary>
        /// Carrega um registro selecionando pelo ID, para efetuar o carregamento é 
        /// obrigatório ter o ID do registro preenchido na classe.
        /// </summary>
        /// <exception cref="BancoDadosIndisponivel_Exception"></exception>
        /// <exception cref="SqlServerErro_Exception"></exception>
        /// <exception cref="ErroDesconhecido_Exception"></exception>
        /// <exception cref="CampoNaoPreenchido_Exception"></exception>
        public bool Carregar()
        {
            #region Validação
            // Loading needs the key; a blank ID raises the translated CampoNaoPreenchido_Exception
            // before any database call.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            #endregion

            Stored_Procedure SP = new Stored_Procedure("sp_clsRota_Fabricacao_Carregar_ID");
            SP.Adicionar_Parametro("@ID", SqlDbType.Int, myID);
            try
            {
                // A DataSet is requested so that table 0 holds the route row and, when the
                // procedure returns it, table 1 holds the extension row read by _Carregar_Campos.
                myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }

            // With no matching row the fields keep their current values and the method returns
            // false instead of throwing.
            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(SP.Retorno_DataSet);
            }

            bool bRetornar = SP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            #region Libera memória
            // The DataSet is disposed only after _Carregar_Campos has copied every value out of
            // it.
            SP.Retorno_DataSet.Dispose();
            SP = null;
            #endregion

            return bRetornar;
        }

        /// <summary>
        /// Carregar um registro da base de dados. Pesquisando pelo nome.
        /// </summary>
        /// <exception cref="BancoDadosIndisponivel_Exception"></exception>
        /// <exception cref="SqlServerErro_Exception"></exception>
        /// <exception cref="ErroDesconhecido_Exception"></exception>
        /// <exception cref="CampoNaoPreenchido_Exception"></exception>
        public bool Carregar_Por_Nome()
        {
            #region Validação
            // Same flow as Carregar, but the lookup uses the name; if several rows come back,
            // _Carregar_Campos uses only the first.
            if (string.IsNullOrWhiteSpace(myNome))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            #endregion

            Stored_Procedure SP = new Stored_Procedure("sp_clsRota_Fabricacao_Carregar_Por_Nome");
            SP.Adicionar_Parametro("@rotaf_nome", SqlDbType.VarChar, myNome);
            try
            {
                myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }

            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(SP.Retorno_DataSet);
            }

            bool bRetornar = SP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            #region Libera memória
            SP.Retorno_DataSet.Dispose();
            SP = null;
            #endregion

            return bRetornar;
        }

        #region Funções Públicas
        /// <summary>
        /// Função responsável por atribuir os valores da tabela para dentro das variaveis da classe
        /// </summary>
        /// <param name="dsQry">Conjunto de dados com os valores da tabela</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Reads only row 0 of table 0. The date and revision number columns are converted
            // directly, so they must be non-null in that row; text columns turn DBNull into an
            // empty string through ToString.
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["rotaf_id"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["rotaf_nome"].ToString();
            myGrupo = dsQry.Tables[0].Rows[0]["rotaf_grupo"].ToString();
            myData_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["rotaf_criacao_data"]);
            myRotaf_criacao_sessa_id = dsQry.Tables[0].Rows[0]["rotaf_criacao_sessa_id"].ToString();
            // Each cached related object is cleared so that its getter reloads from the new ID
            // string instead of returning an object from an earlier load.
            myCriacao_Sessao = null;
            myData_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["rotaf_alteracao_data"]);
            myRotaf_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["rotaf_alteracao_sessa_id"].ToString();
            myAlteracao_Sessao = null;
            myObservacoes = dsQry.Tables[0].Rows[0]["rotaf_observacoes"].ToString();
            myRevisao_Numero = Convert.ToInt16(dsQry.Tables[0].Rows[0]["rotaf_revisao_numero"]);
            myRotaf_revisao_anterior_rotaf_id = dsQry.Tables[0].Rows[0]["rotaf_revisao_anterior_rotaf_id"].ToString();
            myRevisao_Anterior = null;
            myRotaf_revisao_proxima_rotaf_id = dsQry.Tables[0].Rows[0]["rotaf_revisao_proxima_rotaf_id"].ToString();
            myRevisao_Proxima = null;
            // Must come before the next line: setting Tipo_Rota to null also blanks
            // myRotaf_rotaft_id, and the next line then refills it from the row.
            Tipo_Rota = null;
            myRotaf_rotaft_id = dsQry.Tables[0].Rows[0]["rotaf_rotaft_id"].ToString();
            // rotaf_matriz is optional in the result; when the procedure does not return it, the
            // route is treated as not being the default.
            if (dsQry.Tables[0].Columns.Contains("rotaf_matriz"))
            {
                Matriz = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["rotaf_matriz"]);
            }
            else
            {
                Matriz = false;
            }

            // A fresh instance drops values from any earlier load. When there is no second table
            // or it has no rows, every slot keeps its default: empty text, MinValue dates and 0
            // numbers.
            Dicionario_Personalizado = new clsRota_Fabricacao_Dicionario_Personalizado();
            if (dsQry.Tables.Count > 1 && dsQry.Tables[1].Rows.Count > 0)
            {
                var dr_Dicionario_Personalizado = dsQry.Tables[1].Rows[0];
                Dicionario_Personalizado.Campo_Varchar_01 = dr_Dicionario_Personalizado["rfext_varchar_01"].ToString();
                Dicionario_Personalizado.Campo_Varchar_02 = dr_Dicionario_Personalizado["rfext_varchar_02"].ToString();
                Dicionario_Personalizado.Campo_Varchar_03 = dr_Dicionario_Personalizado["rfext_varchar_03"].ToString();
                Dicionario_Personalizado.Campo_Varchar_04 = dr_Dicionario_Personalizado["rfext_varchar_04"].ToString();
                // NULL dates and numbers are skipped and keep their default; for dates that
                // default is the value Salvar turns back into NULL.
                if (!dr_Dicionario_Personalizado["rfext_datetime_01"].Equals(DBNull.Value)) Dicionario_Personalizado.Campo_Datetime_01 = Convert.ToDateTime(dr_Dicionario_Personalizado["rfext_datetime_01"]);
                if (!dr_Dicionario_Personalizado["rfext_datetime_02"].Equals(DBNull.Value)) Dicionario_Personalizado.Campo_Datetime_02 = Convert.ToDateTime(dr_Dicionario_Personalizado["rfext_datetime_02"]);
                if (!dr_Dicionario_Personalizado["rfext_datetime_03"].Equals(DBNull.Value)) Dicionario_Personalizado.Campo_Datetime_03 = Convert.ToDateTime(dr_Dicionario_Personalizado["rfext_datetime_03"]);
                if (!dr_Dicionario_Personalizado["rfext_datetime_04"].Equals(DBNull.Value)) Dicionario_Personalizado.Campo_Datetime_04 = Convert.ToDateTime(dr_Dicionario_Personalizado["rfext_datetime_04"]);
                if (!dr_Dicionario_Personalizado["rfext_numeric_01"].Equals(DBNull.Value)) Dicionario_Personalizado.Campo_Numeric_01 = Convert.ToDecimal(dr_Dicionario_Personalizado["rfext_numeric_01"]);
                if (!dr_Dicionario_Personalizado["rfext_numeric_02"].Equals(DBNull.Value)) Dicionario_Personalizado.Campo_Numeric_02 = Convert.ToDecimal(dr_Dicionario_Personalizado["rfext_numeric_02"]);
                if (!dr_Dicionario_Personalizado["rfext_numeric_03"].Equals(DBNull.Value)) Dicionario_Personalizado.Campo_Numeric_03 = Convert.ToDecimal(dr_Dicionario_Personalizado["rfext_numeric_03"]);
                if (!dr_Dicionario_Personalizado["rfext_numeric_04"].Equals(DBNull.Value)) Dicionario_Personalizado.Campo_Numeric_04 = Convert.ToDecimal(dr_Dicionario_Personalizado["rfext_numeric_04"]);
            }

            // Items are fetched after the header and use the ID just read, so a load by name also
            // gets its items.
            _Carregar_Itens();
        }

        /// <summary>
        /// Fetches the item IDs for this route, then creates each item on the same session and
        /// connection and calls its own Carregar, so a route with n items costs one query plus n
        /// item loads. The list is rebuilt, not appended to.
        /// </summary>
        private void _Carregar_Itens()
        {
            var SP = new Stored_Procedure("sp_clsRota_Fabricacao_Carregar_Itens");

            SP.Adicionar_Parametro("@rotfi_rotaf_id", SqlDbType.Int, myID);

            myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            myItens = new List<clsRota_Fabricacao_Item>();

            foreach (DataRow dr in SP.Retorno_DataSet.Tables[0].Rows)
            {
                var Item = new clsRota_Fabricacao_Item(mySessao, myConexao)
                {
                    ID = dr["rotfi_id"].ToString()
                };
                Item.Carregar();
                myItens.Add(Item);
            }
        }

        /// <summary>
        /// Excluir um registro da base de dados.
        /// Para efetuar a exclusão é obrigatório ter o ID carregado.
        /// </summary>
        /// <exception cref="BancoDadosIndisponivel_Exception"></exception>
        /// <exception cref="SqlServerErro_Exception"></exception>
        /// <exception cref="ErroDesconhecido_Exception"></exception>
        public void Excluir()
        {
            #region Validação
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            #endregion

            // Only the database row is removed; myID, the fields and the loaded flag on this
            // object keep their values.
            Stored_Procedure SP = new Stored_Procedure("sp_clsRota_Fabricacao_Excluir");
            SP.Adicionar_Parametro("@ID", SqlDbType.Int, myID);
            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }
        }

        /// <summary>
        /// Excluir os itens da Rota_Fabricação da base de dados.
        /// Para efetuar a exclusão é obrigatório ter o ID carregado.
        /// </summary>
        /// <exception cref="BancoDadosIndisponivel_Exception"></exception>
        /// <exception cref="SqlServerErro_Exception"></exception>
        /// <exception cref="ErroDesconhecido_Exception"></exception>
        public void Excluir_Itens()
        {
            #region Validação
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            #endregion

            // Removes the route's item rows in the database; the in-memory Itens list is left
            // unchanged.
            Stored_Procedure SP = new Stored_Procedure("sp_EVRANO_clsRota_Fabricacao_Excluir_Itens");
            SP.Adicionar_Parametro("@ID", SqlDbType.Int, myID);
            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }
        }

        /// <summary>
        /// Associar Produto à uma determinada Rota de Fabricação
        /// </summary>
        /// <param name="objProduto"></param>
        /// <exception cref="BancoDadosIndisponivel_Exception"></exception>
        /// <exception cref="SqlServerErro_Exception"></exception>
        /// <exception cref="ErroDesconhecido_Exception"></exception>
        public void Associar_Produto(clsProduto objProduto)
        {
            #region Validação
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            #endregion

            Stored_Procedure SP = new Stored_Procedure("sp_EVRANO_clsRota_Fabricacao_Adicionar_Produto");
            SP.Adicionar_Parametro("@rtprd_rotaf_id", SqlDbType.Int, myID);
            // The product is identified by its Pkey, sent as Char, and the link row pairs it with
            // this route's ID.
            SP.Adicionar_Parametro("@rtprd_prod_fkey", SqlDbType.Char, objProduto.Pkey);
            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }
        }

        /// <summary>
        /// Alterar o campo Matriz da Rota
        /// </summary>
        /// <param name="bMatriz"></param>
        /// <exception cref="BancoDadosIndisponivel_Exception"></exception>
        /// <exception cref="SqlServerErro_Exception"></exception>
        /// <exception cref="ErroDesconhecido_Exception"></exception>
        public void Alterar_Matriz(bool bMatriz)
        {
            #region Validação
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            #endregion

            Stored_Procedure SP = new Stored_Procedure("sp_clsRota_Fabricacao_Alterar_Matriz");
            SP.Adicionar_Parametro("@rotaf_id", SqlDbType.Int, myID);
            SP.Adicionar_Parametro("@rotaf_matriz", SqlDbType.Bit, bMatriz);
            // Changes only the Matriz flag and records the altering session, without going through
            // Salvar.
            SP.Adicionar_Parametro("@rotaf_alteracao_sessa_id", SqlDbType.Int, mySessao.ID);
            try
            {
                myConexao.Executar_Stored_Procedure(SP);
                // The local flag is updated only after the procedure succeeds, so on failure
                // Matriz keeps its previous value.
                Matriz = bMatriz;
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }
        }

        /// <summary>
        /// Desassociar Produto à uma determinada Rota de Fabricação
        /// </summary>
        /// <param name="objProduto"></param>
        /// <exception cref="BancoDadosIndisponivel_Exception"></exception>
        /// <exception cref="SqlServerErro_Exception"></exception>
        /// <exception cref="ErroDesconhecido_Exception"></exception>
        public void Desassociar_Produto(clsProduto objProduto)
        {
            #region Validação
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            #endregion

            // Reverses Associar_Produto by removing the link row for this route and the given
            // product Pkey.
            Stored_Procedure SP = new Stored_Procedure("sp_EVRANO_clsRota_Fabricacao_Desassociar_Produto");
            SP.Adicionar_Parametro("@rtprd_rotaf_id", SqlDbType.Int, myID);
            SP.Adicionar_Parametro("@rtprd_prod_fkey", SqlDbType.Char, objProduto.Pkey);
            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }
        }
        #endregion
        #region Funções EVRANO

        /// <summary>
        /// Função responsável por duplicar uma rota de fabricacao
        /// </summary>
        /// <param name="bCopiar_Produtos_Associados"></param>
        /// <returns></returns>
        public clsRota_Fabricacao Duplicar(bool bCopiar_Produtos_Associados = false)
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // The copy is reloaded from the database by ID, so only stored values are duplicated
            // and unsaved changes on this instance are not.
            clsRota_Fabricacao Retorno = new clsRota_Fabricacao(mySessao, myConexao) { ID = myID };
            Retorno.Carregar();


            myConexao.Transacao_Begin();
            try
            {

            // Clearing the ID turns the following Salvar into an insert. That insert writes a new
            // row with the loaded name, group, notes, route type and extension values and gives
            // Retorno its new key.
            Retorno.ID = string.Empty;

            Retorno.Salvar();

            // The insert does not send Matriz, so when the loaded flag is set it is written to the
            // new row in a separate call.
            if (Retorno.Matriz)
            {
                Retorno.Alterar_Matriz(true);
            }

            // Each source item is reloaded into its own object, its ID is cleared and its route
            // set to Retorno, so its Salvar inserts a copy under the new route. Retorno.Itens
            // still holds the source items loaded by Carregar.
            foreach (clsRota_Fabricacao_Item Item in Retorno.Itens)
            {
                var Filho = new clsRota_Fabricacao_Item(mySessao, myConexao) { ID = Item.ID };
                Filho.Carregar();
                var Equipamento = Filho.Equipamento;
                var Operacao_Fabril = Filho.Operacao_Fabril;
                Filho.ID = string.Empty;
                Filho.Rota_Fabricacao = Retorno;
                Filho.Salvar();
            }

            #region Atualização Produtos Associados
            Stored_Procedure SP;
            // Product links are copied in the database from the source ID to the new ID only when
            // asked; Revisar calls Duplicar without them.
            if (bCopiar_Produtos_Associados)
            {
                SP = new Stored_Procedure("sp_EVRANO_clsRota_Fabricacao_Duplicar_Copiar_Produtos_Associados");
                SP.Adicionar_Parametro("@rotaf_id_Origem", SqlDbType.Int, myID);
                SP.Adicionar_Parametro("@rotaf_id_Destino", SqlDbType.Int, Retorno.ID);
                myConexao.Executar_Stored_Procedure(SP);
            }
            #endregion

            #region Atualização Revisões
            // Always runs on the new ID once the copies are in place, whether or not products were
            // copied.
            SP = new Stored_Procedure("sp_EVRANO_clsRota_Fabricacao_Duplicar_Resetar_Revisao");
            SP.Adicionar_Parametro("@rotaf_id", SqlDbType.Int, Retorno.ID);
            myConexao.Executar_Stored_Procedure(SP);
            #endregion

            myConexao.Transacao_Commit();
            }
            catch
            {
                // Any failure calls Transacao_Rollback and rethrows the original exception as is,
                // without Erros.Traduzir_Erro.
                myConexao.Transacao_Rollback();
                throw;
            }
            return Retorno;
        }

        /// <summary>
        /// Função responsável por revisar uma rota de fabricação
        /// </summary>
        /// <returns></returns>
        public clsRota_Fabricacao Revisar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // The revision chain fields are filled only by a load, so an object that holds just an
            // ID is loaded before the check below.
            if (!Carregado)
                Carregar();
            // A route that already has a next revision cannot be revised again; this raises a
            // plain Exception, not a translated one.
            if (!myRotaf_revisao_proxima_rotaf_id.IsNullOrWhiteSpace())
            {
                throw new Exception("Esta rota já possui uma revisão à frente, não podendo ser novamente revisada.");
            }

            myConexao.Transacao_Begin();
            try
            {

            // The new revision is a duplicate without product links. The link procedure then ties
            // this instance's myID as origin to the new route's ID as destination.
            var Retorno = Duplicar();

            Stored_Procedure SP = new Stored_Procedure("sp_EVRANO_clsRota_Fabricacao_Revisar_Vincular");
            SP.Adicionar_Parametro("@rotaf_id_Origem", SqlDbType.Int, myID);
            SP.Adicionar_Parametro("@rotaf_id_Destino", SqlDbType.Int, Retorno.ID);

            myConexao.Executar_Stored_Procedure(SP);

            myConexao.Transacao_Commit();
            return Retorno;
            }
            catch
            {
                myConexao.Transacao_Rollback();
                throw;
            }
        }

        /// <summary>
        /// Função responsável por inserir os atributos associados na rota
        /// </summary>
        /// <param name="objAtributo_Valor_Atributo"></param>
        public void Inserir_Atributos(List<clsProduto_Atributo_Valor_Atributo> objAtributo_Valor_Atributo)
        {
            // Replaces the whole attribute set: existing links are deleted first, then one row is
            // inserted per list entry, all in one transaction. An empty list therefore only clears
            // the attributes.
            myConexao.Transacao_Begin();
            try
            {
            Excluir_Atributos();
            foreach (clsProduto_Atributo_Valor_Atributo objAtributo in objAtributo_Valor_Atributo)
            {
                Stored_Procedure SP = new Stored_Procedure("sp_Rota_Fabricacao_Inserir_Atributos");
                SP.Adicionar_Parametro("@rfatr_rotaf_id", SqlDbType.Int, myID);
                // Attribute and value IDs are parsed as GUIDs, so an ID that is not a GUID throws
                // here and the catch rolls back the transaction, including the delete.
                SP.Adicionar_Parametro("@rfatr_patd_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objAtributo.Atributo.ID));
                SP.Adicionar_Parametro("@rfatr_padv_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objAtributo.Valor_Atributo.ID));

                myConexao.Executar_Stored_Procedure(SP);
            }
            myConexao.Transacao_Commit();
            }
            catch
            {
                myConexao.Transacao_Rollback();
                throw;
            }
        }

        /// <summary>
        /// Função responsável por excluir os atributos associados
        /// </summary>
        public void Excluir_Atributos()
        {
            // Has no ID check or transaction of its own; when called from Inserir_Atributos it
            // runs inside that method's transaction.
            var SP = new Stored_Procedure("sp_clsRota_Fabricacao_Excluir_Atributos");
            SP.Adicionar_Parametro("@rfatr_rotaf_id", SqlDbType.Int, myID);
            myConexao.Executar_Stored_Procedure(SP);
        }

        /// <summary>
        /// Função responsável por pegar as informações do dicionario 
        /// </summary>
        /// <param name="objConexao"></param>
        /// <returns></returns>
        public static List<clsExtensao_Dicionario> Pegar_Dicionario(ConexaoSqlClient objConexao)
        {
            // Static, so it needs only a connection. Each row describes one extension slot: field,
            // name, description, required flag, numeric mask and text size.
            List<clsExtensao_Dicionario> lst_Campos_Dicionarios = new List<clsExtensao_Dicionario>();
            var SP = new Stored_Procedure("sp_clsRota_Fabricacao_Pegar_Dicionario");

            objConexao.Carregar_Stored_Procedure(SP);

            foreach (DataRow dr in SP.Retorno_DataSet.Tables[0].Rows)
            {
                clsExtensao_Dicionario objDicionario = new clsExtensao_Dicionario();
                objDicionario.Campo = dr["rfedc_campo"].ToString();
                objDicionario.Nome = dr["rfedc_campo_nome"].ToString();
                objDicionario.Descricao = dr["rfedc_campo_descricao"].ToString();
                objDicionario.Obrigatorio = Convert.ToBoolean(dr["rfedc_campo_obrigatorio"]);
                objDicionario.Numerico_Mascara = dr["rfedc_campo_numeric_mascara"].ToString();
                objDicionario.Texto_Tamanho = Convert.ToInt32(dr["rfedc_campo_varchar_tamanho"]);
                // The table stores an inactive flag, so Ativo is its negation; for example,
                // rfedc_inativo = true gives Ativo = false.
                objDicionario.Ativo = !Convert.ToBoolean(dr["rfedc_inativo"]);

                lst_Campos_Dicionarios.Add(objDicionario);
            }

            return lst_Campos_Dicionarios;
        }

        /// <summary>
        /// Função responsável por pegar rotas associadas ao produto
        /// </summary>
        /// <param name="objConexao"></param>
        /// <param name="objProduto"></param>
        /// <returns></returns>
        public static List<clsRota_Fabricacao> Pegar_Rotas_por_Produto(ConexaoSqlClient objConexao, clsProduto objProduto)
        {
            var SP = new Stored_Procedure("sp_clsRota_Fabricacao_Pegar_Rotas_por_Produto");
            SP.Adicionar_Parametro("@rtprd_prod_fkey", SqlDbType.Char, objProduto.Pkey);
            objConexao.Carregar_Stored_Procedure(SP);
            List<clsRota_Fabricacao> lst_Rotas = new List<clsRota_Fabricacao>();
            foreach (DataRow dr in SP.Retorno_DataSet.Tables[0].Rows)
            {
                // Each object gets a null session and only ID and Nome; none of its other fields
                // or items are loaded.
                clsRota_Fabricacao Rota = new clsRota_Fabricacao(null, objConexao);
                Rota.ID = dr["rtprd_rotaf_id"].ToString();
                Rota.Nome = dr["rotaf_nome"].ToString();
                lst_Rotas.Add(Rota);
            }

            return lst_Rotas;
        }
        #endregion
        #region Propriedades Públicas

        public clsTipo_Rota Tipo_Rota
        {
            get
            {
                // Loads only when nothing is cached and an ID exists. If the shared connection is
                // open it is reused; otherwise the new object opens its own connection from the
                // connection string and closes it after loading, leaving the shared one as it was.
                if (myTipo_Rota == null && !myRotaf_rotaft_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myTipo_Rota = new clsTipo_Rota(mySessao, myConexao);
                        myTipo_Rota.ID = myRotaf_rotaft_id;
                        myTipo_Rota.Carregar();
                    }
                    else
                    {
                        myTipo_Rota = new clsTipo_Rota(mySessao, myConexao.String_Conexao);
                        myTipo_Rota.ID = myRotaf_rotaft_id;
                        myTipo_Rota.Carregar();
                        myTipo_Rota.Conexao.Fechar();
                    }
                }
                return myTipo_Rota;
            }
            set
            {
                // Keeps the ID string in step with the object: a non-null value copies its ID,
                // while null blanks it, which Salvar then stores as NULL.
                myTipo_Rota = value;
                if (value != null)
                {
                    myRotaf_rotaft_id = myTipo_Rota.ID;
                    return;
                }
                myRotaf_rotaft_id = string.Empty;
            }
        }

        /// <summary>
        /// Exibe a rota_fabricação que substitui esta.
        /// </summary>
        public clsRota_Fabricacao Revisao_Proxima
        {
            get
            {
                // Same lazy pattern as Tipo_Rota, but compared against string.Empty exactly. The
                // ID string has no setter and comes only from _Carregar_Campos.
                if (myRevisao_Proxima == null && (myRotaf_revisao_proxima_rotaf_id != string.Empty))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myRevisao_Proxima = new clsRota_Fabricacao(mySessao, myConexao);
                        myRevisao_Proxima.ID = myRotaf_revisao_proxima_rotaf_id;
                        myRevisao_Proxima.Carregar();
                    }
                    else
                    {
                        myRevisao_Proxima = new clsRota_Fabricacao(mySessao, myConexao.String_Conexao);
                        myRevisao_Proxima.ID = myRotaf_revisao_proxima_rotaf_id;
                        myRevisao_Proxima.Carregar();
                        myRevisao_Proxima.Conexao.Fechar();
                    }
                }
                return myRevisao_Proxima;
            }
        }

        /// <summary>
        /// Exibe a rota_fabricação da qual esta é a revisão.
        /// </summary>
        public clsRota_Fabricacao Revisao_Anterior
        {
            get
            {
                // Uses the same pattern for the previous link; loading a neighbour also loads its
                // items, because Carregar reaches _Carregar_Itens through _Carregar_Campos.
                if (myRevisao_Anterior == null && (myRotaf_revisao_anterior_rotaf_id != string.Empty))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myRevisao_Anterior = new clsRota_Fabricacao(mySessao, myConexao);
                        myRevisao_Anterior.ID = myRotaf_revisao_anterior_rotaf_id;
                        myRevisao_Anterior.Carregar();
                    }
                    else
                    {
                        myRevisao_Anterior = new clsRota_Fabricacao(mySessao, myConexao.String_Conexao);
                        myRevisao_Anterior.ID = myRotaf_revisao_anterior_rotaf_id;
                        myRevisao_Anterior.Carregar();
                        myRevisao_Anterior.Conexao.Fechar();
                    }
                }
                return myRevisao_Anterior;
            }
        }

        /// <summary>
        /// Exibe o número da revisão desta rota.
        /// </summary>
        public int Revisao_Numero
        {
            // Writable here but not sent by Salvar, so setting it changes only this object.
            get { return myRevisao_Numero; }
            set { myRevisao_Numero = value; }
        }

        /// <summary>
        /// Exibe as observacoes da tabela da rota_fabricação.
        /// </summary>
        public string Observacoes
        {
            get { return myObservacoes; }
            set { myObservacoes = value; }
        }

        /// <summary>
        /// Dados da sessão que efetou a alteração nesta rota_fabricação.
        /// </summary>
        public clsSessao Alteracao_Sessao
        {
            get
            {
                // The session object is built from myUsuario rather than mySessao; otherwise it
                // uses the same open-or-own-connection pattern as the other lazy getters.
                if (myAlteracao_Sessao == null && myRotaf_alteracao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myAlteracao_Sessao = new clsSessao(myUsuario, myConexao);
                        myAlteracao_Sessao.ID = myRotaf_alteracao_sessa_id;
                        myAlteracao_Sessao.Carregar();
                    }
                    else
                    {
                        myAlteracao_Sessao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        myAlteracao_Sessao.ID = myRotaf_alteracao_sessa_id;
                        myAlteracao_Sessao.Carregar();
                        myAlteracao_Sessao.Conexao.Fechar();
                    }
                }
                return myAlteracao_Sessao;
            }
        }

        /// <summary>
        /// Exibe a data em que esta rota_fabricação foi alterada.
        /// </summary>
        public DateTime Data_Alteracao
        {
            // Writable here but not sent by Salvar; the stored value changes only through the
            // update procedure.
            get { return myData_Alteracao; }
            set { myData_Alteracao = value; }
        }

        /// <summary>
        /// Dados da sessão que efetou a criação desta rota_fabricação.
        /// </summary>
        public clsSessao Criacao_Sessao
        {
            get
            {
                // Same as Alteracao_Sessao, using the creating session's ID.
                if (myCriacao_Sessao == null && myRotaf_criacao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myCriacao_Sessao = new clsSessao(myUsuario, myConexao);
                        myCriacao_Sessao.ID = myRotaf_criacao_sessa_id;
                        myCriacao_Sessao.Carregar();
                    }
                    else
                    {
                        myCriacao_Sessao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        myCriacao_Sessao.ID = myRotaf_criacao_sessa_id;
                        myCriacao_Sessao.Carregar();
                        myCriacao_Sessao.Conexao.Fechar();
                    }
                }
                return myCriacao_Sessao;
            }
        }

        /// <summary>
        /// Exibe a data em que esta rota_fabricação foi criada.
        /// </summary>
        public DateTime Data_Criacao
        {
            // Read-only; only a load sets it, and Salvar sends no creation date.
            get { return myData_Criacao; }
        }

        /// <summary>
        /// Exibe o nome da tabela da rota_fabricação.
        /// </summary>
        public string Nome
        {
            get { return myNome; }
            set { myNome = value; }
        }

        /// <summary>
        /// ID do registro da tabela da rota_fabricação.
        /// </summary>
        public string ID
        {
            // Setting it to blank makes the next Salvar insert a new row, which is how Duplicar
            // creates its copies.
            get { return myID; }
            set { myID = value; }
        }

        /// <summary>
        /// Lista de itens desta rota_fabricação.
        /// </summary>
        public List<clsRota_Fabricacao_Item> Itens
        {
            // Returns the live list itself, filled by the last load; Salvar does not write items.
            get { return myItens; }
        }

        /// <summary>
        /// Exibe o nome de grupo da tabela da rota_fabricação.
        /// </summary>
        public string Grupo
        {
            get { return myGrupo; }
            set { myGrupo = value; }
        }

        /// <summary>
        /// Verifica se a rota de fabricação está marcada como opção padrão
        /// </summary>
        public bool Matriz { get; private set; }
        #endregion
    }
    /// <summary>
    /// Extension slots that Salvar writes and _Carregar_Campos fills. DateTime.MinValue means no
    /// date and is stored as NULL, while numeric slots default to 0 and are always sent as numbers.
    /// </summary>
    public class clsRota_Fabricacao_Dicionario_Personalizado
    {
        public string Campo_Varchar_01 { get; set; } = string.Empty;
        public string Campo_Varchar_02 { get; set; } = string.Empty;
        public string Campo_Varchar_03 { get; set; } = string.Empty;
        public string Campo_Varchar_04 { get; set; } = string.Empty;

        public DateTime Campo_Datetime_01 { get; set; } = DateTime.MinValue;
        public DateTime Campo_Datetime_02 { get; set; } = DateTime.MinValue;
        public DateTime Campo_Datetime_03 { get; set; } = DateTime.MinValue;
        public DateTime Campo_Datetime_04 { get; set; } = DateTime.MinValue;

        public decimal Campo_Numeric_01 { get; set; }
        public decimal Campo_Numeric_02 { get; set; }
        public decimal Campo_Numeric_03 { get; set; }
        public decimal Campo_Numeric_04 { get; set; }
    }
}

/*
 * Loads, saves and deletes a payment condition record through stored procedures, and works out its
 * instalment due dates and values from the stored day and percentage rows. The record owns three
 * instalment lists, which are loaded from the database on the first read while empty, and an
 * optional payment type, which is loaded on the first read from a stored key. The save sends the
 * main fields, then the custom extension fields, and then writes every instalment again from
 * scratch, all on the inherited connection inside one transaction. The instalment calculation
 * splits a total by row percentages and gives the rounding remainder to the last row.
 */
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsCondicao_Pagamento : ClasseBase
    {
        /// <summary>
        /// Number of custom extension slots. The save and the field loader both loop from 1 to this
        /// value, so they read and write the same slots, each with a text, date, numeric and
        /// boolean column.
        /// </summary>
        private const int cntMaxExtensaoCadastral = 20;
        /// <summary>
        /// Cached payment type object. It is null until first read, or after a load resets it so it
        /// follows a new key.
        /// </summary>
        private clsTipo_Pagamento myTipo_Pagamento;
        /// <summary>
        /// Stored key of the payment type, kept apart from the cached object so a load can set it
        /// without a database call. It is saved as NULL when empty or null.
        /// </summary>
        private string myAcpa_Fkey = string.Empty;
        private List<clsCondicao_Pagamento_Parcela> myParcelas_Saldo = new List<clsCondicao_Pagamento_Parcela>();
        private List<clsCondicao_Pagamento_Parcela_Adiantamento> myParcelas_Adiantamento = new List<clsCondicao_Pagamento_Parcela_Adiantamento>();
        private List<clsCondicao_Pagamento_Parcela_Fixa> myParcelas_Fixa = new List<clsCondicao_Pagamento_Parcela_Fixa>();
        /// <summary>
        /// Set when the matching list has been assigned or loaded. The save uses these flags to
        /// decide which lists still need loading before the stored rows are deleted.
        /// </summary>
        private bool myParcelas_Saldo_Definidas;
        private bool myParcelas_Adiantamento_Definidas;
        private bool myParcelas_Fixa_Definidas;

        public string ID { get; set; } = string.Empty;
        public string Codigo { get; set; } = string.Empty;
        public string Tipo { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public DateTime Data_Registro { get; set; } = DateTime.MinValue;
        public int Dia_Util { get; set; }
        public string Observacao { get; set; } = string.Empty;
        public bool Seguranca { get; set; }
        public decimal Desconto { get; set; }
        public int Dia_Ajustado { get; set; }
        public decimal Acrescimo { get; set; }
        /// <summary>
        /// Maps the stored code to the enum by exact, case-sensitive comparison. A blank code or
        /// any value not listed gives Dias_Corridos. For example, "dfm" in lower case gives
        /// Dias_Corridos, not DFM_Dias_Fora_Mes.
        /// </summary>
        public eDesvio Desvio
        {
            get
            {
                if (!Desvio_Sigla.IsNullOrWhiteSpace())
                {
                    if (Desvio_Sigla == "DFS1")
                        return eDesvio.DFS_Dias_Fora_Semana_Inicio_Domingo;
                    if (Desvio_Sigla == "DFS2")
                        return eDesvio.DFS_Dias_Fora_Semana_Inicio_Segunda;
                    if (Desvio_Sigla == "DFD")
                        return eDesvio.DFD_Dias_Fora_Decendio;
                    if (Desvio_Sigla == "DFQ")
                        return eDesvio.DFQ_Dias_Fora_Quinzena;
                    if (Desvio_Sigla == "DFM")
                        return eDesvio.DFM_Dias_Fora_Mes;
                }
                return eDesvio.Dias_Corridos;
            }
        }
        public string Desvio_Sigla { get; set; } = string.Empty;
        public bool Embutir_IPI { get; set; }
        public bool Embutir_Frete { get; set; }
        public bool Embutir_ST { get; set; }
        public bool Inativo { get; set; }
        public string Serie { get; set; } = string.Empty;
        public bool Habilitado_Para_Adiantamentos { get; set; }
        public bool Disponivel_Compras { get; set; }
        public bool Disponivel_Vendas { get; set; }

      
        #region PROPRIEDADES DE OBJETOS RELACIONADOS
        /// <summary>
        /// Lazily resolves the payment type from the stored key. With an empty key, the getter
        /// returns whatever object was last set, or null.
        /// </summary>
        public clsTipo_Pagamento Tipo_Pagamento
        {
            get
            {
                if (myTipo_Pagamento == null && !string.IsNullOrEmpty(myAcpa_Fkey))
                {
                    // With an open connection the payment type loads on that same connection, so
                    // it stays inside any transaction in progress. Otherwise it gets its own
                    // connection built from the connection string, and that connection is closed
                    // right after the load.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao);
                        myTipo_Pagamento.ID = myAcpa_Fkey;
                        myTipo_Pagamento.Carregar();
                    }
                    else
                    {
                        myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao.String_Conexao);
                        myTipo_Pagamento.ID = myAcpa_Fkey;
                        myTipo_Pagamento.Carregar();
                        myTipo_Pagamento.Conexao.Fechar();
                    }
                }
                return myTipo_Pagamento;
            }
            set
            {
                // Setting null also sets the key to null through the null-conditional operator.
                // The getter and the save both test the key with IsNullOrEmpty, so null is treated
                // like empty.
                myTipo_Pagamento = value;
                myAcpa_Fkey = myTipo_Pagamento?.ID;
            }
        }

        public List<clsCondicao_Pagamento_Parcela> Parcelas_Saldo
        {
            get
            {
                // An empty list triggers a database load. A condition with no stored rows
                // therefore queries again on every read, and reading with an empty ID skips the load.
                // Setting an empty list and then reading it also reloads from the database.
                if (myParcelas_Saldo.Count == 0 && !string.IsNullOrWhiteSpace(ID))
                {
                    _Carregar_Parcelas_Saldo();
                    myParcelas_Saldo_Definidas = true;
                }
                return myParcelas_Saldo;
            }
            set { myParcelas_Saldo = value; myParcelas_Saldo_Definidas = true; }
        }

        /// <summary>
        /// Lazy load with the same rules as the balance instalments: an empty list with a non-blank
        /// ID queries the database on every read.
        /// </summary>
        public List<clsCondicao_Pagamento_Parcela_Adiantamento> Parcelas_Adiantamento
        {
            get
            {
                if (myParcelas_Adiantamento.Count == 0 && !string.IsNullOrWhiteSpace(ID))
                {
                    _Carregar_Parcelas_Adiantamento();
                    myParcelas_Adiantamento_Definidas = true;
                }
                return myParcelas_Adiantamento;
            }
            set { myParcelas_Adiantamento = value; myParcelas_Adiantamento_Definidas = true; }
        }

        /// <summary>
        /// Lazy load with the same empty-list rule as the other two instalment lists.
        /// </summary>
        public List<clsCondicao_Pagamento_Parcela_Fixa> Parcelas_Fixa
        {
            get
            {
                if (myParcelas_Fixa.Count == 0 && !string.IsNullOrWhiteSpace(ID))
                {
                    _Carregar_Parcelas_Fixa();
                    myParcelas_Fixa_Definidas = true;
                }
                return myParcelas_Fixa;
            }
            set { myParcelas_Fixa = value; myParcelas_Fixa_Definidas = true; }
        }

        /// <summary>
        /// Replaced by a new object on every load. A reference taken before a load therefore no
        /// longer reflects this record.
        /// </summary>
        public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new clsExtensao_Cadastral();

        #endregion PROPRIEDADES DE OBJETOS RELACIONADOS

        #region MÉTODOS

        /// <summary>
        /// Passes a null session to the base class, unlike the other constructors, which forward
        /// the session they receive.
        /// </summary>
        public clsCondicao_Pagamento() : base((clsSessao)null) { }
        public clsCondicao_Pagamento(clsSessao objSessao) : base(objSessao) { }
        public clsCondicao_Pagamento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsCondicao_Pagamento(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Verifica se o intem esta carregado e salva todos os atributos do mesmo, ou faz um novo Insert da classe caso nao esteja carregado
        /// </summary>
        /// <exception cref="Exception">Mensagem da Exceção</exception>
        public void Salvar()
        {
            // On update, the stored instalment rows are deleted inside the transaction below, so
            // every instalment in the three lists is later written again as a new row.
            bool bInserir = string.IsNullOrWhiteSpace(ID);

            CALTARIX.Stored_Procedure objSP;
            // A blank ID selects the insert procedure, whose output parameter of six characters
            // returns the new key. Otherwise the update procedure gets the current key.
            if (string.IsNullOrWhiteSpace(ID))
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsCondicao_Pagamento_Salvar_Inserir_V2");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 6);
            }
            else
                objSP = new CALTARIX.Stored_Procedure("sp_clsCondicao_Pagamento_Salvar_Atualizar_V2").Adicionar_Parametro("@tall_pkey", SqlDbType.Char, ID);

            objSP.Adicionar_Parametro("@tall_type", SqlDbType.VarChar, Tipo)
                 .Adicionar_Parametro("@tall_desc", SqlDbType.VarChar, Nome)
                 .Adicionar_Parametro("@tall_util_day", SqlDbType.Int, Dia_Util)
                 .Adicionar_Parametro("@tall_seri", SqlDbType.VarChar, Serie)
                 .Adicionar_Parametro("@tall_memo", SqlDbType.VarChar, Observacao)
                 .Adicionar_Parametro("@tall_security", SqlDbType.Bit, Seguranca)
                 .Adicionar_Parametro("@tall_discount", SqlDbType.Decimal, Desconto)
                 .Adicionar_Parametro("@tall_adjust_days", SqlDbType.Int, Dia_Ajustado)
                 .Adicionar_Parametro("@tall_acrescimo_preco_perc", SqlDbType.Decimal, Acrescimo);

            // An empty code is sent as NULL rather than as an empty string.
            if (Desvio_Sigla != string.Empty)
                objSP.Adicionar_Parametro("@tall_desvio", SqlDbType.VarChar, Desvio_Sigla);
            else
                objSP.Adicionar_Parametro("@tall_desvio", SqlDbType.VarChar, DBNull.Value);

            if (!string.IsNullOrEmpty(myAcpa_Fkey))
                objSP.Adicionar_Parametro("@tall_acpa_fkey", SqlDbType.VarChar, myAcpa_Fkey);
            else
                objSP.Adicionar_Parametro("@tall_acpa_fkey", SqlDbType.VarChar, DBNull.Value);

            objSP.Adicionar_Parametro("@tall_embutir_ipi_parcela_1", SqlDbType.Bit, Embutir_IPI)
                 .Adicionar_Parametro("@tall_embutir_icmsst_parcela_1", SqlDbType.Bit, Embutir_ST)
                 .Adicionar_Parametro("@tall_embutir_frete_parcela_1", SqlDbType.Bit, Embutir_Frete)
                 .Adicionar_Parametro("@tall_inativo", SqlDbType.Bit, Inativo)
                 .Adicionar_Parametro("@tall_habilitado_adiantamento", SqlDbType.Bit, Habilitado_Para_Adiantamentos)
                 .Adicionar_Parametro("@tall_disponivel_compras", SqlDbType.Bit, Disponivel_Compras)
                 .Adicionar_Parametro("@tall_disponivel_vendas", SqlDbType.Bit, Disponivel_Vendas);

            try
            {
                // The transaction covers the instalment delete, the main update or insert, the
                // extension insert and every instalment insert, so a failure at any step rolls
                // back all of them.
                myConexao.Transacao_Begin();
                // Only an update has stored instalment rows. Any list not yet read or set is read
                // here, before the delete, because after the delete its lazy getter would find no
                // rows and the save would drop those instalments.
                if (!bInserir)
                {
                    if (!myParcelas_Saldo_Definidas)
                        _ = Parcelas_Saldo;
                    if (!myParcelas_Adiantamento_Definidas)
                        _ = Parcelas_Adiantamento;
                    if (!myParcelas_Fixa_Definidas)
                        _ = Parcelas_Fixa;
                    _Excluir_Parcelas();
                }
                // The new key is read only after this call, so the extension and instalment rows
                // below, which need the key as a foreign key, must run after it.
                myConexao.Executar_Stored_Procedure(objSP);
                if (string.IsNullOrWhiteSpace(ID))
                {
                    ID = objSP.Retorno_Valor.ToString();
                    myCarregado = true;
                }

                // The extension row is written on both insert and update. Each of the 20 slots
                // adds four parameters, for 80 parameters plus the key.
                objSP = new CALTARIX.Stored_Procedure("sp_clsCondicao_Pagamento_Salvar_Inserir_Extensao");
                objSP.Adicionar_Parametro("@talxt_tall_fkey", SqlDbType.Char, ID);
                for (int i = 1; i <= cntMaxExtensaoCadastral; i++)
                {
                    objSP.Adicionar_Parametro(string.Format("talxt_varchar_{0:00}", i), SqlDbType.Char, Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(i));
                    // DateTime.MinValue means no date and is sent as NULL. The field loader turns
                    // NULL back into MinValue, so the two sides agree.
                    if (Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i) != DateTime.MinValue)
                        objSP.Adicionar_Parametro(string.Format("talxt_datetime_{0:00}", i), SqlDbType.DateTime, Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i));
                    else
                        objSP.Adicionar_Parametro(string.Format("talxt_datetime_{0:00}", i), SqlDbType.DateTime, DBNull.Value);
                    objSP.Adicionar_Parametro(string.Format("talxt_numeric_{0:00}", i), SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(i));
                    objSP.Adicionar_Parametro(string.Format("talxt_bit_{0:00}", i), SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Booleano(i));
                }
                myConexao.Executar_Stored_Procedure(objSP);

                var igParcela = 0;
                // This loop reads the field, not the lazy property, so nothing is loaded here.
                // Lists never read or set were loaded before the stored rows were deleted above.
                foreach (var item in myParcelas_Saldo)
                {                  
                    igParcela++;
                    item.Conexao = this.myConexao;
                    // The ID is cleared so the item inserts a fresh row, since the previous rows
                    // were deleted earlier in this transaction.
                    item.ID = string.Empty;
                    // Balance instalments are renumbered from 1 in list order, formatted with two
                    // digits, so the first gets "01" and the tenth "10". Any earlier sequence
                    // values are overwritten.
                    item.Sequencia = igParcela.ToString("00");
                    item.Condicao_Pagamento = this;
                    item.Salvar();
                }

                // Advance and fixed instalments get no sequence and are written with Inserir
                // rather than Salvar. Like the balance instalments, they share this connection so
                // they take part in the open transaction.
                foreach (var item in myParcelas_Adiantamento)
                {                    
                    item.Conexao = this.myConexao;
                    item.ID = string.Empty;
                    item.Condicao_Pagamento = this;
                    item.Inserir();
                }

               foreach (var item in myParcelas_Fixa)
                {
                    item.Conexao = this.myConexao;
                    item.ID = string.Empty;
                    item.Condicao_Pagamento = this;
                    item.Inserir();
                }
                // A successful commit keeps the in-memory lists as they are. Their items now carry
                // the IDs assigned by their own inserts.
                myConexao.Transacao_Commit();
            }
            catch (Exception ex)
            {
                // On a failed insert, the new ID and the loaded flag are cleared so the object
                // again looks unsaved and a retry runs the insert procedure. On a failed update,
                // the ID is kept.
                myConexao.Transacao_Rollback();
                if (bInserir)
                {
                    ID = string.Empty;
                    myCarregado = false;
                }
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Exclui as parcelas anteriormente salvas no banco
        /// </summary>
        /// <returns>true/false</returns>
        /// <exception cref="Exception">Mensagem da Exceção</exception>
        private bool _Excluir_Parcelas()
        {
            // Removes all instalment rows for this condition with one procedure call. It either
            // returns true or throws, and never returns false.
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsCondicao_Pagamento_Parcela_Excluir").Adicionar_Parametro("@ID", SqlDbType.Char, ID);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                return true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Carrega um item especifico do banco de dados pelo seu ID
        /// </summary>
        /// <returns>true/false</returns>
        /// <exception cref="Exception">Mensagem da Exceção</exception>
        public bool Carregar()
        {
            // A blank ID is rejected before any database call. The method returns false when no
            // row matches, and in that case the properties keep their previous values.
            if (ID.Trim() == string.Empty)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsCondicao_Pagamento_Carregar_ID").Adicionar_Parametro("@tall_pkey", SqlDbType.Char, ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // Only the first row of the first table is mapped. The dataset is disposed after the
            // row count is read, so the count must be taken first.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(objSP.Retorno_DataSet);

            bool result = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return result;
        }

        /// <summary>
        /// Carrega as parcelas de saldo da condição de pagamento que estão gravadas no banco de dados
        /// </summary>
        /// <exception cref="Exception">Mensagem da Exceção</exception>
        private void _Carregar_Parcelas_Saldo()
        {
            if (ID.Trim() == string.Empty)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            // Gets the instalment keys for this condition from the first table, then loads each
            // instalment on its own by key. With n rows this makes one query plus n item loads.
            // Items are appended, so the list is expected to be empty when this is called.
            var objParcela = new clsCondicao_Pagamento_Parcela(mySessao, myConexao);
            var Dt = objParcela.Carregar_Todos(ID);
            foreach (DataRow dr in Dt.Tables[0].Rows)
            {
                var classe = new clsCondicao_Pagamento_Parcela(mySessao, myConexao);
                classe.ID = dr["tald_pkey"].ToString();
                classe.Carregar();
                myParcelas_Saldo.Add(classe);
            }
        }

        /// <summary>
        /// Carrega as parcelas de adiantamento da condição de pagamento que estão gravadas no banco de dados
        /// </summary>
        /// <exception cref="Exception">Mensagem da Exceção</exception>
        private void _Carregar_Parcelas_Adiantamento()
        {
            if (ID.Trim() == string.Empty)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            // Same pattern as the balance instalments, but the key column is inadv_id.
            var objParcela = new clsCondicao_Pagamento_Parcela_Adiantamento(mySessao, myConexao);
            var Dt = objParcela.Carregar_Todos(ID);
            foreach (DataRow dr in Dt.Tables[0].Rows)
            {
                var classe = new clsCondicao_Pagamento_Parcela_Adiantamento(mySessao, myConexao);
                classe.ID = dr["inadv_id"].ToString();
                classe.Carregar();
                myParcelas_Adiantamento.Add(classe);
            }
        }
        /// <summary>
        /// Carrega as parcelas fixa da condição de pagamento que estão gravadas no banco de dados
        /// </summary>
        /// <exception cref="Exception">Mensagem da Exceção</exception>
        private void _Carregar_Parcelas_Fixa()
        {
            if (ID.Trim() == string.Empty)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            // Same pattern again, with infxd_id as the key column.
            var objParcela = new clsCondicao_Pagamento_Parcela_Fixa(mySessao, myConexao);
            var Dt = objParcela.Carregar_Todos(ID);
            foreach (DataRow dr in Dt.Tables[0].Rows)
            {
                var classe = new clsCondicao_Pagamento_Parcela_Fixa(mySessao, myConexao);
                classe.ID = dr["infxd_id"].ToString();
                classe.Carregar();
                myParcelas_Fixa.Add(classe);
            }
        }

        /// <summary>
        /// Carrega os campos vindos do banco nas properties da classe
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {            
            // Sets every scalar property from the first row. The instalment lists are not touched
            // here; they load when first read while empty.
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["tall_pkey"].ToString();
            Codigo = dsQry.Tables[0].Rows[0]["tall_code"].ToString();
            Tipo = dsQry.Tables[0].Rows[0]["tall_type"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["tall_desc"].ToString();
            Data_Registro = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["tall_regi_date"]);
            Dia_Util = Convert.ToInt32(dsQry.Tables[0].Rows[0]["tall_util_day"]);
            Observacao = dsQry.Tables[0].Rows[0]["tall_memo"].ToString();
            Seguranca = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["tall_security"]);
            Desconto = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["tall_discount"]);
            Dia_Ajustado = Convert.ToInt32(dsQry.Tables[0].Rows[0]["tall_adjust_days"]);
            Acrescimo = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["tall_acrescimo_preco_perc"]);
            Desvio_Sigla = dsQry.Tables[0].Rows[0]["tall_desvio"].ToString();
            Embutir_IPI = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["tall_embutir_ipi_parcela_1"]);
            Embutir_Frete = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["tall_embutir_frete_parcela_1"]);
            Embutir_ST = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["tall_embutir_icmsst_parcela_1"]);
            Inativo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["tall_inativo"]);
            // Serie and the payment type key are trimmed, while text fields such as Nome and
            // Observacao are kept as the database returns them.
            Serie = dsQry.Tables[0].Rows[0]["tall_seri"].ToString().Trim();

            // A NULL column clears the key.
            if (dsQry.Tables[0].Rows[0]["tall_acpa_fkey"] != DBNull.Value)
                myAcpa_Fkey = dsQry.Tables[0].Rows[0]["tall_acpa_fkey"].ToString().Trim();
            else
                myAcpa_Fkey = string.Empty;
            // Clearing the cache makes the next read of Tipo_Pagamento load the object for the key
            // just read, instead of returning one that belongs to an older key.
            myTipo_Pagamento = null;

            Habilitado_Para_Adiantamentos = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["tall_habilitado_adiantamento"]);
            Disponivel_Compras = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["tall_disponivel_compras"]);
            Disponivel_Vendas = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["tall_disponivel_vendas"]);

            // NULL extension values become DateTime.MinValue, 0 and false. Text values are
            // trimmed, so fixed-width padding from the database is removed.
            Extensao_Cadastral = new clsExtensao_Cadastral();
            for (int i = 1; i <= cntMaxExtensaoCadastral; i++)
            {
                Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(i, dsQry.Tables[0].Rows[0][string.Format("talxt_varchar_{0:00}", i)].ToString().Trim());
                if (!dsQry.Tables[0].Rows[0][string.Format("talxt_datetime_{0:00}", i)].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, Convert.ToDateTime(dsQry.Tables[0].Rows[0][string.Format("talxt_datetime_{0:00}", i)]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, DateTime.MinValue);
                if (!dsQry.Tables[0].Rows[0][string.Format("talxt_numeric_{0:00}", i)].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, Convert.ToDecimal(dsQry.Tables[0].Rows[0][string.Format("talxt_numeric_{0:00}", i)]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, 0);
                if (!dsQry.Tables[0].Rows[0][string.Format("talxt_bit_{0:00}", i)].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, Convert.ToBoolean(dsQry.Tables[0].Rows[0][string.Format("talxt_bit_{0:00}", i)]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, false);
            }
        }

        /// <summary>
        /// Exclui o registro desta classe na tabela do banco de dados
        /// </summary>
        /// <exception cref="Exception">Mensagem da Exceção</exception>
        public void Excluir()
        {
            // Runs the delete procedure with the current key. The ID, the properties and the lists
            // stay in memory after the delete.
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsCondicao_Pagamento_Excluir");
            objSP.Adicionar_Parametro("@tall_pkey", SqlDbType.Char, ID);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Monta os vencimentos com base nos dias e percentuais lançados na tabela TALD_PAG
        /// </summary>
        /// <param name="dValor">Valor Total</param>
        /// <returns>Lista de vencimentos</returns>
        /// <exception cref="Exception">Mensagem da Exceção</exception>
        public List<clsCondicao_Pagamento_Parcela> Pegar_Parcelas(decimal dValor)
        {
            // Uses the server's current date as the base date, so the due dates do not depend on
            // the client clock.
            return _Pegar_Parcelas(myConexao.Pegar_Data_Servidor(), dValor);
        }
        /// <summary>
        /// Lets the caller fix the base date, for example a document date, instead of the server
        /// date.
        /// </summary>
        public List<clsCondicao_Pagamento_Parcela> Pegar_Parcelas(DateTime dData_Base, decimal dValor)
        {
            return _Pegar_Parcelas(dData_Base, dValor);
        }
        /// <summary>
        /// Due date is the base date plus the row's day count, in plain calendar days; the Desvio
        /// setting is not read here. Every row except the last gets its percentage of the total
        /// rounded to two decimals, and the last row gets the remainder, so the values always add
        /// up to the total. For example, a total of 10.00 and three rows at 33.33 give 3.33, 3.33
        /// and 3.34.
        /// </summary>
        private List<clsCondicao_Pagamento_Parcela> _Pegar_Parcelas(DateTime dData_Base, decimal dValor)
        {
            clsCondicao_Pagamento_Parcela obj;
            DateTime dDate_Aux;
            int iDays_Aux;
            decimal dValor_Aux;

            // A blank ID throws before the query. If the procedure returns no rows, the result is
            // an empty list.
            if (ID.Trim() == string.Empty)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            List<clsCondicao_Pagamento_Parcela> ocolCondicao_Pagamento_Parcela = new List<clsCondicao_Pagamento_Parcela>();
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsCondicao_Pagamento_Pegar_Vencimentos");
            objSP.Adicionar_Parametro("@tald_tall_fkey", SqlDbType.Char, ID);
            myConexao.Carregar_Stored_Procedure(objSP);
            // Running remainder. Each rounded value before the last row is subtracted from it, and
            // the last row takes what is left.
            decimal dTotal = dValor;
            for (int i = 0; i <= objSP.Retorno_DataSet.Tables[0].Rows.Count - 1; i++)
            {
                dValor_Aux = 0;
                iDays_Aux = 0;
                dDate_Aux = dData_Base.AddDays(Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[i]["tald_days"]));
                iDays_Aux = Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[i]["tald_days"]);
                // With a single row, this branch is skipped and that row gets the whole total,
                // whatever its stored percentage is.
                if (i < objSP.Retorno_DataSet.Tables[0].Rows.Count - 1)
                {
                    // Uses rounding away from zero, so 3.335 becomes 3.34 rather than 3.33 as it
                    // would under banker's rounding.
                    dValor_Aux = Math.Round(dValor * Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[i]["tald_perc"]) / 100m, 2, MidpointRounding.AwayFromZero);
                    dTotal = dTotal - dValor_Aux;
                }
                else
                {
                    dValor_Aux = dTotal;
                }
                obj = new clsCondicao_Pagamento_Parcela(mySessao, myConexao);
                obj.Vencimento = dDate_Aux;
                obj.Dias = iDays_Aux;
                obj.Valor = dValor_Aux;
                // The percentage is taken from the final value, not from the stored one. In the
                // example above the last instalment shows 33.4. A total of zero gives 0 percent,
                // which avoids a division by zero.
                if (dValor > 0)
                {
                    obj.Percentual = dValor_Aux / dValor * 100m;
                }
                else
                {
                    obj.Percentual = 0;
                }

                ocolCondicao_Pagamento_Parcela.Add(obj);
            }
            return ocolCondicao_Pagamento_Parcela;
        }

        /// <summary>
        /// Numbering starts at 1, so no member has the value 0 and an unset enum field matches no
        /// named value. The getter returns Dias_Corridos for unknown codes.
        /// </summary>
        public enum eDesvio
        {
            Dias_Corridos = 1,
            DFS_Dias_Fora_Semana_Inicio_Domingo = 2,
            DFS_Dias_Fora_Semana_Inicio_Segunda = 3,
            DFD_Dias_Fora_Decendio = 4,
            DFQ_Dias_Fora_Quinzena = 5,
            DFM_Dias_Fora_Mes = 6
        }

        #endregion MÉTODOS
    }
}

/*
 * Loads, saves and deletes a payment term together with its three installment lists through stored
 * procedures, and splits an amount into dated installments. Carregar fills the scalar fields from
 * one row, while the installment lists and Tipo_Pagamento load lazily on first read. Salvar
 * inserts when ID is empty and updates otherwise. In both cases it calls the installment delete
 * procedure when a key exists and then inserts every list entry again on the same connection.
 * Pegar_Parcelas reads the stored day offsets and percentages for this ID and builds unsaved
 * installment objects, with the last one absorbing the rounding.
 */
using System;
using System.Data;
using System.Collections.Generic;
using EVRANO;
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos
{
    #region Classe da Condição de Pagamento
    public class clsCondicao_Pagamento : ClasseBase
    {
        #region Enum

        /// <summary>
        /// The Desvio getter produces these values from Desvio_Sigla. Salvar stores the text code,
        /// not these numbers.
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

        #endregion

        #region Propriedade

        /// <summary>
        /// Matches exact and case-sensitive codes: empty, whitespace or any unknown code gives
        /// Dias_Corridos. For example, "DFQ" gives DFQ_Dias_Fora_Quinzena while "dfq" gives
        /// Dias_Corridos. There is no setter, so change Desvio_Sigla instead.
        /// </summary>
        public eDesvio Desvio
        {
            get
            {
                if (Desvio_Sigla.IsNullOrWhiteSpace())
                    return eDesvio.Dias_Corridos;
                else if (Desvio_Sigla == "DFS1")
                    return eDesvio.DFS_Dias_Fora_Semana_Inicio_Domingo;
                else if (Desvio_Sigla == "DFS2")
                    return eDesvio.DFS_Dias_Fora_Semana_Inicio_Segunda;
                else if (Desvio_Sigla == "DFD")
                    return eDesvio.DFD_Dias_Fora_Decendio;
                else if (Desvio_Sigla == "DFQ")
                    return eDesvio.DFQ_Dias_Fora_Quinzena;
                else if (Desvio_Sigla == "DFM")
                    return eDesvio.DFM_Dias_Fora_Mes;
                else
                    return eDesvio.Dias_Corridos;
            }
        }

        #endregion

        #region Construtor

        public clsCondicao_Pagamento(clsSessao objSessao) : base(objSessao)
        {

        }
        public clsCondicao_Pagamento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        public clsCondicao_Pagamento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        
        #endregion

        #region Atributos

        /// <summary>
        /// Empty means not stored yet: Salvar then inserts and fills ID with the key returned by
        /// the procedure. Any other value makes Salvar update the row with that key.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        public string Codigo { get; set; } = string.Empty;
        public string Tipo { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public DateTime Data_Registro { get; set; } = DateTime.MinValue;
        public int Dia_Util { get; set; } = 0;
        public string Observacao { get; set; } = string.Empty;
        public bool Seguranca { get; set; } = false;
        public double Desconto { get; set; } = 0;
        public int Dia_Ajustado { get; set; } = 0;
        public double Acrescimo { get; set; } = 0;
        /// <summary>
        /// Saved as NULL only when exactly empty. Whitespace is sent as is, while Desvio still
        /// reads it as Dias_Corridos.
        /// </summary>
        public string Desvio_Sigla { get; set; } = string.Empty;
        /// <summary>
        /// Resolved from myAcpa_Fkey on first read and cached. An open connection is shared;
        /// otherwise a separate connection is created from the connection string and closed after
        /// loading.
        /// </summary>
        public clsTipo_Pagamento Tipo_Pagamento
        {
            get
            {
                if (myTipo_Pagamento == null && myAcpa_Fkey != string.Empty)
                {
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
                } // fecha if interno

                return myTipo_Pagamento;
            }
            set
            {
                myTipo_Pagamento = value;
                // Null clears both the cached object and the key, so the next Salvar writes NULL
                // for the payment type.
                myAcpa_Fkey = myTipo_Pagamento?.ID ?? string.Empty;
            }
        }
        /// <summary>
        /// The key that Salvar writes; Carregar fills it from tall_acpa_fkey.
        /// </summary>
        private string myAcpa_Fkey = string.Empty;
        private clsTipo_Pagamento myTipo_Pagamento = null;
        public bool Embutir_IPI { get; set; } = false;
        public bool Embutir_Frete { get; set; } = false;
        public bool Embutir_ST { get; set; } = false;
        public bool Inativo { get; set; } = false;
        public string Serie { get; set; } = string.Empty;
        /// <summary>
        /// An empty list triggers a load from the database on each read, so a term with no balance
        /// installments queries again every time; while ID is empty no load is attempted.
        /// </summary>
        public List<clsCondicao_Pagamento_Parcela> Parcelas_Saldo
        {
            get
            {
                if (myParcelas_Saldo.Count == 0 && !string.IsNullOrWhiteSpace(ID))
                {
                    _Carregar_Parcelas_Saldo();
                }
                // The flag turns true even when no load ran. If this is read while ID is empty and
                // ID is assigned afterwards, Salvar skips loading and writes back only what the
                // list holds.
                myParcelas_Saldo_Definidas = true;
                return myParcelas_Saldo;
            }
            set
            {
                myParcelas_Saldo = value;
                myParcelas_Saldo_Definidas = true;
            }
        }
        private List<clsCondicao_Pagamento_Parcela> myParcelas_Saldo = new List<clsCondicao_Pagamento_Parcela>();
        /// <summary>
        /// Same lazy rule as Parcelas_Saldo: empty means load, skipped while ID is empty.
        /// </summary>
        public List<clsCondicao_Pagamento_Parcela_Adiantamento> Parcelas_Adiantamento
        {
            get
            {
                if (myParcelas_Adiantamento.Count == 0 && !string.IsNullOrWhiteSpace(ID))
                {
                    _Carregar_Parcelas_Adiantamento();
                }
                myParcelas_Adiantamento_Definidas = true;
                return myParcelas_Adiantamento;
            }
            set
            {
                myParcelas_Adiantamento = value;
                myParcelas_Adiantamento_Definidas = true;
            }
        }
        private List<clsCondicao_Pagamento_Parcela_Adiantamento> myParcelas_Adiantamento = new List<clsCondicao_Pagamento_Parcela_Adiantamento>();
        /// <summary>
        /// Same lazy rule as Parcelas_Saldo: empty means load, skipped while ID is empty.
        /// </summary>
        public List<clsCondicao_Pagamento_Parcela_Fixa> Parcelas_Fixa
        {
            get
            {
                if (myParcelas_Fixa.Count == 0 && !string.IsNullOrWhiteSpace(ID))
                {
                    _Carregar_Parcelas_Fixa();
                }
                myParcelas_Fixa_Definidas = true;
                return myParcelas_Fixa;
            }
            set
            {
                myParcelas_Fixa = value;
                myParcelas_Fixa_Definidas = true;
            }
        }
        private List<clsCondicao_Pagamento_Parcela_Fixa> myParcelas_Fixa = new List<clsCondicao_Pagamento_Parcela_Fixa>();
        /// <summary>
        /// Each flag turns true once its list is read or assigned. Salvar uses the flags to tell
        /// lists the caller may have changed from lists it must load before rewriting.
        /// </summary>
        private bool myParcelas_Saldo_Definidas = false;
        private bool myParcelas_Adiantamento_Definidas = false;
        private bool myParcelas_Fixa_Definidas = false;
        public bool Habilitado_Para_Adiantamentos { get; set; } = false;

        #endregion

        #region Métodos

        /// <summary>
        /// Update path: load untouched lists, call the installment delete, update the header, then
        /// insert every list entry again. Insert path: insert the header, take the new key, then
        /// insert the list entries. An empty Desvio_Sigla or payment type key is sent as NULL.
        /// </summary>
        public void Salvar()
        {
            // Deleta as parcelas
            if (!string.IsNullOrWhiteSpace(ID))
            {
                // Deletion runs before the header save and outside the try, so if the header save
                // then fails the installments are already gone. Lists never read or set are loaded
                // first, so they are written back below.
                if (!myParcelas_Saldo_Definidas) _Carregar_Parcelas_Saldo();
                if (!myParcelas_Adiantamento_Definidas) _Carregar_Parcelas_Adiantamento();
                if (!myParcelas_Fixa_Definidas) _Carregar_Parcelas_Fixa();
                _Excluir_Parcelas();
            } // fecha if

            Stored_Procedure SP;

            // Verifica se é para fazer um insert na condição de pagamento
            if (string.IsNullOrWhiteSpace(ID))
            {
                SP = new Stored_Procedure("sp_clsCondicao_Pagamento_Salvar_Inserir_V2");
                // A six-character output parameter that returns the new key; after execution it is
                // copied into ID.
                SP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 6);
            }
            else // caso for fazer update
            {
                SP = new Stored_Procedure("sp_clsCondicao_Pagamento_Salvar_Atualizar_V2");
                // Targets the row whose key is the current ID.
                SP.Adicionar_Parametro("@tall_pkey", SqlDbType.Char, ID);
            } // fecha se

            // Coloca os parametros para a condição de pagamento
            SP.Adicionar_Parametro("@tall_type", SqlDbType.VarChar, Tipo);
            SP.Adicionar_Parametro("@tall_desc", SqlDbType.VarChar, Nome);
            SP.Adicionar_Parametro("@tall_util_day", SqlDbType.Int, Dia_Util);
            SP.Adicionar_Parametro("@tall_seri", SqlDbType.VarChar, Serie);
            SP.Adicionar_Parametro("@tall_memo", SqlDbType.VarChar, Observacao);
            SP.Adicionar_Parametro("@tall_security", SqlDbType.Bit, Seguranca);
            SP.Adicionar_Parametro("@tall_discount", SqlDbType.Decimal, Desconto);
            SP.Adicionar_Parametro("@tall_adjust_days", SqlDbType.Int, Dia_Ajustado);
            SP.Adicionar_Parametro("@tall_acrescimo_preco_perc", SqlDbType.Decimal, Acrescimo);
            if (Desvio_Sigla != string.Empty) SP.Adicionar_Parametro("@tall_desvio", SqlDbType.VarChar, Desvio_Sigla);
            else SP.Adicionar_Parametro("@tall_desvio", SqlDbType.VarChar, DBNull.Value);
            // Uses the raw key rather than Tipo_Pagamento, so no lazy load runs during the save.
            if (!string.IsNullOrEmpty(myAcpa_Fkey)) SP.Adicionar_Parametro("@tall_acpa_fkey", SqlDbType.VarChar, myAcpa_Fkey);
            else SP.Adicionar_Parametro("@tall_acpa_fkey", SqlDbType.VarChar, DBNull.Value);
            SP.Adicionar_Parametro("@tall_embutir_ipi_parcela_1", SqlDbType.Bit, Embutir_IPI);
            SP.Adicionar_Parametro("@tall_embutir_icmsst_parcela_1", SqlDbType.Bit, Embutir_ST);
            SP.Adicionar_Parametro("@tall_embutir_frete_parcela_1", SqlDbType.Bit, Embutir_Frete);
            SP.Adicionar_Parametro("@tall_inativo", SqlDbType.Bit, Inativo);
            SP.Adicionar_Parametro("@tall_habilitado_adiantamento", SqlDbType.Bit, Habilitado_Para_Adiantamentos);

            // tenta executar a stored procedure
            try
            {
                // Executa a stored procedure
                myConexao.Executar_Stored_Procedure(SP);

                // Verifica se é para setar o ID
                if (string.IsNullOrWhiteSpace(ID))
                {
                    // seta a chave
                    ID = SP.Retorno_Valor.ToString(); myCarregado = true;
                } // fecha if               

                // faz um loop na propriedade Parcelas para poder salvar as parcelas da condição de pagamento
                int i = 0;
                // Iterates the backing fields, not the properties; lists never read were loaded
                // before the delete above.
                foreach (clsCondicao_Pagamento_Parcela parcela in myParcelas_Saldo)
                {
                    // Balance installments are renumbered from one in list order, so the stored
                    // sequences read "01", "02" and so on, whatever they held before. The "00"
                    // format yields "100" past ninety-nine.
                    i++;
                    parcela.Conexao = myConexao;
                    // Clearing ID makes each installment save as a new row.
                    parcela.ID = string.Empty;
                    parcela.Sequencia = i.ToString("00");
                    // The back-reference gives the installment the term's key, which on the insert
                    // path exists only after the header procedure has run.
                    parcela.Condicao_Pagamento = this;
                    parcela.Salvar();
                }

                // Parcelas_Adiantamento and Parcelas_Fixa entries get no sequence number and are
                // written through Inserir rather than Salvar.
                foreach (clsCondicao_Pagamento_Parcela_Adiantamento parcela in myParcelas_Adiantamento)
                {
                    parcela.Conexao = myConexao;
                    parcela.ID = string.Empty;
                    parcela.Condicao_Pagamento = this;
                    parcela.Inserir();
                }

                foreach (clsCondicao_Pagamento_Parcela_Fixa parcela in myParcelas_Fixa)
                {
                    parcela.Conexao = myConexao;
                    parcela.ID = string.Empty;
                    parcela.Condicao_Pagamento = this;
                    parcela.Inserir();
                }
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
        }

        // Local para Excluir as Parcelas
        private bool _Excluir_Parcelas()
        {
            // Calls the installment delete procedure once with this term's ID. Returns true on
            // success and otherwise throws the translated error, so it never returns false.
            if (string.IsNullOrWhiteSpace(ID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure SP = new Stored_Procedure("sp_clsCondicao_Pagamento_Parcela_Excluir");

            SP.Adicionar_Parametro("@ID", SqlDbType.Char, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(SP);
                return true;
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
        }

        // Chama Stored Procedure de Carregamento Do ID
        public bool Carregar()
        {
            // Checks with Trim, so a blank ID throws the translated CampoNaoPreenchido error. The
            // installment lists are not touched here; they load on their first read.
            if (ID.Trim() == string.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            } // fecha if

            bool Carregado;

            Stored_Procedure SP = new Stored_Procedure("sp_EVRANO_clsCondicao_Pagamento_Carregar_ID");

            SP.Adicionar_Parametro("@ID", SqlDbType.Char, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }

            // No row leaves every property as it was and makes the method return false.
            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Carrega os campos primeiro
                _Carregar_Campos(SP.Retorno_DataSet);
            } // fecha if

            Carregado = SP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            SP.Retorno_DataSet.Dispose();
            SP = null;

            return Carregado;
        }

        //Local de métodos privados
        private void _Carregar_Parcelas_Saldo()
        {
            if (ID.Trim() == string.Empty)
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            // This instance only runs Carregar_Todos for the term. Each returned key is then
            // loaded into its own object with a separate query.
            clsCondicao_Pagamento_Parcela Parcela = new clsCondicao_Pagamento_Parcela(mySessao, myConexao);

            DataTable dt = Parcela.Carregar_Todos(ID).Tables[0];

            foreach (DataRow Row in dt.Rows)
            {
                clsCondicao_Pagamento_Parcela P = new clsCondicao_Pagamento_Parcela(mySessao, myConexao);
                P.ID = Row["tald_pkey"].ToString();
                P.Carregar();
                // Appends without clearing. Both callers reach this only while the list is still
                // empty, either from the getter's Count check or because the flag shows it was
                // never read or set.
                myParcelas_Saldo.Add(P);
            }
        }

        private void _Carregar_Parcelas_Adiantamento()
        {
            if (ID.Trim() == string.Empty)
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            clsCondicao_Pagamento_Parcela_Adiantamento Parcela = new clsCondicao_Pagamento_Parcela_Adiantamento(mySessao, myConexao);

            DataTable dt = Parcela.Carregar_Todos(ID).Tables[0];

            foreach (DataRow Row in dt.Rows)
            {
                clsCondicao_Pagamento_Parcela_Adiantamento P = new clsCondicao_Pagamento_Parcela_Adiantamento(mySessao, myConexao);
                // Same pattern as the balance list, keyed by inadv_id.
                P.ID = Row["inadv_id"].ToString();
                P.Carregar();
                myParcelas_Adiantamento.Add(P);
            }
        }

        private void _Carregar_Parcelas_Fixa()
        {
            if (ID.Trim() == string.Empty)
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            clsCondicao_Pagamento_Parcela_Fixa Parcela = new clsCondicao_Pagamento_Parcela_Fixa(mySessao, myConexao);

            DataTable dt = Parcela.Carregar_Todos(ID).Tables[0];

            foreach (DataRow Row in dt.Rows)
            {
                clsCondicao_Pagamento_Parcela_Fixa P = new clsCondicao_Pagamento_Parcela_Fixa(mySessao, myConexao);
                // Same pattern as the balance list, keyed by infxd_id.
                P.ID = Row["infxd_id"].ToString();
                P.Carregar();
                myParcelas_Fixa.Add(P);
            }
        }

        // Método para Carregar os campos provenientes de uma query     
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Reads the first row only; Carregar calls this just after checking that a row exists.
            // The date, numeric and bit columns go through Convert, so a NULL in any of them
            // throws.
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["tall_pkey"].ToString();
            Codigo = dsQry.Tables[0].Rows[0]["tall_code"].ToString();
            Tipo = dsQry.Tables[0].Rows[0]["tall_type"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["tall_desc"].ToString();
            Data_Registro = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["tall_regi_date"]);
            Dia_Util = Convert.ToInt32(dsQry.Tables[0].Rows[0]["tall_util_day"]);
            Observacao = dsQry.Tables[0].Rows[0]["tall_memo"].ToString();
            Seguranca = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["tall_security"]);
            Desconto = Convert.ToDouble(dsQry.Tables[0].Rows[0]["tall_discount"]);
            Dia_Ajustado = Convert.ToInt32(dsQry.Tables[0].Rows[0]["tall_adjust_days"]);
            Acrescimo = Convert.ToDouble(dsQry.Tables[0].Rows[0]["tall_acrescimo_preco_perc"]);
            Desvio_Sigla = dsQry.Tables[0].Rows[0]["tall_desvio"].ToString();
            Embutir_IPI = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["tall_embutir_ipi_parcela_1"]);
            Embutir_Frete = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["tall_embutir_frete_parcela_1"]);
            Embutir_ST = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["tall_embutir_icmsst_parcela_1"]);
            Inativo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["tall_inativo"]);
            // Serie and the payment type key are trimmed; the other text fields keep any padding
            // returned by the database.
            Serie = dsQry.Tables[0].Rows[0]["tall_seri"].ToString().Trim();
            // A NULL key clears the key; the cached payment type is then reset so the next read
            // reloads it.
            if (dsQry.Tables[0].Rows[0]["tall_acpa_fkey"] != DBNull.Value) myAcpa_Fkey = dsQry.Tables[0].Rows[0]["tall_acpa_fkey"].ToString().Trim();
            else myAcpa_Fkey = string.Empty;
            myTipo_Pagamento = null;
            Habilitado_Para_Adiantamentos = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["tall_habilitado_adiantamento"]);
        }

        /// <summary>
        /// Exclui a condição de pagamento.
        /// </summary>
        public void Excluir()
        {
            // Makes a single procedure call with the key and throws the translated error on
            // failure. The in-memory lists and fields are left as they are.
            if (string.IsNullOrWhiteSpace(ID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure SP = new Stored_Procedure("sp_clsCondicao_Pagamento_Excluir");

            SP.Adicionar_Parametro("@tall_pkey", SqlDbType.Char, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
        }

        /// <summary>
        /// Método para pegar as parcelas de vencimento atualmente - utiliza a data do servidor
        /// </summary>
        /// <returns>Retorna uma lista com as parcelas</returns>
        public List<clsCondicao_Pagamento_Parcela> Pegar_Parcelas(double dValor)
        {
            // Takes the base date from the connection's Pegar_Data_Servidor rather than the local
            // clock.
            return _Pegar_Parcelas(myConexao.Pegar_Data_Servidor(), dValor);
        }

        /// <summary>
        /// Método para pegar as parcelas de vencimento com uma data base específica
        /// </summary>
        /// <param name="dData_Base">Data base a ser utilizada para o cálculo</param>
        /// <returns>Retorna uma lista com as parcelas</returns>
        public List<clsCondicao_Pagamento_Parcela> Pegar_Parcelas(DateTime dData_Base, double dValor)
        {
            return _Pegar_Parcelas(dData_Base, dValor);
        }

        private List<clsCondicao_Pagamento_Parcela> _Pegar_Parcelas(DateTime dData_Base, double dValor)
        {
            // Throws when ID is blank. A term with no rows gives an empty list, and a single row
            // receives the whole amount.
            if (ID.Trim() == string.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            } // fecha if

            List<clsCondicao_Pagamento_Parcela> Parcelas = new List<clsCondicao_Pagamento_Parcela>();

            Stored_Procedure SP = new Stored_Procedure("sp_EVRANO_clsCondicao_Pagamento_Pegar_Vencimentos");

            SP.Adicionar_Parametro("@tald_tall_fkey", SqlDbType.Char, ID);

            myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            // Remaining amount: every installment but the last subtracts its rounded share, and
            // the last takes what is left, so the values add up to dValor.
            double _valor = dValor;

            for (int i = 0; i <= SP.Retorno_DataSet.Tables[0].Rows.Count - 1; i++)
            {
                // verifica qual é a última parcela
                double _valorParcela;

                // The due date is the base date plus tald_days, keeping the base date's time of
                // day; Dias stores the same offset.
                DateTime _data  = dData_Base.AddDays(Convert.ToInt32(SP.Retorno_DataSet.Tables[0].Rows[i]["tald_days"]));
                int      _dias  = Convert.ToInt32(SP.Retorno_DataSet.Tables[0].Rows[i]["tald_days"]);

                if (i < SP.Retorno_DataSet.Tables[0].Rows.Count - 1)
                {
                    // Example with dValor 100 and stored percentages 33.33, 33.33 and 33.34: the
                    // first two get 33.33 each, and the last gets the remainder of about 33.34.
                    // The last row's own percentage is never read. Shares are rounded to cents
                    // with halves away from zero.
                    _valorParcela = Math.Round((dValor * Convert.ToDouble(SP.Retorno_DataSet.Tables[0].Rows[i]["tald_perc"]) / 100), 2, MidpointRounding.AwayFromZero);
                    _valor -= _valorParcela;
                }
                else
                {
                    // The remainder is not rounded again, so double arithmetic can leave a tiny
                    // residue beyond the cents.
                    _valorParcela = _valor;
                }

                clsCondicao_Pagamento_Parcela Parcela = new clsCondicao_Pagamento_Parcela(mySessao, myConexao);
                Parcela.Vencimento = _data;
                Parcela.Dias = _dias;
                Parcela.Valor = _valorParcela;

                // Percentual is recomputed from the value actually assigned, so in the example the
                // last installment shows about 33.34 whatever its stored percentage. A zero or
                // negative amount gives 0.
                if (dValor > 0)
                    Parcela.Percentual = _valorParcela / dValor * 100;
                else
                    Parcela.Percentual = 0;

                Parcelas.Add(Parcela);
            } // fecha for

            // These are new unsaved objects with only Vencimento, Dias, Valor and Percentual set,
            // and they are not added to Parcelas_Saldo.
            return Parcelas;
        }
        #endregion
    }
    #endregion
}

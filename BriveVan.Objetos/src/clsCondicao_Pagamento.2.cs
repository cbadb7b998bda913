#region Bibliotecas

using System;
using System.Collections.Generic;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

using CALTARIXLib;
#endregion

namespace BriveVan.Objetos
{
    /// <summary>
    /// Objeto da tabela Condição de Pagamento
    /// </summary>
    public class clsCondicao_Pagamento : ClasseBase
    {
        #region Enumeradores
        /// <summary>
        /// Lista alocada de indicações de desvios para redirecionamento das parcelas dos Títulos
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

        #region Propriedades

        #region Extensão
        /// <summary>
        /// Number of extension slots for each data type. Salvar and _Carregar_Campos both loop 1 to
        /// this value, so changing it requires matching procedure parameters and columns.
        /// </summary>
        private const int cntMaxExtensaoCadastral = 20;
        public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new clsExtensao_Cadastral();
        #endregion

        #region Atributos

        public string ID { get; set; } = string.Empty;
        public string Codigo { get; set; } = string.Empty;
        public string Tipo { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public DateTime Data_Registro { get; set; } = DateTime.MinValue;
        public int Dia_Util { get; set; } = 0;
        public string Observacao { get; set; } = string.Empty;
        public bool Seguranca { get; set; } = false;
        public decimal Desconto { get; set; } = 0;
        public int Dia_Ajustado { get; set; } = 0;
        public decimal Acrescimo { get; set; } = 0;
        public string Desvio_Sigla { get; set; } = string.Empty;
        /// <summary>
        /// Indica um dos tipos de desvios
        /// </summary>
        public eDesvio Desvio
        {
            get
            {
                // Null, blank or any unknown code maps to calendar days, so this property never
                // fails on bad data.
                if (Desvio_Sigla.IsNullOrWhiteSpace()) return eDesvio.Dias_Corridos;
                else if (Desvio_Sigla == "DFS1") return eDesvio.DFS_Dias_Fora_Semana_Inicio_Domingo;
                else if (Desvio_Sigla == "DFS2") return eDesvio.DFS_Dias_Fora_Semana_Inicio_Segunda;
                else if (Desvio_Sigla == "DFD") return eDesvio.DFD_Dias_Fora_Decendio;
                else if (Desvio_Sigla == "DFQ") return eDesvio.DFQ_Dias_Fora_Quinzena;
                else if (Desvio_Sigla == "DFM") return eDesvio.DFM_Dias_Fora_Mes;
                else return eDesvio.Dias_Corridos;

            }
        }
        public bool Embutir_IPI { get; set; } = false;
        public bool Embutir_Frete { get; set; } = false;
        public bool Embutir_ST { get; set; } = false;
        public bool Inativo { get; set; } = false;
        public string Serie { get; set; } = string.Empty;

        private string myAcpa_Fkey = string.Empty;
        private clsTipo_Pagamento myTipo_Pagamento = null;
        /// <summary>
        /// Tipo de Pagamento
        /// </summary>
        public clsTipo_Pagamento Tipo_Pagamento
        {
            get
            {
                // The payment type is loaded lazily on first read, only when a foreign key is
                // present.
                if (myTipo_Pagamento == null && myAcpa_Fkey != string.Empty)
                {
                    // An open connection is reused so the read joins any running transaction.
                    // Otherwise the object opens its own connection from the connection string and
                    // closes it right after loading.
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
                myTipo_Pagamento = value;
                // Setting null clears the key, and Salvar then sends NULL for @tall_acpa_fkey.
                myAcpa_Fkey = (myTipo_Pagamento == null ? string.Empty : myTipo_Pagamento.ID);
            }
        }

        public bool Habilitado_Para_Adiantamentos { get; set; } = false;
        public bool Disponivel_Compras { get; set; } = false;
        public bool Disponivel_Vendas { get; set; } = false;

        private List<clsCondicao_Pagamento_Parcela> myParcelas_Saldo = new List<clsCondicao_Pagamento_Parcela>();
        private bool myParcelas_Saldo_Definidas = false;
        /// <summary>
        /// Parcelas do Saldo Restante encontrado nas tabelas Condição de pagamento parcela
        /// </summary>
        public List<clsCondicao_Pagamento_Parcela> Parcelas_Saldo
        {
            get
            {
                // A count of zero triggers a reload from the database. A term that genuinely has
                // no installments queries again on every read. While no ID exists no load is
                // attempted.
                if (myParcelas_Saldo.Count == 0 && !string.IsNullOrWhiteSpace(ID))
                {
                    _Carregar_Parcelas_Saldo();
                }
                myParcelas_Saldo_Definidas = true;
                return myParcelas_Saldo;
            }
            set { myParcelas_Saldo = value; myParcelas_Saldo_Definidas = true; }
        }

        private List<clsCondicao_Pagamento_Parcela_Adiantamento> myParcelas_Adiantamento = new List<clsCondicao_Pagamento_Parcela_Adiantamento>();
        /// <summary>
        /// Parcelas de Adiantamento
        /// </summary>
        public List<clsCondicao_Pagamento_Parcela_Adiantamento> Parcelas_Adiantamento
        {
            get
            {
                if (myParcelas_Adiantamento.Count == 0 && !string.IsNullOrWhiteSpace(ID))
                    _Carregar_Parcelas_Adiantamento();
                return myParcelas_Adiantamento;
            }
            set { myParcelas_Adiantamento = value; }
        }

        private List<clsCondicao_Pagamento_Parcela_Fixa> myParcelas_Fixa = new List<clsCondicao_Pagamento_Parcela_Fixa>();
        /// <summary>
        /// Parcelas Fixas
        /// </summary>
        public List<clsCondicao_Pagamento_Parcela_Fixa> Parcelas_Fixa
        {
            get
            {
                if (myParcelas_Fixa.Count == 0 && !string.IsNullOrWhiteSpace(ID))
                    _Carregar_Parcelas_Fixa();
                return myParcelas_Fixa;
            }
            set { myParcelas_Fixa = value; }
        }
        #endregion

        #endregion

        #region Construtores
        public clsCondicao_Pagamento(clsSessao objSessao) : base(objSessao)
        { }

        public clsCondicao_Pagamento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        { }

        public clsCondicao_Pagamento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        { }
        #endregion

        #region Métodos

        /// <summary>
        /// Salva os valores do objeto em banco
        /// </summary>
        public void Salvar()
        {
            // Se estiver salvando uma Condição existente, exclui as parcelas como forma de facilitar a inserção multipla, 
            // que deve ser controlada pelo objeto.
            // Exclui as parcelas pq não existe uma chave para buscar as parcelas e comparar com as atuais
            // Ao invés disso, vamo apagar tudo e inserir do zero.
            Stored_Procedure oSP;
            if (string.IsNullOrWhiteSpace(ID))
            {
                // Criando o Stored para inserção dos dados
                oSP = new Stored_Procedure("sp_clsCondicao_Pagamento_Salvar_Inserir_V2");
                oSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 6);
            }
            else
            {
                // Criando o Stored para atualização dos dados
                oSP = new Stored_Procedure("sp_clsCondicao_Pagamento_Salvar_Atualizar_V2");
                oSP.Adicionar_Parametro("@tall_pkey", SqlDbType.Char, ID, false);
            }

            oSP.Adicionar_Parametro("@tall_type", SqlDbType.VarChar, Tipo, false);
            oSP.Adicionar_Parametro("@tall_desc", SqlDbType.VarChar, Nome, false);
            oSP.Adicionar_Parametro("@tall_util_day", SqlDbType.Int, Dia_Util, false);
            oSP.Adicionar_Parametro("@tall_seri", SqlDbType.VarChar, Serie, false);
            oSP.Adicionar_Parametro("@tall_memo", SqlDbType.VarChar, Observacao, false);
            oSP.Adicionar_Parametro("@tall_security", SqlDbType.Bit, Seguranca, false);
            oSP.Adicionar_Parametro("@tall_discount", SqlDbType.Decimal, Desconto, false);
            oSP.Adicionar_Parametro("@tall_adjust_days", SqlDbType.Int, Dia_Ajustado, false);
            oSP.Adicionar_Parametro("@tall_acrescimo_preco_perc", SqlDbType.Decimal, Acrescimo, false);
            // An empty code is stored as NULL, and it reads back as an empty string.
            // Whitespace-only text is still sent as it is.
            if (Desvio_Sigla != string.Empty) oSP.Adicionar_Parametro("@tall_desvio", SqlDbType.VarChar, Desvio_Sigla, false);
            else oSP.Adicionar_Parametro("@tall_desvio", SqlDbType.VarChar, DBNull.Value, false);
            if (!string.IsNullOrWhiteSpace(myAcpa_Fkey)) oSP.Adicionar_Parametro("@tall_acpa_fkey", SqlDbType.VarChar, myAcpa_Fkey, false);
            else oSP.Adicionar_Parametro("@tall_acpa_fkey", SqlDbType.VarChar, DBNull.Value, false);
            oSP.Adicionar_Parametro("@tall_embutir_ipi_parcela_1", SqlDbType.Bit, Embutir_IPI, false);
            oSP.Adicionar_Parametro("@tall_embutir_icmsst_parcela_1", SqlDbType.Bit, Embutir_ST, false);
            oSP.Adicionar_Parametro("@tall_embutir_frete_parcela_1", SqlDbType.Bit, Embutir_Frete, false);
            oSP.Adicionar_Parametro("@tall_inativo", SqlDbType.Bit, Inativo, false);
            oSP.Adicionar_Parametro("@tall_habilitado_adiantamento", SqlDbType.Bit, Habilitado_Para_Adiantamentos, false);
            oSP.Adicionar_Parametro("@tall_disponivel_compras", SqlDbType.Bit, Disponivel_Compras, false);
            oSP.Adicionar_Parametro("@tall_disponivel_vendas", SqlDbType.Bit, Disponivel_Vendas, false);

            bool bNovo = string.IsNullOrWhiteSpace(ID);
            try
            {
                // Chama o Stored que Salvar os dados - Atualizando ou Inserindo
                myConexao.Transacao_Begin();
                if (!bNovo)
                {
                    // Only the table cleared by sp_clsCondicao_Pagamento_Parcela_Excluir is removed
                    // here. Advance and fixed installments are inserted again below without any delete
                    // in this class.
                    if (!myParcelas_Saldo_Definidas) _Carregar_Parcelas_Saldo();
                    _Excluir_Parcelas();
                }
                myConexao.Executar_Stored_Procedure(oSP);

                // On insert, the key comes back in the @chave return parameter, which is declared
                // as Char of length 6. It has to be assigned before the extension and installments
                // are saved, because they are linked by this ID.
                if (string.IsNullOrWhiteSpace(ID))
                {
                    ID = oSP.Retorno_Valor.ToString();
                    // The object is marked as loaded, so a newly inserted record behaves the same
                    // as one read from the database.
                    myCarregado = true;
                }

                #region Salvando a extensão

                // Criando o Stored para inserção dos dados
                oSP = new Stored_Procedure("sp_clsCondicao_Pagamento_Salvar_Inserir_Extensao");
                oSP.Adicionar_Parametro("@talxt_tall_fkey", SqlDbType.Char, ID, false);

                // Slots 1 to cntMaxExtensaoCadastral are always sent, even when empty. The
                // procedure expects all 20 sets of parameters. These parameter names carry no @
                // prefix, unlike the rest.
                for (int iCount = 1; iCount <= cntMaxExtensaoCadastral; iCount++)
                {
                    oSP.Adicionar_Parametro($"talxt_varchar_{iCount:00}", SqlDbType.Char, Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(iCount), false);
                    // DateTime.MinValue stands for "no date" and is sent as NULL. It also falls
                    // outside the SQL datetime range. _Carregar_Campos reverses this, turning NULL
                    // back into MinValue.
                    if (Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(iCount) != DateTime.MinValue)
                        oSP.Adicionar_Parametro($"talxt_datetime_{iCount:00}", SqlDbType.DateTime, Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(iCount), false);
                    else
                        oSP.Adicionar_Parametro($"talxt_datetime_{iCount:00}", SqlDbType.DateTime, DBNull.Value, false);
                    oSP.Adicionar_Parametro($"talxt_numeric_{iCount:00}", SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(iCount), false);
                    oSP.Adicionar_Parametro($"talxt_bit_{iCount:00}", SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Booleano(iCount), false);
                }

                myConexao.Executar_Stored_Procedure(oSP);
                #endregion

                #region Salvando as parcelas

                // Sequences are renumbered 01, 02 and so on in list order on every save. The order
                // of the list decides the stored order.
                int intCount = 0;
                // The backing fields are read directly, not the properties. The balance list is
                // loaded before the delete above when it was never read; the other lists are
                // saved as they are, even if empty.
                foreach (var oParcela in myParcelas_Saldo)
                {
                    intCount++;
                    // Each child shares this connection and transaction, and its ID is cleared so
                    // it is inserted as a new row under this term.
                    oParcela.Conexao = myConexao;
                    oParcela.ID = string.Empty;
                    oParcela.Sequencia = intCount.ToString("00");
                    oParcela.Condicao_Pagamento = this;

                    oParcela.Salvar();
                }

                foreach (var oParcela in myParcelas_Adiantamento)
                {
                    oParcela.Conexao = myConexao;
                    oParcela.ID = string.Empty;
                    oParcela.Condicao_Pagamento = this;

                    oParcela.Inserir();
                }
                foreach (var oParcela in myParcelas_Fixa)
                {
                    oParcela.Conexao = myConexao;
                    oParcela.ID = string.Empty;
                    oParcela.Condicao_Pagamento = this;

                    oParcela.Inserir();
                }
                #endregion

                // The extension and all installments are committed together with the header, or
                // all are rolled back together in the catch.
                myConexao.Transacao_Commit(false);
            }
            catch (Exception exc)
            {
                myConexao.Transacao_Rollback();
                if (bNovo)
                {
                    ID = string.Empty;
                    myCarregado = false;
                }
                // The error is re-thrown after translation, so callers never see a partial save
                // reported as success.
                throw Erros.Traduzir_Erro(exc);
            }
        }

        /// <summary>
        /// Exclui as todas as parcelas do banco
        /// </summary>
        private bool _Excluir_Parcelas()
        {
            // Without an ID there is nothing to delete by, so this is refused before the database
            // is touched.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // Prepara a exclusão
            Stored_Procedure oStored = new Stored_Procedure("sp_clsCondicao_Pagamento_Parcela_Excluir");
            oStored.Adicionar_Parametro("@ID", SqlDbType.Char, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(oStored);
                return true;
            }
            catch (Exception exc)
            {
                throw Erros.Traduzir_Erro(exc);
            }
        }

        /// <summary>
        /// Carrega os registros do objeto em banco
        /// </summary>
        /// <returns>Falso caso não encontre a condição por ID</returns>
        public bool Carregar()
        {
            // ID.Trim() assumes ID is not null. Assigning null through the setter makes this throw
            // a NullReferenceException instead of the field error.
            if ((ID.Trim() == string.Empty))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure oStored = new Stored_Procedure("sp_clsCondicao_Pagamento_Carregar_ID");
            oStored.Adicionar_Parametro("@tall_pkey", SqlDbType.Char, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(oStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exc)
            {
                throw Erros.Traduzir_Erro(exc);
            }

            // When no row is found, the properties keep their current values and the method
            // returns false.
            if (oStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Carrega as informações para as propriedades
                _Carregar_Campos(oStored.Retorno_DataSet);
            }

            bool bRetorno = oStored.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is released after the row count has been captured into bRetorno.
            oStored.Retorno_DataSet.Dispose();
            oStored = null;
            return bRetorno;
        }

        /// <summary>
        /// Carrega as parcelas em banco de dados
        /// </summary>
        private void _Carregar_Parcelas_Saldo()
        {
            if (ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // Carrega as parcelas encontradas
            clsCondicao_Pagamento_Parcela oTemp = new clsCondicao_Pagamento_Parcela(mySessao, myConexao);
            // Only the keys come from this query. Each installment is then loaded again by its own
            // ID, which means one round trip per row.
            System.Data.DataTable dtRetorno = oTemp.Carregar_Todos(ID).Tables[0];

            // Popula a lista com um novo objeto para cada registro
            foreach (System.Data.DataRow dr in dtRetorno.Rows)
            {
                clsCondicao_Pagamento_Parcela oParcela_Temp = new clsCondicao_Pagamento_Parcela(mySessao, myConexao);
                // These lists are filled by appending. Their getters call this only when the list
                // is empty, so nothing is duplicated.
                oParcela_Temp.ID = dr["tald_pkey"].ToString();
                oParcela_Temp.Carregar();

                myParcelas_Saldo.Add(oParcela_Temp);
            }
        }

        /// <summary>
        /// Carrega as parcelas adiantadas em banco de dados
        /// </summary>
        private void _Carregar_Parcelas_Adiantamento()
        {
            if (ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // Carrega as parcelas encontradas
            clsCondicao_Pagamento_Parcela_Adiantamento oTemp = new clsCondicao_Pagamento_Parcela_Adiantamento(mySessao, myConexao);
            DataTable dtRetorno = oTemp.Carregar_Todos(ID).Tables[0];

            // Popula a lista com um novo objeto para cada registro
            foreach (System.Data.DataRow dr in dtRetorno.Rows)
            {
                clsCondicao_Pagamento_Parcela_Adiantamento oParcela_Temp = new clsCondicao_Pagamento_Parcela_Adiantamento(mySessao, myConexao);
                oParcela_Temp.ID = dr["inadv_id"].ToString();
                oParcela_Temp.Carregar();

                myParcelas_Adiantamento.Add(oParcela_Temp);
            }
        }
        private void _Carregar_Parcelas_Fixa()
        {
            if (ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // Carrega as parcelas encontradas
            clsCondicao_Pagamento_Parcela_Fixa oTemp = new clsCondicao_Pagamento_Parcela_Fixa(mySessao, myConexao);
            DataTable dtRetorno = oTemp.Carregar_Todos(ID).Tables[0];

            // Popula a lista com um novo objeto para cada registro
            foreach (System.Data.DataRow dr in dtRetorno.Rows)
            {
                clsCondicao_Pagamento_Parcela_Fixa oParcela_Temp = new clsCondicao_Pagamento_Parcela_Fixa(mySessao, myConexao);
                oParcela_Temp.ID = dr["infxd_id"].ToString();
                oParcela_Temp.Carregar();

                myParcelas_Fixa.Add(oParcela_Temp);
            }
        }

        /// <summary>
        /// Carrega os dados do objeto com base no DataSet que o objeto recebe
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            // Only the first row is read. Extension columns must come in the same result set as
            // the header.
            ID = dsQry.Tables[0].Rows[0]["tall_pkey"].ToString();
            Codigo = dsQry.Tables[0].Rows[0]["tall_code"].ToString();
            Tipo = dsQry.Tables[0].Rows[0]["tall_type"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["tall_desc"].ToString();
            // A NULL tall_regi_date would make Convert throw, so the procedure is expected to
            // always return one.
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
            // Serie is trimmed because the column may pad it with blanks. ID and the other text
            // fields are kept untrimmed.
            Serie = dsQry.Tables[0].Rows[0]["tall_seri"].ToString().Trim();
            // If the column is NULL, the key is cleared.
            if (!(dsQry.Tables[0].Rows[0]["tall_acpa_fkey"] is DBNull)) myAcpa_Fkey = dsQry.Tables[0].Rows[0]["tall_acpa_fkey"].ToString().Trim();
            else myAcpa_Fkey = string.Empty;
            // The cached payment type is dropped so the next read resolves it from the key just
            // loaded.
            myTipo_Pagamento = null;
            Habilitado_Para_Adiantamentos = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["tall_habilitado_adiantamento"]);
            Disponivel_Compras = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["tall_disponivel_compras"]);
            Disponivel_Vendas = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["tall_disponivel_vendas"]);

            // A fresh extension object replaces any values the caller set before loading.
            Extensao_Cadastral = new clsExtensao_Cadastral();
            for (int iCount = 1; iCount <= cntMaxExtensaoCadastral; iCount++)
            {
                Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(iCount, dsQry.Tables[0].Rows[0][$"talxt_varchar_{iCount:00}"].ToString().Trim());
                // Each NULL column is mapped to the default used by Salvar: MinValue for dates,
                // zero for numbers, false for bits.
                if (!dsQry.Tables[0].Rows[0][$"talxt_datetime_{iCount:00}"].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(iCount, Convert.ToDateTime(dsQry.Tables[0].Rows[0][$"talxt_datetime_{iCount:00}"]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(iCount, DateTime.MinValue);
                if (!dsQry.Tables[0].Rows[0][$"talxt_numeric_{iCount:00}"].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(iCount, Convert.ToDecimal(dsQry.Tables[0].Rows[0][$"talxt_numeric_{iCount:00}"]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(iCount, decimal.Zero);
                if (!dsQry.Tables[0].Rows[0][$"talxt_bit_{iCount:00}"].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(iCount, Convert.ToBoolean(dsQry.Tables[0].Rows[0][$"talxt_bit_{iCount:00}"]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(iCount, false);

            }
        }

        /// <summary>
        /// Exclusão do objeto atual em banco
        /// </summary>
        /// <exception cref="CampoNaoPreenchido_Exception">Disparado quando o campo chave ID não está preenchido</exception>
        /// <exception cref="Exception">Qualquer outro erro</exception>
        public void Excluir()
        {
            // Critica a chave
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // Prepara a exclusão
            Stored_Procedure oStored = new Stored_Procedure("sp_clsCondicao_Pagamento_Excluir");

            // Only the header procedure is called here. Whether installments and the extension go
            // with it depends on that procedure.
            oStored.Adicionar_Parametro("@tall_pkey", SqlDbType.Char, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(oStored);
            }
            catch (Exception exc)
            {
                throw Erros.Traduzir_Erro(exc);
            }
        }

        /// <summary>
        /// Pega os vencimentos com base na condição de pagamento informada
        /// </summary>
        /// <param name="dValor">Defini o número de parcelas pelo valor dado com base no item de configuração Valor Mínimo de Parcela</param>
        /// <returns>Lista de parcelas e percentuais relativos ao campo Percentual. CASO, o item de configuração ACRESCIMO_PRECO_PERCENTUAL esteja setado, ele deve ser utilizado sobre o valor que chega aqui ANTES que essa função recebe o argumento dValor</returns>
        public List<clsCondicao_Pagamento_Parcela> Pegar_Parcelas(decimal dValor)
        {
            // The server date is used as the base date, not the local machine clock.
            return _Pegar_Parcelas(myConexao.Pegar_Data_Servidor(), dValor);
        }

        /// <summary>
        /// Pega os vencimentos com base na condição de pagamento informada
        /// </summary>
        /// <param name="dData_Base">Informa data base para cálculo dos vencimentos</param>
        /// <param name="dValor">Defini o número de parcelas pelo valor dado com base no item de configuração Valor Mínimo de Parcela</param>
        /// <returns>Lista de parcelas e percentuais relativos ao campo Percentual. CASO, o item de configuração ACRESCIMO_PRECO_PERCENTUAL esteja setado, ele deve ser utilizado sobre o valor que chega aqui ANTES que essa função recebe o argumento dValor</returns>
        public List<clsCondicao_Pagamento_Parcela> Pegar_Parcelas(DateTime dData_Base, decimal dValor)
        {
            return _Pegar_Parcelas(dData_Base, dValor);
        }

        /// <summary>
        /// Pega os vencimentos com base na condição de pagamento informada
        /// </summary>
        /// <param name="dData_Base">Informar a data base para soma das parcelas</param>
        /// <param name="dValor">Defini o número de parcelas pelo valor dado com base no item de configuração Valor Mínimo de Parcela</param>
        /// <returns>Lista de parcelas e percentuais relativos ao campo Percentual. CASO, o item de configuração ACRESCIMO_PRECO_PERCENTUAL esteja setado, ele deve ser utilizado sobre o valor que chega aqui ANTES que essa função recebe o argumento dValor</returns>
        private List<clsCondicao_Pagamento_Parcela> _Pegar_Parcelas(DateTime dData_Base, decimal dValor)
        {
            //Verifica se o obj está preenchido
            if (ID.Trim() == string.Empty)
            {
                // The term must already be saved or loaded, because its installment rows are
                // looked up by ID.
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            List<clsCondicao_Pagamento_Parcela> slbRetorno = new List<clsCondicao_Pagamento_Parcela>();

            //Pega as informações antes de criar as parcelas
            Stored_Procedure sp2 = new Stored_Procedure("sp_EVRANO_clsCondicao_Pagamento_Pegar_Vencimentos");
            sp2.Adicionar_Parametro("@tald_tall_fkey", SqlDbType.Char, ID, false);

            // The loop reads rows in the order the procedure returns them. The last row returned
            // is the one that receives the remainder.
            myConexao.Carregar_Stored_Procedure(sp2, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            decimal dblValor_Subtrair = dValor;

            // When the procedure returns no rows, the result is an empty list and dValor is not
            // distributed at all.
            for (int i = 0; i <= sp2.Retorno_DataSet.Tables[0].Rows.Count - 1; i++)
            {
                DateTime dtaVencimento;
                int intDias = 0;

                // Due dates are plain calendar days added to the base date. Desvio, Dia_Util and
                // Dia_Ajustado play no part in this calculation.
                dtaVencimento = dData_Base.AddDays(Convert.ToInt32(sp2.Retorno_DataSet.Tables[0].Rows[i]["tald_days"]));
                intDias = Convert.ToInt32(sp2.Retorno_DataSet.Tables[0].Rows[i]["tald_days"]);

                decimal dblValor_Atual;
                if (i < sp2.Retorno_DataSet.Tables[0].Rows.Count - 1)
                {
                    dblValor_Atual = Math.Round((dValor * Convert.ToDecimal(sp2.Retorno_DataSet.Tables[0].Rows[i]["tald_perc"])) / 100.0m, 2, MidpointRounding.AwayFromZero);
                    dblValor_Subtrair -= dblValor_Atual;
                }
                else
                {
                    // The last row ignores its own tald_perc and takes the remainder. With a
                    // single row, the whole dValor lands here unrounded.
                    dblValor_Atual = dblValor_Subtrair;
                }

                clsCondicao_Pagamento_Parcela obj = new clsCondicao_Pagamento_Parcela(mySessao, myConexao);
                obj.Vencimento = dtaVencimento;
                obj.Dias = intDias;
                obj.Valor = dblValor_Atual;
                // This guard avoids dividing by zero when dValor is zero. For a negative dValor
                // the percentage is also forced to 0.
                if (dValor > 0)
                    obj.Percentual = (dblValor_Atual / dValor) * 100.0m;
                else
                    obj.Percentual = 0;

                slbRetorno.Add(obj);
            }
            return slbRetorno;
        }
        #endregion
    }
}

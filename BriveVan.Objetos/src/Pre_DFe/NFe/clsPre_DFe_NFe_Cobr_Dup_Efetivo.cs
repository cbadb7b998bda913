/*
 * Stores one record with a due date, an amount and three foreign keys: a required parent
 * clsPre_DFe_NFe and optional clsTipo_Pagamento and clsConta_Fluxo_Caixa references. Each key is
 * kept as a private string, and the related object is built lazily from it on first read. The lazy
 * load runs on the shared connection when that is open, or else on a fresh connection that is
 * closed right after. Carregar fetches a row by ID and hands it to _Carregar_Campos, which
 * replaces the keys and drops cached related objects; Inserir writes a new row and takes the
 * generated ID, and Excluir deletes by ID.
 */
using CALTARIX;
using CALTARIX.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    public class clsPre_DFe_NFe_Cobr_Dup_Efetivo : ClasseBase
    {
        private clsPre_DFe_NFe myPre_DFe_NFe;
        public clsPre_DFe_NFe Pre_DFe_NFe
        {
            get
            {
                // Loads only when nothing is cached and the key is not blank, so a blank key
                // returns null without a query. The object is cached even when its Carregar finds
                // no row, and later reads reuse it until a setter or _Carregar_Campos clears it.
                if (myPre_DFe_NFe == null && !myPdnfe_dupef_pdnfe_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao);
                        myPre_DFe_NFe.ID = myPdnfe_dupef_pdnfe_id;
                        myPre_DFe_NFe.Carregar();
                    }
                    else
                    {
                        // With myConexao not open, the related object gets its own connection from
                        // the connection string and closes it after loading, so myConexao's state
                        // is left as it was.
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao.String_Conexao);
                        myPre_DFe_NFe.ID = myPdnfe_dupef_pdnfe_id;
                        myPre_DFe_NFe.Carregar();
                        myPre_DFe_NFe.Conexao.Fechar();
                    }
                }
                return myPre_DFe_NFe;
            }
            set
            {
                // The key takes the object's ID at the moment of assignment; a later change to
                // that object's ID does not reach the key. Assigning null clears the key, so the
                // getter then returns null instead of reloading.
                myPre_DFe_NFe = value;

                if (value != null)
                    myPdnfe_dupef_pdnfe_id = myPre_DFe_NFe.ID;
                else
                    myPdnfe_dupef_pdnfe_id = String.Empty;
            }
        }

        public String ID { get; set; } = String.Empty;
        /// <summary>
        /// Parent key; Inserir refuses to run while it is blank, and Carregar replaces it from the
        /// loaded row.
        /// </summary>
        private String myPdnfe_dupef_pdnfe_id = String.Empty;
        /// <summary>
        /// Stays at DateTime.MinValue until Carregar fills it or the caller sets it.
        /// </summary>
        public DateTime Vencimento { get; set; } = DateTime.MinValue;
        public decimal Valor { get; set; }
        /// <summary>
        /// Payment type key; blank means no payment type, and the getter then returns null.
        /// </summary>
        private string myPdnfe_dupef_acpa_fkey = string.Empty;
        private clsTipo_Pagamento myTipo_Pagamento;
        public clsTipo_Pagamento Tipo_Pagamento
        {
            get
            {
                // Same lazy rule as Pre_DFe_NFe: the payment type is read only from a non-blank
                // key and then cached.
                if (myTipo_Pagamento == null && !myPdnfe_dupef_acpa_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao);
                        myTipo_Pagamento.ID = myPdnfe_dupef_acpa_fkey;
                        myTipo_Pagamento.Carregar();
                    }
                    else
                    {
                        myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao.String_Conexao);
                        myTipo_Pagamento.ID = myPdnfe_dupef_acpa_fkey;
                        myTipo_Pagamento.Carregar();
                        myTipo_Pagamento.Conexao.Fechar();
                    }
                }
                return myTipo_Pagamento;
            }
            set
            {
                myTipo_Pagamento = value;

                if (value != null)
                    myPdnfe_dupef_acpa_fkey = myTipo_Pagamento.ID;
                else
                    myPdnfe_dupef_acpa_fkey = String.Empty;
            }
        }
        private clsConta_Fluxo_Caixa myConta_Fluxo_Caixa;
        /// <summary>
        /// Cash flow account key; it is blank unless loaded from a row or set through
        /// Conta_Fluxo_Caixa.
        /// </summary>
        private String myPdnfe_dupef_cafl_fkey = String.Empty;
        public clsConta_Fluxo_Caixa Conta_Fluxo_Caixa
        {
            get
            {
                // Same cached lazy load as the other references, keyed by myPdnfe_dupef_cafl_fkey.
                if (myConta_Fluxo_Caixa == null && !myPdnfe_dupef_cafl_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myConta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(mySessao, myConexao);
                        myConta_Fluxo_Caixa.ID = myPdnfe_dupef_cafl_fkey;
                        myConta_Fluxo_Caixa.Carregar();
                    }
                    else
                    {
                        myConta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(mySessao, myConexao.String_Conexao);
                        myConta_Fluxo_Caixa.ID = myPdnfe_dupef_cafl_fkey;
                        myConta_Fluxo_Caixa.Carregar();
                        myConta_Fluxo_Caixa.Conexao.Fechar();
                    }
                }
                return myConta_Fluxo_Caixa;
            }
            set
            {
                myConta_Fluxo_Caixa = value;

                if (value != null)
                    myPdnfe_dupef_cafl_fkey = myConta_Fluxo_Caixa.ID;
                else
                    myPdnfe_dupef_cafl_fkey = String.Empty;
            }
        }

        public clsPre_DFe_NFe_Cobr_Dup_Efetivo(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsPre_DFe_NFe_Cobr_Dup_Efetivo
            (clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// With this overload, the lazy getters can reuse objConexao for related objects whenever
        /// it is open.
        /// </summary>
        public clsPre_DFe_NFe_Cobr_Dup_Efetivo
            (clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public bool Carregar()
        {
            // ID is required; a blank ID raises a translated CampoNaoPreenchido_Exception before
            // any database call.
            if (String.IsNullOrWhiteSpace(ID))
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception(nameof(ID)));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Cobr_Dup_Efetivo_Carregar_ID");
            objSP.Adicionar_Parametro("@pdnfe_dupef_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception erro)
            {
                throw Exceptions.Erros.Traduzir_Erro(erro);
            }

            // Only the first row of the first table is used; with no row, every field keeps its
            // previous value and false is returned.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool booRetorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // The row count is captured before the DataSet is disposed, so the result stays valid
            // after cleanup.
            objSP.Retorno_DataSet.Dispose();
            return booRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // Assumes the first table has at least one row; Carregar calls it only in that case.
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["pdnfe_dupef_id"].ToString();
            // ToString on a DBNull column gives an empty string, so a null key column leaves the
            // related getter returning null.
            myPdnfe_dupef_pdnfe_id = dsQry.Tables[0].Rows[0]["pdnfe_dupef_pdnfe_id"].ToString();
            // The cached object is dropped so that the next read of Pre_DFe_NFe loads the record
            // for the new key.
            myPre_DFe_NFe = null;
            myPdnfe_dupef_acpa_fkey = dsQry.Tables[0].Rows[0]["pdnfe_dupef_acpa_fkey"].ToString();
            myTipo_Pagamento = null;
            myPdnfe_dupef_cafl_fkey = dsQry.Tables[0].Rows[0]["pdnfe_dupef_cafl_fkey"].ToString();
            myConta_Fluxo_Caixa = null;
            // Convert.ToDateTime and Convert.ToDecimal throw InvalidCastException on DBNull, so
            // null due date or amount columns make the load fail here.
            Vencimento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pdnfe_dupef_vencimento"]);
            Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_dupef_valor"]);
        }

        private void Salvar()
        {
        }

        public void Inserir()
        {
            // The raw key is checked rather than the property, so no parent record is loaded just
            // for this test.
            if (String.IsNullOrWhiteSpace(myPdnfe_dupef_pdnfe_id))
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception(nameof(Pre_DFe_NFe)));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Cobr_Dup_Efetivo_Inserir");
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSP.Adicionar_Parametro("@pdnfe_dupef_pdnfe_id", SqlDbType.Int, myPdnfe_dupef_pdnfe_id);
            objSP.Adicionar_Parametro("@pdnfe_dupef_vencimento", SqlDbType.DateTime, Vencimento);
            objSP.Adicionar_Parametro("@pdnfe_dupef_valor", SqlDbType.Money, Valor);
            // The property is read here, so a payment type known only by its key is loaded and
            // its key is sent.
            if (Tipo_Pagamento != null)
                objSP.Adicionar_Parametro("@pdnfe_dupef_acpa_fkey", SqlDbType.Char, myPdnfe_dupef_acpa_fkey);
            else
                objSP.Adicionar_Parametro("@pdnfe_dupef_acpa_fkey", SqlDbType.Char, DBNull.Value);
            // A non-null object decides whether the key is sent. For example, assigning an object
            // with an empty ID makes the property non-null, so an empty string is sent instead of
            // DBNull.
            if (Conta_Fluxo_Caixa != null)
                objSP.Adicionar_Parametro("@pdnfe_dupef_cafl_fkey", SqlDbType.Char, myPdnfe_dupef_cafl_fkey);
            else
                objSP.Adicionar_Parametro("@pdnfe_dupef_cafl_fkey", SqlDbType.Char, DBNull.Value);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);

                // The new key comes from the @chave return parameter. If execution throws, ID
                // keeps its old value and myCarregado is not set.
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception erro)
            {
                throw Exceptions.Erros.Traduzir_Erro(erro);
            }
        }

        public void Excluir()
        {
            // Deletion needs a non-blank ID, checked the same way as in Carregar.
            if (String.IsNullOrWhiteSpace(ID))
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception(nameof(ID)));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Cobr_Dup_Efetivo_Excluir");
            objSP.Adicionar_Parametro("@pdnfe_dupef_id", SqlDbType.Int, ID);

            try
            {
                // Only the row is deleted; ID and every field keep their values in this object
                // afterwards.
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception erro)
            {
                throw Exceptions.Erros.Traduzir_Erro(erro);
            }
        }
    }
}

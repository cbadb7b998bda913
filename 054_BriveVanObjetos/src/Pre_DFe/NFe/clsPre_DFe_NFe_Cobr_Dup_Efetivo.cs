/*
 * Holds one stored effective installment of a Pre_DFe_NFe, with a due date and an amount, and
 * loads, inserts or deletes it through stored procedures on the inherited connection. Each of its
 * three links, to the Pre_DFe_NFe, a payment type and a cash-flow account, is kept as a string key
 * plus a cached object. Setting the object copies its ID into the key, and reading the property
 * loads the object from the key the first time it is needed. Carregar refills the keys and drops
 * the caches, so links are fetched again on demand. Inserir needs the Pre_DFe_NFe key and stores
 * the returned key in ID. Excluir needs ID.
 */
using System;
using System.Data;
using CALTARIX.Std.Extensions;
using CALTARIX.Exceptions;

using EVRANO;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    /// <summary>
    /// Classe BriveVan.Objetos.Pre_DFe.NFe.clsPre_DFe_NFe_Cobr_Dup_Efetivo
    /// </summary>
    public class clsPre_DFe_NFe_Cobr_Dup_Efetivo : ClasseBase
	{
		#region Construtores

		/// <summary>
		/// Construtor da classe
		/// </summary>
		/// <param name="objSessao">Objeto com os dados do Banco de dados</param>
		public clsPre_DFe_NFe_Cobr_Dup_Efetivo(clsSessao objSessao) : base(objSessao) { }

		/// <summary>
		/// Construtor da classe
		/// </summary>
		/// <param name="objSessao">Objeto com os dados do Banco de dados</param>
		/// <param name="sString_Conexao">string de conexão com o Banco de dados</param>
		public clsPre_DFe_NFe_Cobr_Dup_Efetivo(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }

		/// <summary>
		/// Construtor da classe
		/// </summary>
		public clsPre_DFe_NFe_Cobr_Dup_Efetivo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
		#endregion
		#region Campos
		/// <summary>
		/// The key is what gets written to the database; myPre_DFe_NFe is only a cache of the
		/// object that this key names.
		/// </summary>
		private string myPdnfe_dupef_pdnfe_id = String.Empty;
		private clsPre_DFe_NFe myPre_DFe_NFe = null;
		/// <summary>
		/// An empty payment-type or cash-flow key means there is no link, and Inserir then sends
		/// DBNull for it.
		/// </summary>
		private string myPdnfe_dupef_acpa_fkey = String.Empty;
		private clsTipo_Pagamento myTipo_Pagamento = null;
		private string myPdnfe_dupef_cafl_fkey = String.Empty;
		private clsConta_Fluxo_Caixa myConta_Fluxo_Caixa = null;
		#endregion
		#region Propriedades
		/// <summary>
		/// Determina o endereço do Pre_DFe_NFe
		/// </summary>
		public clsPre_DFe_NFe Pre_DFe_NFe
		{
			// Loads only when nothing is cached and the key is not blank. A blank key returns null
			// without querying, and once an object is cached it is returned without being
			// reloaded.
			get
			{
				if (myPre_DFe_NFe == null && !myPdnfe_dupef_pdnfe_id.IsNullOrWhiteSpace())
				{
					// An open connection is shared with the related object. Otherwise the related
					// object gets its own connection built from the same connection string, which
					// is closed once the load finishes.
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao);
						myPre_DFe_NFe.ID = myPdnfe_dupef_pdnfe_id;
						myPre_DFe_NFe.Carregar();
					}
					else
					{
						myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao.String_Conexao);
						myPre_DFe_NFe.ID = myPdnfe_dupef_pdnfe_id;
						myPre_DFe_NFe.Carregar();
						// Only the connection is closed; the loaded object stays cached and is
						// returned on later reads.
						myPre_DFe_NFe.Conexao.Fechar();
					}
                }

				return myPre_DFe_NFe;
			}
			// Assigning an object copies the ID it has at that moment, so a later change to that
			// object's ID does not reach the key. Assigning null clears the key.
			set 
			{
				myPre_DFe_NFe = value;
                if (value != null)
                    myPdnfe_dupef_pdnfe_id = myPre_DFe_NFe.ID;
                else
                    myPdnfe_dupef_pdnfe_id = String.Empty;
            }
		}//fim Propriedade Pre_DFe_NFe

        /// <summary>
        /// Determina o endereço do tipo pagamento esperado
        /// </summary>
        public clsTipo_Pagamento Tipo_Pagamento
        {
            // Uses the same lazy pattern as Pre_DFe_NFe, driven by the payment-type key.
            get
            {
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
                // Assigning null unlinks the payment type, and Inserir will then store DBNull for
                // it.
                myTipo_Pagamento = value;
                if (value != null)
                    myPdnfe_dupef_acpa_fkey = myTipo_Pagamento.ID;
                else
                    myPdnfe_dupef_acpa_fkey = String.Empty;
            }
        }//fim Propriedade Tipo_Pagamento

        /// <summary>
        /// Determina o endereço da conta pagamento.
        /// </summary>
        public clsConta_Fluxo_Caixa Conta_Fluxo_Caixa
        {
            // Uses the same lazy pattern, driven by the cash-flow account key.
            get
            {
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
        }//fim Propriedade Conta_Fluxo_Caixa

        /// <summary>
        /// Determina o ID
        /// </summary>
        public string ID { get; set; } = String.Empty;
        /// <summary>
		/// Determina o Vencimento
		/// </summary>
		public DateTime Vencimento { get; set; } = DateTime.MinValue;
        /// <summary>
		/// Determina o Valor
		/// </summary>
		public double Valor { get; set; } = 0;
		#endregion
		#region Métodos

		#region Carregar
		/// <summary>
		/// Carrega os dados do objeto através das Primary-Keys 
		/// </summary>
		/// <returns>Retorna se carregou o objeto com sucesso</returns>
		public bool Carregar()
		{
			// Loading is by primary key only, so a blank or whitespace ID is rejected before any
			// call is made.
			if (String.IsNullOrWhiteSpace(ID))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}
			Stored_Procedure sp = new Stored_Procedure("sp_clsPre_DFe_NFe_Cobr_Dup_Efetivo_Carregar_ID");
			sp.Adicionar_Parametro("@pdnfe_dupef_id", SqlDbType.Int, ID);

            bool bRetorno;
			try
			{
				// Any failure is passed through Erros.Traduzir_Erro and rethrown, so callers
				// receive the translated exception.
				myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.SomarCarga);
			}
			catch (Exception e)
			{
				throw Erros.Traduzir_Erro(e);
			}
			// When no row comes back, the fields keep their earlier values and the method returns
			// false. When rows do come back, only the first one is read.
			if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
                _Carregar_Campos(sp.Retorno_DataSet);
			}
			bRetorno = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;
			sp.Retorno_DataSet.Dispose();
			return bRetorno;
		}

		/// <summary>
		/// Carrega um DataSet com os campos no objeto.
		/// </summary>
		private void _Carregar_Campos(DataSet dsQry)
		{
			// Each key is followed by a reset of its cache to null, so a getter never returns an
			// object left over from an earlier load.
			myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["pdnfe_dupef_id"].ToString();
            myPdnfe_dupef_pdnfe_id = dsQry.Tables[0].Rows[0]["pdnfe_dupef_pdnfe_id"].ToString();
			myPre_DFe_NFe = null;
            myPdnfe_dupef_acpa_fkey = dsQry.Tables[0].Rows[0]["pdnfe_dupef_acpa_fkey"].ToString();
            myTipo_Pagamento = null;
            myPdnfe_dupef_cafl_fkey = dsQry.Tables[0].Rows[0]["pdnfe_dupef_cafl_fkey"].ToString();
            myConta_Fluxo_Caixa = null;
			Vencimento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pdnfe_dupef_vencimento"]);
			Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_dupef_valor"]);
		}
		#endregion
		#region Salvar
		private void Salvar()
		{
		}//fim Salvar
		#endregion

		#region Inserir
		/// <summary>
		/// Inserir os dados do objeto no banco de dados.
		/// </summary>
		public void Inserir()
		{
			// Only the Pre_DFe_NFe key is checked. Vencimento and Valor are sent exactly as they
			// stand.
			if (String.IsNullOrWhiteSpace(myPdnfe_dupef_pdnfe_id))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pre_DFe_NFe"));
			}
            
			Stored_Procedure sp = new Stored_Procedure("sp_clsPre_DFe_NFe_Cobr_Dup_Efetivo_Inserir");
			// This return parameter receives the key of the new row, which becomes ID once the
			// call succeeds.
			sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
			sp.Adicionar_Parametro("@pdnfe_dupef_pdnfe_id", SqlDbType.Int, myPdnfe_dupef_pdnfe_id);
			sp.Adicionar_Parametro("@pdnfe_dupef_vencimento", SqlDbType.DateTime, Vencimento);
			sp.Adicionar_Parametro("@pdnfe_dupef_valor", SqlDbType.Money, Valor);
            // Reads through the property, so a payment type known only by key, as after
            // Carregar, is loaded and its key is sent.
            if (this.Tipo_Pagamento != null)
                sp.Adicionar_Parametro("@pdnfe_dupef_acpa_fkey", SqlDbType.Char, myPdnfe_dupef_acpa_fkey);
            else
                sp.Adicionar_Parametro("@pdnfe_dupef_acpa_fkey", SqlDbType.Char, DBNull.Value);
            // As with the payment type, reading the property loads the account from its key. A
            // null result sends DBNull, so the row is stored without an account.
            if (this.Conta_Fluxo_Caixa != null)
                sp.Adicionar_Parametro("@pdnfe_dupef_cafl_fkey", SqlDbType.Char, myPdnfe_dupef_cafl_fkey);
            else
                sp.Adicionar_Parametro("@pdnfe_dupef_cafl_fkey", SqlDbType.Char, DBNull.Value);
            
            try
            {
                myConexao.Executar_Stored_Procedure(sp);
                // ID and myCarregado change only after a successful call; if the call throws, both
                // keep their earlier values.
                ID = sp.Retorno_Valor.ToString();
                myCarregado = true;
            }

			catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
		}//fim Inserir
		#endregion

		#region Excluir
		/// <summary>
		/// Excluir os dados do objeto no banco de dados.
		/// </summary>
		public void Excluir()
		{
            // Deletion needs only ID. A blank ID is rejected before any procedure is built.
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            
			Stored_Procedure sp = new Stored_Procedure("sp_clsPre_DFe_NFe_Cobr_Dup_Efetivo_Excluir");
			sp.Adicionar_Parametro("@pdnfe_dupef_id", SqlDbType.Int, ID);
			try
			{
				// Only the stored row is deleted; this object's fields and cached links stay in
				// memory unchanged.
				myConexao.Executar_Stored_Procedure(sp);
			}
			catch (Exception e)
			{
                throw Erros.Traduzir_Erro(e);
			}
		}//fim Excluir
		#endregion

		#endregion
    }//fim Classe clsPre_DFe_NFe_Cobr_Dup_Efetivo
}//fim Namespace

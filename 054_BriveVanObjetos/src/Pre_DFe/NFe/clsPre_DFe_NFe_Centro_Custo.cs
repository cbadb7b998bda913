using System;
using System.Data;
using CALTARIX.Std.Extensions;
using CALTARIX.Exceptions;

using EVRANO;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    /// <summary>
    /// Classe BriveVan.Objetos.Pre_DFe.NFe.clsPre_DFe_NFe_Centro_Custo
    /// </summary>
    public class clsPre_DFe_NFe_Centro_Custo : ClasseBase
	{
		#region Construtores

		/// <summary>
		/// Construtor da classe
		/// </summary>
		/// <param name="objSessao">Objeto com os dados do Banco de dados</param>
		public clsPre_DFe_NFe_Centro_Custo(clsSessao objSessao) : base(objSessao) { }

		/// <summary>
		/// Construtor da classe
		/// </summary>
		/// <param name="objSessao">Objeto com os dados do Banco de dados</param>
		/// <param name="sString_Conexao">string de conexão com o Banco de dados</param>
		public clsPre_DFe_NFe_Centro_Custo(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }

		/// <summary>
		/// Construtor da classe
		/// </summary>
		public clsPre_DFe_NFe_Centro_Custo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
		#endregion
		#region Campos
		/// <summary>
		/// Key of the invoice this cost-centre share belongs to.
		/// </summary>
		private string myPdacc_pdnfe_id = String.Empty;
		private clsPre_DFe_NFe myPre_DFe_NFe = null;
		/// <summary>
		/// Key of the cost centre; sent to the procedure as Char, not Int.
		/// </summary>
		private string myPdacc_acco_fkey = String.Empty;
		private clsCentro_Custo_Receita myCentro_Custo = null;
		#endregion
		#region Propriedades
		/// <summary>
		/// Determina o endereço do Pre_DFe_NFe
		/// </summary>
		public clsPre_DFe_NFe Pre_DFe_NFe
		{
			get
			{
				// Lazy load: runs only on first access with a key set; an open connection is
				// shared, otherwise a separate connection is opened and closed after loading.
				if (myPre_DFe_NFe == null && !myPdacc_pdnfe_id.IsNullOrWhiteSpace())
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao);
						myPre_DFe_NFe.ID = myPdacc_pdnfe_id;
						myPre_DFe_NFe.Carregar();
					}
					else
					{
						myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao.String_Conexao);
						myPre_DFe_NFe.ID = myPdacc_pdnfe_id;
						myPre_DFe_NFe.Carregar();
						myPre_DFe_NFe.Conexao.Fechar();
					}
                }

				return myPre_DFe_NFe;
			}
			set 
			{
				// Setting the invoice also updates the stored key; null clears it.
				myPre_DFe_NFe = value;
                if (value != null)
                    myPdacc_pdnfe_id = myPre_DFe_NFe.ID;
                else
                    myPdacc_pdnfe_id = String.Empty;
            }
		}//fim Propriedade Pre_DFe_NFe

        /// <summary>
        /// Determina o endereço do Centro de Custo
        /// </summary>
        public clsCentro_Custo_Receita Centro_Custo
        {
            get
            {
                // Same lazy load for the cost centre, using its ID as the key.
                if (myCentro_Custo == null && !myPdacc_acco_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCentro_Custo = new clsCentro_Custo_Receita(mySessao, myConexao);
                        myCentro_Custo.ID = myPdacc_acco_fkey;
                        myCentro_Custo.Carregar();
                    }
                    else
                    {
                        myCentro_Custo = new clsCentro_Custo_Receita(mySessao, myConexao.String_Conexao);
                        myCentro_Custo.ID = myPdacc_acco_fkey;
                        myCentro_Custo.Carregar();
                        myCentro_Custo.Conexao.Fechar();
                    }
                }

                return myCentro_Custo;
            }
            set
            {
                myCentro_Custo = value;
                if (value != null)
                    myPdacc_acco_fkey = myCentro_Custo.ID;
                else
                    myPdacc_acco_fkey = String.Empty;
            }
        }//fim Propriedade Centro_Custo

        /// <summary>
        /// Determina o ID
        /// </summary>
        public string ID { get; set; } = String.Empty;
        /// <summary>
		/// Determina o Percentual
		/// </summary>
		public double Percentual { get; set; } = 0;
		#endregion
		#region Métodos

		#region Carregar
		/// <summary>
		/// Carrega os dados do objeto através das Primary-Keys 
		/// </summary>
		/// <returns>Retorna se carregou o objeto com sucesso</returns>
		public bool Carregar()
		{
			if (String.IsNullOrWhiteSpace(ID))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}
			Stored_Procedure sp = new Stored_Procedure("sp_clsPre_DFe_NFe_Centro_Custo_Carregar_ID");
			sp.Adicionar_Parametro("@pdacc_id", SqlDbType.Int, ID);

            bool bRetorno;
			try
			{
				myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.SomarCarga);
			}
			catch (Exception e)
			{
				throw Erros.Traduzir_Erro(e);
			}
			// Fields are filled only when a row is found; the return value tells whether it was.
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
			myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["pdacc_id"].ToString();
            myPdacc_pdnfe_id = dsQry.Tables[0].Rows[0]["pdacc_pdnfe_id"].ToString();
			// Cached objects are cleared so the properties reload them for the keys just read.
			myPre_DFe_NFe = null;
            myPdacc_acco_fkey = dsQry.Tables[0].Rows[0]["pdacc_acco_fkey"].ToString();
            myCentro_Custo = null;
			Percentual = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdacc_percentual"]);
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
            // A cost centre is required and the percentage must be above zero; zero or negative is
            // rejected as if the field were blank.
            if (String.IsNullOrWhiteSpace(myPdacc_acco_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Centro de Custo"));
            }

            if (Percentual <= 0)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Percentual"));
            }

			Stored_Procedure sp = new Stored_Procedure("sp_clsPre_DFe_NFe_Centro_Custo_Inserir");
			sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            // The invoice key is not checked here; an empty one reaches the procedure as an Int
            // parameter.
            sp.Adicionar_Parametro("@pdacc_pdnfe_id", SqlDbType.Int, myPdacc_pdnfe_id);
            sp.Adicionar_Parametro("@pdacc_acco_fkey", SqlDbType.Char, myPdacc_acco_fkey);
			sp.Adicionar_Parametro("@pdacc_percentual", SqlDbType.Decimal, Percentual);
            
            try
            {
                myConexao.Executar_Stored_Procedure(sp);
                // The new record's key comes from the procedure's return value and becomes this
                // object's ID.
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
            // Deletion needs the ID that Carregar or Inserir set.
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            
			Stored_Procedure sp = new Stored_Procedure("sp_clsPre_DFe_NFe_Centro_Custo_Excluir");
			sp.Adicionar_Parametro("@ID", SqlDbType.Int, ID);
			try
			{
				myConexao.Executar_Stored_Procedure(sp);
			}
			catch (Exception e)
			{
                throw Erros.Traduzir_Erro(e);
			}
		}//fim Excluir
		#endregion

		#endregion
    }//fim Classe clsPre_DFe_NFe_Centro_Custo
}//fim Namespace

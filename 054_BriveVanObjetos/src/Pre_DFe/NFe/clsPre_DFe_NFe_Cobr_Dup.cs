using System;
using System.Data;
using CALTARIX.Std.Extensions;
using CALTARIX.Exceptions;

using EVRANO;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    /// <summary>
    /// Classe BriveVan.Objetos.Pre_DFe.NFe.clsPre_DFe_NFe_Cobr_Dup
    /// </summary>
    public class clsPre_DFe_NFe_Cobr_Dup : ClasseBase
	{
		#region Construtores

		/// <summary>
		/// Construtor da classe
		/// </summary>
		/// <param name="objSessao">Objeto com os dados do Banco de dados</param>
		public clsPre_DFe_NFe_Cobr_Dup(clsSessao objSessao) : base(objSessao) { }

		/// <summary>
		/// Construtor da classe
		/// </summary>
		/// <param name="objSessao">Objeto com os dados do Banco de dados</param>
		/// <param name="sString_Conexao">string de conexão com o Banco de dados</param>
		public clsPre_DFe_NFe_Cobr_Dup(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }

		/// <summary>
		/// Construtor da classe
		/// </summary>
		public clsPre_DFe_NFe_Cobr_Dup(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
		#endregion
		#region Campos
		/// <summary>
		/// Key of the invoice this stated installment belongs to.
		/// </summary>
		private string myPdnfe_dup_pdnfe_id = String.Empty;
		private clsPre_DFe_NFe myPre_DFe_NFe = null;
		#endregion
		#region Propriedades
		/// <summary>
		/// Determina o endereço do Pre_DFe_NFe
		/// </summary>
		public clsPre_DFe_NFe Pre_DFe_NFe
		{
			get
			{
				// Lazy load: runs only on first access with a key set; shares an open connection,
				// otherwise opens a separate one and closes it afterwards.
				if (myPre_DFe_NFe == null && !myPdnfe_dup_pdnfe_id.IsNullOrWhiteSpace())
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao);
						myPre_DFe_NFe.ID = myPdnfe_dup_pdnfe_id;
						myPre_DFe_NFe.Carregar();
					}
					else
					{
						myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao.String_Conexao);
						myPre_DFe_NFe.ID = myPdnfe_dup_pdnfe_id;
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
                    myPdnfe_dup_pdnfe_id = myPre_DFe_NFe.ID;
                else
                    myPdnfe_dup_pdnfe_id = String.Empty;
            }
		}//fim Propriedade Pre_DFe_NFe

        /// <summary>
        /// Determina o ID
        /// </summary>
        public string ID { get; set; } = String.Empty;
        /// <summary>
        /// Determina o Numero da Duplicata
        /// </summary>
        public string nDup { get; set; } = String.Empty;
        /// <summary>
		/// Determina o Data de vencimento
		/// </summary>
		public DateTime dVenc { get; set; } = DateTime.MinValue;
        /// <summary>
		/// Determina a Valor da duplicata
		/// </summary>
		public double vDup { get; set; } = 0;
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
			Stored_Procedure sp = new Stored_Procedure("sp_clsPre_DFe_NFe_Cobr_Dup_Carregar_ID");
			sp.Adicionar_Parametro("@pdnfe_dup_id", SqlDbType.Int, ID);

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
            ID = dsQry.Tables[0].Rows[0]["pdnfe_dup_id"].ToString();
            myPdnfe_dup_pdnfe_id = dsQry.Tables[0].Rows[0]["pdnfe_dup_pdnfe_id"].ToString();
			// Cached invoice is cleared so the property reloads it for the key just read.
			myPre_DFe_NFe = null;
            nDup = dsQry.Tables[0].Rows[0]["pdnfe_dup_nDup"].ToString();
			dVenc = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pdnfe_dup_dVenc"]);
			vDup = Convert.ToDouble(dsQry.Tables[0].Rows[0]["pdnfe_dup_vDup"]);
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
			// Only the invoice key is checked; nDup may go as an empty string.
			if (String.IsNullOrWhiteSpace(myPdnfe_dup_pdnfe_id))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pre_DFe_NFe"));
			}
            
			Stored_Procedure sp = new Stored_Procedure("sp_clsPre_DFe_NFe_Cobr_Dup_Inserir");
			sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
			sp.Adicionar_Parametro("@pdnfe_dup_pdnfe_id", SqlDbType.Int, myPdnfe_dup_pdnfe_id);
			sp.Adicionar_Parametro("@pdnfe_dup_nDup", SqlDbType.VarChar, nDup);
			// dVenc defaults to DateTime.MinValue, which is outside the SQL Server datetime range,
			// so it must be set before inserting.
			sp.Adicionar_Parametro("@pdnfe_dup_dVenc", SqlDbType.DateTime, dVenc);
			sp.Adicionar_Parametro("@pdnfe_dup_vDup", SqlDbType.Money, vDup);
            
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

		#endregion
    }//fim Classe clsPre_DFe_NFe_Cobr_Dup
}//fim Namespace

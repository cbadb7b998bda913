/*
 * Maps a freight region row: a name, a UF, a percentage, a minimum value, an optional city name
 * and two optional carrier keys, one for the main carrier and one for redispatch. Salvar inserts
 * when the ID is blank and updates otherwise, and Carregar fills the fields from the row with that
 * ID. The carriers and the city are loaded lazily from their keys and cached. Their setters
 * rewrite the keys, and _Carregar_Campos clears every cache, so a reload always follows the stored
 * keys. The city is found by name together with the region's own UF field, so those two values
 * must match.
 */
using System;

namespace BriveVan.Objetos
{
    public class clsFrete_Regiao : ClasseBase
    {
        /// <summary>ID</summary>
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        /// <summary>Nome</summary>
        public string Nome
        {
            get { return myNome; }
            set { myNome = value; }
        }

        /// <summary>UF</summary>
        public string UF
        {
            get { return myUF; }
            set { myUF = value; }
        }

        /// <summary>Percentual</summary>
        public decimal Percentual
        {
            get { return myPercentual; }
            set { myPercentual = value; }
        }

        /// <summary>Valor_Minimo</summary>
        public decimal Valor_Minimo
        {
            get { return myValor_Minimo; }
            set { myValor_Minimo = value; }
        }

        /// <summary>Transportadora</summary>
        public BriveVan.Objetos.clsTransportadora Transportadora
        {
            get
            {
                // The check compares with string.Empty, so only an exactly empty key skips the
                // load; once cached, the carrier is not loaded again until the cache is cleared.
                if(myTransportadora == null && myCarr_Fkey != string.Empty)
                {
					// An open shared connection is reused; otherwise the carrier is built from the
					// connection string and its own connection is closed after loading.
					if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
					{
                        myTransportadora = new BriveVan.Objetos.clsTransportadora(mySessao, myConexao);
                        myTransportadora.ID = myCarr_Fkey;
                        myTransportadora.Carregar();
					}
					else
					{
						myTransportadora = new BriveVan.Objetos.clsTransportadora(mySessao, myConexao.String_Conexao);
                        myTransportadora.ID = myCarr_Fkey;
                        myTransportadora.Carregar();
						myTransportadora.Conexao.Fechar();
					}
                }
                return myTransportadora;
            }
            set
            {
                myTransportadora = value;
                if(value != null) myCarr_Fkey = myTransportadora.ID; else myCarr_Fkey = string.Empty;
            }
        }

        /// <summary>Transportadora_Redespacho</summary>
        public BriveVan.Objetos.clsTransportadora Transportadora_Redespacho
        {
            get
            {
                // The redispatch carrier has its own key and cache, so it can name the same
                // carrier as Transportadora or a different one.
                if(myTransportadora_Redespacho == null && myRedespacho_Carr_Fkey != string.Empty)
                {
					if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
					{
                        myTransportadora_Redespacho = new BriveVan.Objetos.clsTransportadora(mySessao, myConexao);
                        myTransportadora_Redespacho.ID = myRedespacho_Carr_Fkey;
                        myTransportadora_Redespacho.Carregar();
					}
					else
					{
						myTransportadora_Redespacho = new BriveVan.Objetos.clsTransportadora(mySessao, myConexao.String_Conexao);
                        myTransportadora_Redespacho.ID = myRedespacho_Carr_Fkey;
                        myTransportadora_Redespacho.Carregar();
						myTransportadora_Redespacho.Conexao.Fechar();
					}
                }
                return myTransportadora_Redespacho;
            }
            set
            {
                myTransportadora_Redespacho = value;
                if(value != null) myRedespacho_Carr_Fkey = myTransportadora_Redespacho.ID; else myRedespacho_Carr_Fkey = string.Empty;
            }
        }

        /// <summary>Cidade</summary>
        public BriveVan.Objetos.clsCidade Cidade
        {
            get
            {
                // A city is identified by name within a UF, so a clsUF is first loaded by the
                // sigla held in myUF and attached to the city before the city's own Carregar runs;
                // for example, UF "SP" and name "Santos" load the city Santos within SP.
                if(myCidade == null && myCidad_Nome != string.Empty)
                {
					if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
					{
                        myCidade = new BriveVan.Objetos.clsCidade(mySessao, myConexao);
						BriveVan.Objetos.clsUF myUF_Aux = new BriveVan.Objetos.clsUF(mySessao, myConexao);
						myUF_Aux.Sigla = myUF;
						myUF_Aux.Carregar();
						myCidade.UF = myUF_Aux;
						myCidade.Nome = myCidad_Nome;
						myCidade.Carregar();
					}
					else
					{
						// After loading, the city's connection is closed.
						myCidade = new BriveVan.Objetos.clsCidade(mySessao, myConexao);
						BriveVan.Objetos.clsUF myUF_Aux = new BriveVan.Objetos.clsUF(mySessao, myConexao);
						myUF_Aux.Sigla = myUF;
						myUF_Aux.Carregar();
						myCidade.UF = myUF_Aux;
						myCidade.Nome = myCidad_Nome;
						myCidade.Carregar();

						myCidade.Conexao.Fechar();
					}
                }
                return myCidade;
            }
            set
            {
                myCidade = value;
                // Only the city's name is stored; myUF is not touched, so the region's UF must
                // already match the city's for a later reload to find it.
                if(value != null) myCidad_Nome = myCidade.Nome; else myCidad_Nome = string.Empty;
            }
        }

        //Campos da tabela
        /// <summary>ID</summary>
        private string myID = string.Empty;
        /// <summary>Nome</summary>
        private string myNome = string.Empty;
        /// <summary>UF</summary>
        private string myUF = string.Empty;
        /// <summary>Percentual</summary>
        private decimal myPercentual = 0;
        /// <summary>Valor_Minimo</summary>
        private decimal myValor_Minimo = 0;
        /// <summary>Carr_Fkey</summary>
        private string myCarr_Fkey = string.Empty;
        /// <summary>Redespacho_Carr_Fkey</summary>
        private string myRedespacho_Carr_Fkey = string.Empty;
        /// <summary>Transportadora</summary>
        private BriveVan.Objetos.clsTransportadora myTransportadora = null;
        /// <summary>Transportadora_Redespacho</summary>
        private BriveVan.Objetos.clsTransportadora myTransportadora_Redespacho = null;
        /// <summary>
        /// City name key: when it is blank, Salvar sends NULL for frtrg_cidade.
        /// </summary>
        private string myCidad_Nome = string.Empty;
        private BriveVan.Objetos.clsCidade myCidade = null;

        public clsFrete_Regiao(BriveVan.Objetos.clsSessao objSessao) : base(objSessao){}

        public clsFrete_Regiao(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao){}
        public clsFrete_Regiao(BriveVan.Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao){}

        public void Salvar()
        {
            CALTARIX.Stored_Procedure objSP;
            if(string.IsNullOrWhiteSpace(myID))
            {
                objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFrete_Regiao_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            }
            else
            {
                objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFrete_Regiao_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@frtrg_id", System.Data.SqlDbType.Int, myID, false);
            }

            objSP.Adicionar_Parametro("@frtrg_nome", System.Data.SqlDbType.VarChar, myNome, false);
            // The city and both carrier keys are optional: when blank they are sent as DBNull
            // instead of an empty string, while the name, UF, percentage and minimum are always
            // sent as they stand.
            if(!string.IsNullOrWhiteSpace(myCidad_Nome)) objSP.Adicionar_Parametro("@frtrg_cidade", System.Data.SqlDbType.VarChar, myCidad_Nome, false); else objSP.Adicionar_Parametro("@frtrg_cidade", System.Data.SqlDbType.VarChar, DBNull.Value, false);
            objSP.Adicionar_Parametro("@frtrg_uf", System.Data.SqlDbType.VarChar, myUF, false);
            objSP.Adicionar_Parametro("@frtrg_percentual", System.Data.SqlDbType.Decimal, myPercentual, false);
            objSP.Adicionar_Parametro("@frtrg_valor_minimo", System.Data.SqlDbType.Decimal, myValor_Minimo, false);
            if(!string.IsNullOrWhiteSpace(myCarr_Fkey)) objSP.Adicionar_Parametro("@frtrg_carr_fkey", System.Data.SqlDbType.Char, myCarr_Fkey, false); else objSP.Adicionar_Parametro("@frtrg_carr_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
            if(!string.IsNullOrWhiteSpace(myRedespacho_Carr_Fkey)) objSP.Adicionar_Parametro("@frtrg_redespacho_carr_fkey", System.Data.SqlDbType.Char, myRedespacho_Carr_Fkey, false); else objSP.Adicionar_Parametro("@frtrg_redespacho_carr_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);

            //Executar Stored Procedure
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            // myID is still blank only on the insert path, so only an insert adopts the returned
            // key; for example, a return value of 12 gives ID "12", while an update leaves ID
            // unchanged.
            if(string.IsNullOrWhiteSpace(myID))
            {
                myID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns true and fills the fields when a row with this ID exists; returns false and
        /// leaves the fields as they were when no row exists.
        /// </summary>
        public bool Carregar()
		{
			//Validar campos chave
			if(string.IsNullOrWhiteSpace(myID))
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
			}
			CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFrete_Regiao_Carregar_ID");

			objSP.Adicionar_Parametro("@frtrg_id", System.Data.SqlDbType.Int, myID, false);

			//Executar Stored Procedure
			try
			{
				myConexao.Carregar_Stored_Procedure(objSP);
			}
			catch (Exception ex)
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
			}

			if(objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(objSP.Retorno_DataSet);
			}
			// The row count is read before the DataSet is disposed.
			var retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

			objSP.Retorno_DataSet.Dispose();
			objSP = null;


			return retorno;
		}

		/// <summary>
		/// Text columns go through ToString, so NULL becomes an empty string and the matching lazy
		/// getter then returns null; the percentage and minimum go through Convert.ToDecimal, which
		/// throws on DBNull, so those two columns must hold values.
		/// </summary>
		private void _Carregar_Campos(System.Data.DataSet dsQry)
		{
			myCarregado = true;

			myID = dsQry.Tables[0].Rows[0]["frtrg_id"].ToString();
			myNome = dsQry.Tables[0].Rows[0]["frtrg_nome"].ToString();
			myUF = dsQry.Tables[0].Rows[0]["frtrg_uf"].ToString();
			// Each cached object is cleared next to the key it depends on, so the getters reload
			// from the keys just read.
			myCidade = null;
			myCidad_Nome = dsQry.Tables[0].Rows[0]["frtrg_cidade"].ToString();
			myPercentual = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["frtrg_percentual"]);
			myValor_Minimo = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["frtrg_valor_minimo"]);
			myTransportadora = null;
			myCarr_Fkey = dsQry.Tables[0].Rows[0]["frtrg_carr_fkey"].ToString();
			myTransportadora_Redespacho = null;
			myRedespacho_Carr_Fkey = dsQry.Tables[0].Rows[0]["frtrg_redespacho_carr_fkey"].ToString();
		}
	}
}

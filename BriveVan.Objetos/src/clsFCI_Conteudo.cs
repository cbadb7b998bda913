/*
 * Loads and saves one content entry of an FCI record through stored procedures on the connection
 * that the base class holds, and works out a weighted average of the imported portion for that
 * entry's product. The related origin, FCI and product objects are built lazily from stored key
 * strings the first time they are read. Each getter reuses the open connection, or else opens a
 * new one from its connection string and closes it after loading. Salvar inserts or updates
 * depending on whether ID is blank, and Carregar needs ID to fill every field.
 * Calcular_Conteudos_Pendentes makes a temporary instance for each pending row, runs
 * Apurar_Parcela_Importada on it and writes positive results to the product.
 */
using System;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Funcoes;
using CALTARIX.SAT;

namespace BriveVan.Objetos
{
    public class clsFCI_Conteudo : ClasseBase
    {
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        /// <summary>
        /// Lazy getter: it loads only when nothing is cached and the origin key is non-empty. If
        /// the key is empty and nothing was assigned, it returns null. Once an object is cached it
        /// is returned as is on later reads, with no reload.
        /// </summary>
        public clsCST_ICMS_Origem CST_ICMS_Origem
        {
            get
            {
                if(myCST_ICMS_Origem == null &&  myFcic_cst_origem_icms != string.Empty)
                {
                    // Reuses the caller's open connection so the load can run inside the same
                    // session; otherwise the origin object gets its own connection built from the
                    // string.
                    if(myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCST_ICMS_Origem = new clsCST_ICMS_Origem(mySessao, myConexao);
                        myCST_ICMS_Origem.ID = myFcic_cst_origem_icms;
                        myCST_ICMS_Origem.Carregar();
                    }
                    else
                    {
                        //------ Se a conexao estiver fechada ele vai criar uma nova conexao com base na String de Conexao fornecida na criação da classe.
                        myCST_ICMS_Origem = new clsCST_ICMS_Origem(mySessao, myConexao.String_Conexao);
                        myCST_ICMS_Origem.ID = myFcic_cst_origem_icms;
                        myCST_ICMS_Origem.Carregar();
                        // Closes the connection this getter opened so none is left open. The
                        // cached object keeps that closed connection.
                        myCST_ICMS_Origem.Conexao.Fechar();
                    }
                }
                return (myCST_ICMS_Origem);
            }
            // The value must not be null, because its ID is read right away to keep the key string
            // in step with the cached object.
            set
            {
                myCST_ICMS_Origem = value;
                myFcic_cst_origem_icms = myCST_ICMS_Origem.ID;
            }
        }

        public clsFCI FCI
        {
            get
            {
                // Same lazy pattern as CST_ICMS_Origem, keyed by the FCI key string.
                if (myFCI == null && myFcic_fci__fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFCI = new clsFCI(mySessao, myConexao);
                        myFCI.ID = myFcic_fci__fkey;
                        myFCI.Carregar();
                    }
                    else
                    {
                        //------ Se a conexao estiver fechada ele vai criar uma nova conexao com base na String de Conexao fornecida na criação da classe.
                        myFCI = new clsFCI(mySessao, myConexao.String_Conexao);
                        myFCI.ID = myFcic_fci__fkey;
                        myFCI.Carregar();
                        myFCI.Conexao.Fechar();
                    }
                }
                return (myFCI);
            }
            set
            {
                myFCI = value;
                myFcic_fci__fkey = myFCI.ID;
            }
        }

        public clsProduto Produto
        {
            get 
            {
                // Same lazy pattern, but the product is identified through Pkey instead of ID.
                if (myProduto == null && myFcic_prod_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myFcic_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        //------ Se a conexao estiver fechada ele vai criar uma nova conexao com base na String de Conexao fornecida na criação da classe.
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = myFcic_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return (myProduto);
                
            }
            set 
            { 
                myProduto = value;
                // The value must not be null, since its Pkey is copied straight into the key
                // string that Salvar sends.
                myFcic_prod_fkey = myProduto.Pkey;
            }
        }

        public decimal Quantidade
        {
            get { return myQuantidade; }
            set { myQuantidade = value; }
        }

        public decimal Media_Ponderada_Parcela_Importada 
        {
            get { return myMedia_Ponderada_Parcela_Importada; }
            set { myMedia_Ponderada_Parcela_Importada = value; }
        }

        /// <summary>
        /// Key fields are kept as strings, and string.Empty means "not set". The lazy getters,
        /// Salvar and Carregar all test against that value.
        /// </summary>
        private string myID = string.Empty;
        private string myFcic_fci__fkey = string.Empty;
        private clsFCI myFCI = null;
        private string myFcic_prod_fkey = string.Empty;
        private clsProduto myProduto = null;
        private decimal myQuantidade = default(decimal);
        private string myFcic_cst_origem_icms = string.Empty;
        private clsCST_ICMS_Origem myCST_ICMS_Origem = null;
        private decimal myMedia_Ponderada_Parcela_Importada = default(decimal);

        /// <summary>
        /// ------ Construtor para criação de uma nova instancia de Objeto Conteudo da FCI, utilizando como referencia uma sessao logada no caso a sessao principal do sistema, as interaçoes com o banco de dados serão feitas com base na string de conexao padrao da classe.
        /// </summary>
        /// <param name="objSessao">instancia de Objeto Sessao para Inicialização do Objeto</param>
        public clsFCI_Conteudo(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public clsFCI_Conteudo(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public clsFCI_Conteudo(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        public void Salvar()
        {
            Stored_Procedure stpSave;

            if (myID.Trim() == string.Empty)
                stpSave = new Stored_Procedure("sp_EVRANO_clsFCI_Conteudo_Inserir");
            else
            {
                stpSave = new Stored_Procedure("sp_EVRANO_clsFCI_Conteudo_Atualizar");
                stpSave.Adicionar_Parametro("@fcic_pkey", SqlDbType.Int, myID, false);
            }

            stpSave.Adicionar_Parametro("@fcic_fci__fkey", SqlDbType.Int, myFcic_fci__fkey, false);
            stpSave.Adicionar_Parametro("@fcic_prod_fkey", SqlDbType.Char, myFcic_prod_fkey, false);
            stpSave.Adicionar_Parametro("@fcic_qtde", SqlDbType.Decimal, myQuantidade, false);
            stpSave.Adicionar_Parametro("@fcic_cst_origem_icms", SqlDbType.VarChar, myFcic_cst_origem_icms, false);
            stpSave.Adicionar_Parametro("@fcic_media_ponderada_parcela_importada", SqlDbType.Money, myMedia_Ponderada_Parcela_Importada, false);

            // On insert this return parameter carries the new key, which is copied into myID
            // afterwards.
            stpSave.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            try
            {
                myConexao.Executar_Stored_Procedure(stpSave);
                // Runs only on insert, so an update leaves the existing ID and loaded state as
                // they were.
                if (myID.Trim() == string.Empty)
                {
                    myID = stpSave.Retorno_Valor.ToString();
                    myCarregado = true;
                }
            }
            catch (Exception ex)
            {
                // Every failure is rethrown after going through Erros.Traduzir_Erro, so callers
                // see the translated exception and not the raw one.
                throw (Erros.Traduzir_Erro(ex));
            }
        }

        /// <summary>
        /// Needs a non-blank ID. It returns true and overwrites every field from the first row, or
        /// returns false and leaves the fields unchanged when no row comes back.
        /// </summary>
        public bool Carregar()
        {
            if (myID.Trim() == string.Empty)
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));

            Stored_Procedure stpCarregar = new Stored_Procedure("sp_EVRANO_clsFCI_Conteudo_Carregar_ID");
            stpCarregar.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(stpCarregar, ConexaoSqlClient.eTipo_Retorno_SP.DataTable);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }

            if (stpCarregar.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                myCarregado = true;

                myID = stpCarregar.Retorno_DataSet.Tables[0].Rows[0]["fcic_pkey"].ToString();
                myFcic_fci__fkey = stpCarregar.Retorno_DataSet.Tables[0].Rows[0]["fcic_fci__fkey"].ToString();
                myFcic_prod_fkey = stpCarregar.Retorno_DataSet.Tables[0].Rows[0]["fcic_prod_fkey"].ToString();
                // Convert.ToDecimal needs a value in this column; a DBNull here would throw
                // InvalidCastException.
                myQuantidade = Convert.ToDecimal(stpCarregar.Retorno_DataSet.Tables[0].Rows[0]["fcic_qtde"]);
                myFcic_cst_origem_icms = stpCarregar.Retorno_DataSet.Tables[0].Rows[0]["fcic_cst_origem_icms"].ToString();
                myMedia_Ponderada_Parcela_Importada = Convert.ToDecimal(stpCarregar.Retorno_DataSet.Tables[0].Rows[0]["fcic_media_ponderada_parcela_importada"]);
            }
            bool boReturn = stpCarregar.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The result set is disposed only after the row count has been read into boReturn.
            stpCarregar.Retorno_DataSet.Dispose();
            stpCarregar = null;

            return (boReturn);
        }

        /// <summary>
        /// Only acts when the origin code equals "1"; for any other code the stored average is left
        /// untouched. It searches periods back from dData_Referencia until the procedure returns a
        /// positive Media.
        /// </summary>
        public void Apurar_Parcela_Importada(DateTime dData_Referencia)
        {
            if(myFcic_cst_origem_icms == "1")
            {
                Stored_Procedure stpPesquisar;
                DateTime dtInicio_Mes = DateTime.MinValue;
                DateTime dtFim_Mes = DateTime.MinValue;

                // First pass: offsets -2, -3, … down to -61 (60 queries), stopping at the first
                // period whose Media is positive.
                int iOffset = -2;
                for (int i = 0; i < 60; i++)
                {
                    Datas.Pegar_Periodo(dData_Referencia, iOffset, out dtInicio_Mes, out dtFim_Mes);

                    stpPesquisar = new Stored_Procedure("sp_EVRANO_clsFCI_Pegar_Valor_Importado");
                    stpPesquisar.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, myFcic_prod_fkey, false);
                    stpPesquisar.Adicionar_Parametro("@data_inicial", SqlDbType.DateTime, dtInicio_Mes, false);
                    stpPesquisar.Adicionar_Parametro("@data_final", SqlDbType.DateTime, dtFim_Mes, false);
                    myConexao.Carregar_Stored_Procedure(stpPesquisar, ConexaoSqlClient.eTipo_Retorno_SP.DataTable);

                    // The procedure must return at least one row with a non-null Media, or Rows[0]
                    // or Convert.ToDecimal throws. Nothing here translates that error.
                    myMedia_Ponderada_Parcela_Importada = Convert.ToDecimal(stpPesquisar.Retorno_DataSet.Tables[0].Rows[0]["Media"]);

                    if (myMedia_Ponderada_Parcela_Importada > 0)
                        break;
                    iOffset = iOffset - 1;
                }

                // Runs only when the backward search ended at exactly zero. It then tries offset
                // -1 and, if that is still not positive, offset 0.
                if(myMedia_Ponderada_Parcela_Importada == 0)
                {
                    iOffset = -1;
                    for (int i = 0; i < 2; i++)
                    {
                        Datas.Pegar_Periodo(dData_Referencia, iOffset, out dtInicio_Mes, out dtFim_Mes);

                        stpPesquisar = new Stored_Procedure("sp_EVRANO_clsFCI_Pegar_Valor_Importado");
                        stpPesquisar.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, myFcic_prod_fkey, false);
                        stpPesquisar.Adicionar_Parametro("@data_inicial", SqlDbType.DateTime, dtInicio_Mes, false);
                        stpPesquisar.Adicionar_Parametro("@data_final", SqlDbType.DateTime, dtFim_Mes, false);
                        myConexao.Carregar_Stored_Procedure(stpPesquisar, ConexaoSqlClient.eTipo_Retorno_SP.DataTable);

                        myMedia_Ponderada_Parcela_Importada = Convert.ToDecimal(stpPesquisar.Retorno_DataSet.Tables[0].Rows[0]["Media"]);

                        if (myMedia_Ponderada_Parcela_Importada > 0)
                            break;
                        // Example: offset -1 returns 0, so it becomes 0 and the last query covers
                        // the reference period itself.
                        iOffset = iOffset + 1;
                    }
                }
            }
        }

        /// <summary>
        /// Fetches pending content rows for the current month number (1–12, with no year sent). For
        /// each row it derives the imported average as of now and writes it to the product when
        /// positive.
        /// </summary>
        public static void Calcular_Conteudos_Pendentes(ConexaoSqlClient objConexao)
        {
            Stored_Procedure stpPendentes = new Stored_Procedure("sp_EVRANO_clsFCI_Pegar_Conteudo_Pendente");
            stpPendentes.Adicionar_Parametro("@mes", SqlDbType.Int, DateTime.Now.Month, false);
            objConexao.Carregar_Stored_Procedure(stpPendentes, ConexaoSqlClient.eTipo_Retorno_SP.DataTable);

            if (stpPendentes.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in stpPendentes.Retorno_DataSet.Tables[0].Rows)
                {
                    // The origin and product objects get only their keys and are never loaded. The
                    // setters just need those keys copied into the temporary content object.
                    clsCST_ICMS_Origem cstOrigem = new clsCST_ICMS_Origem(null);
                    cstOrigem.ID = dr["fcic_cst_origem_icms"].ToString();

                    clsProduto objProduto = new clsProduto(null);
                    objProduto.Pkey = dr["fcic_prod_fkey"].ToString();

                    // A null session with the shared connection, so every query in this loop runs
                    // on objConexao.
                    clsFCI_Conteudo objFCIC = new clsFCI_Conteudo(null, objConexao);
                    objFCIC.CST_ICMS_Origem = cstOrigem;
                    objFCIC.Produto = objProduto;

                    
                    objFCIC.Apurar_Parcela_Importada(DateTime.Now);

                    // Zero or negative results are skipped, so the product keeps its previous
                    // value. The temporary content object itself is never saved.
                    if(objFCIC.Media_Ponderada_Parcela_Importada > 0)
                    {
                        Stored_Procedure stpProdutos = new Stored_Procedure("sp_EVRANO_clsFCI_Atualizar_Valor_Importado");
                        stpProdutos.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, dr["fcic_prod_fkey"].ToString(), false);
                        stpProdutos.Adicionar_Parametro("@valor", SqlDbType.Money, objFCIC.Media_Ponderada_Parcela_Importada, false);
                        objConexao.Executar_Stored_Procedure(stpProdutos);
                    }
                }
            }
        }

        /// <summary>
        /// Needs a non-blank ID and writes whatever the average field holds, such as a value set by
        /// Apurar_Parcela_Importada, to that one row.
        /// </summary>
        public void Atualizar_Parcela_Importada()
        {
            if (myID.Trim() == string.Empty)
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));

            Stored_Procedure stpAlterar = new Stored_Procedure("sp_EVRANO_clsFCI_Conteudo_Atualizar_PI");
            stpAlterar.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);
            stpAlterar.Adicionar_Parametro("@Novo_Valor", SqlDbType.Decimal, myMedia_Ponderada_Parcela_Importada, false);

            try
            {
                myConexao.Executar_Stored_Procedure(stpAlterar);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }
        }
    }
}

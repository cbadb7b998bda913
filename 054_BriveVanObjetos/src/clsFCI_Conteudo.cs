/*
 * Holds one content line of the import content sheet and works out its weighted average imported
 * share. Foreign keys to the sheet header, the product and the ICMS origin are kept as strings,
 * and the relationship getters turn them into objects lazily. The relationship setters copy the
 * assigned object's ID back into the key. Carregar and Salvar move the fields to and from stored
 * procedures. Apurar_Parcela_Importada searches past periods for a positive imported average for
 * the product, and Atualizar_Parcela_Importada writes the current average back by ID. The static
 * Calcular_Conteudos_Pendentes runs that search for each pending row and stores positive results
 * per product.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Data;
using EVRANO;
using EVRANO.Funcoes;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe que representa o Conteúdo da Ficha de Conteúdo de Importação
    /// </summary>
    public class clsFCI_Conteudo : ClasseBase
    {
        #region 'Atributos'

        private string myID = string.Empty;

        /// <summary>
        /// Key of the sheet header. The FCI getter loads myFCI from it on first access, and setting
        /// FCI overwrites it.
        /// </summary>
        private string myFcic_fci__fkey = string.Empty;
        private clsFCI myFCI = null;

        private string myFcic_prod_fkey = string.Empty;
        private clsProduto myProduto = null;

        private double myQuantidade = 0;

        /// <summary>
        /// Origin code as read from the database. Apurar_Parcela_Importada searches only when this
        /// equals "1", and CST_ICMS_Origem loads lazily from it.
        /// </summary>
        private string myFcic_cst_origem_icms = string.Empty;
        private clsCST_ICMS_Origem myCST_ICMS_Origem = null;

        private double myMedia_Ponderada_Parcela_Importada = 0;

        #endregion

        #region 'Propriedades'

        /// <summary>
        /// ID do Conteúdo
        /// </summary>
        [Category("Dados")]
        public string ID
        {
            get
            {
                return myID;
            }
            set
            {
                myID = value;
            }
        }

        [Category("Relacionamentos")]
        public clsCST_ICMS_Origem CST_ICMS_Origem
        {
            get
            {
                // Loads at most once. A cached object is reused, and nothing is loaded while the
                // key is empty, in which case null is returned.
                if (myCST_ICMS_Origem == null && myFcic_cst_origem_icms != string.Empty)
                {
                    // An open connection is shared with the new object. Otherwise the object gets
                    // its own connection built from the connection string, and that connection is
                    // closed right after loading.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myCST_ICMS_Origem = new clsCST_ICMS_Origem(mySessao, myConexao);
                        myCST_ICMS_Origem.ID = myFcic_cst_origem_icms;
                        // The boolean from Carregar is not checked. When no row matches, the
                        // getter still caches and returns the object, which holds only its ID.
                        myCST_ICMS_Origem.Carregar();
                    }
                    else
                    {
                        myCST_ICMS_Origem = new clsCST_ICMS_Origem(mySessao, myConexao.String_Conexao);
                        myCST_ICMS_Origem.ID = myFcic_cst_origem_icms;
                        myCST_ICMS_Origem.Carregar();
                        myCST_ICMS_Origem.Conexao.Fechar();
                    }
                }
                return myCST_ICMS_Origem;
            }
            set
            {
                myCST_ICMS_Origem = value;
                // The key is read from the assigned object at once, so assigning null throws. The
                // assigned object replaces any object loaded earlier.
                myFcic_cst_origem_icms = myCST_ICMS_Origem.ID;
            }
        }

        /// <summary>
        /// Cabeçalho da Ficha de Conteúdo de Importação
        /// </summary>
        [Category("Relacionamentos")]
        public clsFCI FCI
        {
            get
            {
                // Same lazy pattern as CST_ICMS_Origem: the header loads on first access, only
                // when the key is set. It shares the connection if that connection is open, and
                // otherwise opens and closes a separate one.
                if (myFCI == null && myFcic_fci__fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myFCI = new clsFCI(mySessao, myConexao);
                        myFCI.ID = myFcic_fci__fkey;
                        myFCI.Carregar();
                    }
                    else
                    {
                        myFCI = new clsFCI(mySessao, myConexao.String_Conexao);
                        myFCI.ID = myFcic_fci__fkey;
                        myFCI.Carregar();
                        myFCI.Conexao.Fechar();
                    }
                }
                return myFCI;
            }
            set
            {
                myFCI = value;
                // Keeps myFcic_fci__fkey in step with the assigned header, so Salvar writes that
                // header's ID.
                myFcic_fci__fkey = myFCI.ID;
            }
        }

        /// <summary>
        /// Produto
        /// </summary>
        [Category("Relacionamentos")]
        public clsProduto Produto
        {
            get
            {
                // Lazy load by myFcic_prod_fkey, following the same rule of sharing an open
                // connection or else using a separate one.
                if (myProduto == null && myFcic_prod_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.ID = myFcic_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.ID = myFcic_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            set
            {
                myProduto = value;
                // The product key set here is what Salvar sends as @fcic_prod_fkey and
                // Apurar_Parcela_Importada sends as @prod_pkey.
                myFcic_prod_fkey = myProduto.ID;
            }
        }

        /// <summary>
        /// Quantidade
        /// </summary>
        [Category("Dados")]
        public double Quantidade
        {
            get
            {
                return myQuantidade;
            }
            set
            {
                myQuantidade = value;
            }
        }

        /// <summary>
        /// Média Ponderada da Parcela Importada
        /// </summary>
        [Category("Dados")]
        public double Media_Ponderada_Parcela_Importada
        {
            get
            {
                return myMedia_Ponderada_Parcela_Importada;
            }
            set
            {
                myMedia_Ponderada_Parcela_Importada = value;
            }
        }

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor da Classe clsFCI_Conteudo
        /// </summary>
        /// <returns>Instância de um objeto clsFCI_Conteudo</returns>
        public clsFCI_Conteudo(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Construtor da Classe clsFCI_Conteudo
        /// </summary>
        /// <returns></returns>
        public clsFCI_Conteudo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Construtor da Classe clsFCI_Conteudo
        /// </summary>
        /// <returns></returns>	
        public clsFCI_Conteudo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Métodos

        public void Salvar()
        {
            Stored_Procedure objSP;

            // An empty ID means the record is new and goes to the insert procedure. A non-empty ID
            // selects the update procedure, and only the update receives @fcic_pkey.
            if (myID.Trim() == string.Empty)
                objSP = new Stored_Procedure("sp_EVRANO_clsFCI_Conteudo_Inserir");
            else
            {
                objSP = new Stored_Procedure("sp_EVRANO_clsFCI_Conteudo_Atualizar");
                objSP.Adicionar_Parametro("@fcic_pkey", SqlDbType.Int, myID);
            }

            objSP.Adicionar_Parametro("@fcic_fci__fkey", SqlDbType.Int, myFcic_fci__fkey);
            objSP.Adicionar_Parametro("@fcic_prod_fkey", SqlDbType.Char, myFcic_prod_fkey);
            objSP.Adicionar_Parametro("@fcic_qtde", SqlDbType.Decimal, myQuantidade);

            objSP.Adicionar_Parametro("@fcic_cst_origem_icms", SqlDbType.VarChar, myFcic_cst_origem_icms);
            objSP.Adicionar_Parametro("@fcic_media_ponderada_parcela_importada", SqlDbType.Money, myMedia_Ponderada_Parcela_Importada);

            // @chave is registered as the procedure's return value; after an insert it supplies
            // the new key.
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);

                // The ID is still empty here only after an insert, so this branch adopts the
                // returned key and marks the object loaded. A second call to Salvar then updates
                // the record instead of inserting it again.
                if (myID.Trim() == string.Empty)
                {
                    myID = objSP.Retorno_Valor.ToString();
                    myCarregado = true;
                }
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Carregar um conteúdo com base em seu ID
        /// </summary>
        public bool Carregar()
        {
            if (myID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsFCI_Conteudo_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.ExecuteReader);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }


            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                myCarregado = true;
                myID = objSP.Retorno_DataSet.Tables[0].Rows[0]["fcic_pkey"].ToString();
                myFcic_fci__fkey = objSP.Retorno_DataSet.Tables[0].Rows[0]["fcic_fci__fkey"].ToString();
                myFcic_prod_fkey = objSP.Retorno_DataSet.Tables[0].Rows[0]["fcic_prod_fkey"].ToString();
                myQuantidade = Convert.ToDouble(objSP.Retorno_DataSet.Tables[0].Rows[0]["fcic_qtde"]);
                myFcic_cst_origem_icms = objSP.Retorno_DataSet.Tables[0].Rows[0]["fcic_cst_origem_icms"].ToString();
                myMedia_Ponderada_Parcela_Importada = Convert.ToDouble(objSP.Retorno_DataSet.Tables[0].Rows[0]["fcic_media_ponderada_parcela_importada"]);

            }


            // Captured before the DataSet is disposed; true when a matching row was found.
            bool Resultado = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();
            objSP = null;


            return Resultado;
        }

        /// <summary>
        /// Buscar a Média Ponderada do Conteúdo Importado
        /// </summary>
        /// <param name="dData_Referencia"></param>
        public void Apurar_Parcela_Importada(DateTime dData_Referencia)
        {
            // Any other origin code leaves the average unchanged and makes no database call.
            if (myFcic_cst_origem_icms == "1")
            {
                Stored_Procedure objSP;
                DateTime dData_Inicial = DateTime.MinValue;
                DateTime dData_Final = DateTime.MinValue;

                // The search starts at offset -2 from the reference date, passed to
                // Datas.Pegar_Periodo to fill the start and end dates.
                int iMesAtras = -2;

                // Steps back one offset per pass, for up to 60 passes (offsets -2 through -61),
                // and stops at the first positive average. Example: zero at -2 and -3, then 12.5
                // at -4, ends after three queries with 12.5 stored.
                for (int i = 0; i < 60; i++)
                {
                    Datas.Pegar_Periodo(dData_Referencia, iMesAtras, ref dData_Inicial, ref dData_Final);

                    objSP = new Stored_Procedure("sp_EVRANO_clsFCI_Pegar_Valor_Importado");
                    objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, myFcic_prod_fkey);
                    objSP.Adicionar_Parametro("@data_inicial", SqlDbType.DateTime, dData_Inicial);
                    objSP.Adicionar_Parametro("@data_final", SqlDbType.DateTime, dData_Final);

                    myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.ExecuteReader);

                    // Rows[0] is read without a count check, so each call needs at least one
                    // returned row. The field is overwritten on every pass, so if no value is
                    // positive it holds the value from the last offset tried.
                    myMedia_Ponderada_Parcela_Importada = Convert.ToDouble(objSP.Retorno_DataSet.Tables[0].Rows[0]["Media"]);

                    if (myMedia_Ponderada_Parcela_Importada > 0)
                        break;

                    iMesAtras--;
                }

                // Runs only when the last value is exactly zero; a negative final value skips this
                // fallback.
                if (myMedia_Ponderada_Parcela_Importada == 0)
                {
                    // The fallback tries the more recent offsets -1 and then 0, again stopping at
                    // the first positive average. If both return zero, the average stays zero.
                    iMesAtras = -1;
                    for (int i = 0; i < 2; i++)
                    {
                        Datas.Pegar_Periodo(dData_Referencia, iMesAtras, ref dData_Inicial, ref dData_Final);

                        objSP = new Stored_Procedure("sp_EVRANO_clsFCI_Pegar_Valor_Importado");
                        objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, myFcic_prod_fkey);
                        objSP.Adicionar_Parametro("@data_inicial", SqlDbType.DateTime, dData_Inicial);
                        objSP.Adicionar_Parametro("@data_final", SqlDbType.DateTime, dData_Final);

                        myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.ExecuteReader);

                        myMedia_Ponderada_Parcela_Importada = Convert.ToDouble(objSP.Retorno_DataSet.Tables[0].Rows[0]["Media"]);

                        if (myMedia_Ponderada_Parcela_Importada > 0)
                            break;

                        iMesAtras++;
                    }
                }
            }
        }

        /// <summary>
        /// Selects pending contents by the current month number only (1 to 12); no year is passed.
        /// Exceptions from these procedures are not translated and reach the caller as thrown.
        /// </summary>
        public static void Calcular_Conteudos_Pendentes(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSP;

            Stored_Procedure objSP_Par = new Stored_Procedure("sp_EVRANO_clsFCI_Pegar_Conteudo_Pendente");
            objSP_Par.Adicionar_Parametro("@mes", SqlDbType.Int, DateTime.Now.Month);

            objConexao.Carregar_Stored_Procedure(objSP_Par, ConexaoSqlClient.eTipo_Retorno_SP.ExecuteReader);

            if (objSP_Par.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in objSP_Par.Retorno_DataSet.Tables[0].Rows)
                {
                    // The origin and product objects are never loaded. They only carry IDs, which
                    // the property setters copy into the new content's keys, so
                    // Apurar_Parcela_Importada can test the origin code and query by product.
                    clsCST_ICMS_Origem objOri = new clsCST_ICMS_Origem(null);
                    objOri.ID = row["fcic_cst_origem_icms"].ToString();

                    clsProduto objPro = new clsProduto(null);
                    objPro.ID = row["fcic_prod_fkey"].ToString();

                    // This content is neither loaded nor saved. It exists to run the search on the
                    // caller's connection and to hold the result.
                    clsFCI_Conteudo objCon = new clsFCI_Conteudo(null, objConexao);
                    objCon.CST_ICMS_Origem = objOri;
                    objCon.Produto = objPro;
                    objCon.Apurar_Parcela_Importada(DateTime.Now);

                    // Only positive averages are written. The update procedure receives just the
                    // product key and the value, with no content ID.
                    if (objCon.Media_Ponderada_Parcela_Importada > 0)
                    {
                        objSP = new Stored_Procedure("sp_EVRANO_clsFCI_Atualizar_Valor_Importado");
                        objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, row["fcic_prod_fkey"].ToString());
                        objSP.Adicionar_Parametro("@valor", SqlDbType.Money, objCon.Media_Ponderada_Parcela_Importada);
                        objConexao.Executar_Stored_Procedure(objSP);
                    }
                }
            }
        }

        /// <summary>
        /// Sends only the ID and the in-memory average, for example after Apurar_Parcela_Importada,
        /// so changes to other fields are not saved. An empty ID raises the translated
        /// missing-field error first.
        /// </summary>
        public void Atualizar_Parcela_Importada()
        {
            if (myID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsFCI_Conteudo_Atualizar_PI");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, myID);
            // The average is sent as Decimal here, while Salvar sends the same field as Money.
            objSP.Adicionar_Parametro("@Novo_Valor", SqlDbType.Decimal, myMedia_Ponderada_Parcela_Importada);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        #endregion
    }
}

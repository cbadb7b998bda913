/*
 * Maps one product to one supplier's own reference code, description, unit and conversion factor,
 * and reads, writes and deletes that mapping through stored procedures on the inherited
 * connection. Supplier, product and movement type are kept as foreign-key strings and are loaded
 * into full objects only when their properties are first read. Carregar looks the mapping up by ID
 * and Carregar_Por_Codigo by product, supplier and code. Both copy the first row into the fields
 * and drop the cached related objects. Salvar chooses insert or update from whether ID is blank
 * and, after an insert, stores the returned ID so that the next Salvar updates that record.
 */
using EVRANO;
using EVRANO.Diversos.Tabelas;
using EVRANO.Diversos.Tabelas.TabelaVersao;
using CALTARIX.Exceptions;
using CALTARIX.Std;
using BriveVan.Atmos_Mensagens;
using System;
using System.Data;
using static EVRANO.ConexaoSqlClient;
using CALTARIX.Email;
using CALTARIX.Std.Extensions;
using CALTARIXLib.NFe;
using CALTARIXLib.NFSe;
using CALTARIXLib.SAT;
using CALTARIXLib.CBE;
using CALTARIXLib.CTe;
using CALTARIX.FCI;
using CALTARIX.NFSe.Schemas.ABRASF204;
using static CALTARIX.NFSe.Schemas.ABRASF204.NFSE;
using CALTARIXLib.Boleto;
using BoletoNet;
using CALTARIX.SPED.Schemas.EFDFiscal;
using CALTARIXLib;
using static CALTARIX.NFe.NFe_4_00.LeiauteNFe;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Holds a row from the disp_ columns; myConexao, mySessao and myCarregado come from
    /// ClasseBase.
    /// </summary>
    public class clsProduto_Mascara_Fornecedor : ClasseBase
    {
        /// <summary>
        /// Supplier key as stored in disp_dist_fkey; the database receives this string, and
        /// myFornecedor is only a cache rebuilt from it.
        /// </summary>
        private String myDisp_dist_fkey = String.Empty;
        private clsFornecedor myFornecedor = null;
        public clsFornecedor Fornecedor
        {
            get
            {
                // Loads the supplier only when nothing is cached and the key is not blank; a blank
                // key makes the property return null without a query.
                if (myFornecedor == null && !myDisp_dist_fkey.IsNullOrWhiteSpace())
                {
                    // An open shared connection is reused, so the supplier is read in the same
                    // session as this object.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFornecedor = new clsFornecedor(mySessao, myConexao);
                        myFornecedor.ID = myDisp_dist_fkey;
                        myFornecedor.Carregar();
                    }
                    else
                    {
                        // Otherwise the supplier opens its own connection from the connection
                        // string, and that connection is closed right after the load.
                        myFornecedor = new clsFornecedor(mySessao, myConexao.String_Conexao);
                        myFornecedor.ID = myDisp_dist_fkey;
                        myFornecedor.Carregar();
                        myFornecedor.Conexao.Fechar();
                    }
                }
                return myFornecedor;
            }
            set
            {
                // Assigning a supplier sets the key from its ID, and assigning null clears the
                // key, so the next save or lookup uses the new value.
                myFornecedor = value;
                if (value != null)
                    myDisp_dist_fkey = myFornecedor.ID;
                else
                    myDisp_dist_fkey = String.Empty;
            }
        }
        private String myDisp_prod_fkey = String.Empty;
        private clsProduto myProduto = null;
        public clsProduto Produto
        {
            get
            {
                // Same lazy-load rule as Fornecedor, keyed by disp_prod_fkey.
                if (myProduto == null && !myDisp_prod_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.ID = myDisp_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.ID = myDisp_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            set
            {
                myProduto = value;
                if (value != null)
                    myDisp_prod_fkey = myProduto.ID;
                else
                    myDisp_prod_fkey = String.Empty;
            }
        }
        private String myDisp_moty_fkey = String.Empty;
        private clsTipo_Movimento myTipo_Movimento = null;

        public clsTipo_Movimento Tipo_Movimento
        {
            get
            {
                // Same rule for the movement type, which is keyed through Pkey rather than ID.
                if (myTipo_Movimento == null && !myDisp_moty_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao);
                        myTipo_Movimento.Pkey = myDisp_moty_fkey;
                        myTipo_Movimento.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento.Pkey = myDisp_moty_fkey;
                        myTipo_Movimento.Carregar();
                        myTipo_Movimento.Conexao.Fechar();
                    }
                }
                return myTipo_Movimento;
            }
            set
            {
                myTipo_Movimento = value;
                if (value != null)
                    myDisp_moty_fkey = myTipo_Movimento.Pkey;
                else
                    myDisp_moty_fkey = String.Empty;
            }
        }

        public String ID { get; set; } = String.Empty;
        public String Codigo { get; set; } = String.Empty;
        public String Descricao { get; set; } = String.Empty;
        public String Unidade_Medida { get; set; } = String.Empty;
        /// <summary>
        /// Defaults to 1, so a mapping that has not been loaded or set converts quantities one to
        /// one.
        /// </summary>
        public Double Fator_Conversao { get; set; } = 1;

        public clsProduto_Mascara_Fornecedor(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsProduto_Mascara_Fornecedor(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsProduto_Mascara_Fornecedor(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Loads by ID and returns whether a row was found. A blank ID throws at once, and any
        /// database error is rethrown after Traduzir_Erro translates it.
        /// </summary>
        public Boolean Carregar()
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var spProc = new Stored_Procedure("sp_clsProduto_Mascara_Fornecedor_Carregar_ID");
            spProc.Adicionar_Parametro("@disp_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(spProc, eTipo_Retorno_SP.DataSet);

            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
            // When nothing is found, the fields and myCarregado keep their old values; only the
            // false return signals the miss.
            if (spProc.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(spProc.Retorno_DataSet);
            }

            Boolean bRetorno = spProc.Retorno_DataSet.Tables[0].Rows.Count > 0;
            spProc.Retorno_DataSet.Dispose();
            spProc = null;
            return bRetorno;
        }

        /// <summary>
        /// Fills the fields from the first row. The reference and description are trimmed, while
        /// the keys and the unit are kept as returned.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["disp_id"].ToString();
            Codigo = dsQry.Tables[0].Rows[0]["disp_refe"].ToString().Trim();
            Descricao = dsQry.Tables[0].Rows[0]["disp_prod_desc"].ToString().Trim();
            myDisp_dist_fkey = dsQry.Tables[0].Rows[0]["disp_dist_fkey"].ToString();
            // Each cached object is cleared as soon as its key is replaced, so the next property
            // read loads the one that matches the row.
            myFornecedor = null;
            myDisp_prod_fkey = dsQry.Tables[0].Rows[0]["disp_prod_fkey"].ToString();
            myProduto = null;
            myDisp_moty_fkey = dsQry.Tables[0].Rows[0]["disp_moty_fkey"].ToString();
            myTipo_Movimento = null;
            Unidade_Medida = dsQry.Tables[0].Rows[0]["disp_unidade"].ToString();
            Fator_Conversao = Convert.ToDouble(dsQry.Tables[0].Rows[0]["disp_fator_conversao"]);
        }

        /// <summary>
        /// Looks the mapping up by product, supplier and Codigo, which must all be set first. On a
        /// match it replaces every field, including ID, and returns true.
        /// </summary>
        public Boolean Carregar_Por_Codigo()
        {
            // Validation runs in a fixed order, product, then supplier, then code, and only the
            // first missing value is reported.
            if (String.IsNullOrWhiteSpace(myDisp_prod_fkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Produto"));
            }
            else if (String.IsNullOrWhiteSpace(myDisp_dist_fkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Fornecedor"));
            }
            else if (String.IsNullOrWhiteSpace(Codigo))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Código"));
            }

            var spProc = new Stored_Procedure("sp_clsProduto_Mascara_Fornecedor_Carregar_Por_Codigo");
            spProc.Adicionar_Parametro("@disp_prod_fkey", SqlDbType.Char, myDisp_prod_fkey);
            spProc.Adicionar_Parametro("@disp_dist_fkey", SqlDbType.Char, myDisp_dist_fkey);
            spProc.Adicionar_Parametro("@disp_refe", SqlDbType.VarChar, Codigo);

            try
            {
                myConexao.Carregar_Stored_Procedure(spProc, eTipo_Retorno_SP.DataSet);

            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
            if (spProc.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(spProc.Retorno_DataSet);
            }
            Boolean bRetorno = spProc.Retorno_DataSet.Tables[0].Rows.Count > 0;
            spProc.Retorno_DataSet.Dispose();

            return bRetorno;
        }

        /// <summary>
        /// Inserts when ID is blank and updates otherwise. Reference, description, movement type,
        /// unit and factor are sent on both paths.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure spProc;
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                spProc = new Stored_Procedure("sp_clsProduto_Mascara_Fornecedor_Salvar_Inserir");
                // @chave carries the identity produced by the insert procedure and is read back
                // after execution.
                spProc.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                spProc.Adicionar_Parametro("@disp_prod_fkey", SqlDbType.Char, myDisp_prod_fkey);
                spProc.Adicionar_Parametro("@disp_dist_fkey", SqlDbType.Char, myDisp_dist_fkey);
            }
            else
            {
                // The update sends disp_id but neither product nor supplier key, so reassigning
                // Produto or Fornecedor on a saved mapping is not written by this call.
                spProc = new Stored_Procedure("sp_clsProduto_Mascara_Fornecedor_Salvar_Atualizar");
                spProc.Adicionar_Parametro("@disp_id", SqlDbType.Int, this.ID);
            }
            spProc.Adicionar_Parametro("@disp_refe", SqlDbType.VarChar, Codigo);
            spProc.Adicionar_Parametro("@disp_prod_desc", SqlDbType.Char, Descricao);
            // The check goes through the getter, which may query the movement type; DBNull is sent
            // when no movement type is set or keyed.
            if (Tipo_Movimento != null)
                spProc.Adicionar_Parametro("@disp_moty_fkey", SqlDbType.Char, myDisp_moty_fkey);
            else
                spProc.Adicionar_Parametro("@disp_moty_fkey", SqlDbType.Char, DBNull.Value);
            spProc.Adicionar_Parametro("@disp_unidade", SqlDbType.VarChar, Unidade_Medida);
            spProc.Adicionar_Parametro("@disp_fator_conversao", SqlDbType.Decimal, Fator_Conversao);

            try
            {
                myConexao.Executar_Stored_Procedure(spProc);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }

            if (String.IsNullOrWhiteSpace(this.ID))
            {
                // Only the insert path reaches this point with a blank ID: for example, a return
                // value of 42 sets ID to "42", and a second Salvar then runs the update procedure.
                this.ID = spProc.Retorno_Valor.ToString();
                myCarregado = true;
            }

        }

        /// <summary>
        /// Deletes the row for the current ID after checking that it is not blank; this object
        /// keeps its field values afterwards.
        /// </summary>
        public void Excluir()
        {
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var spProc = new Stored_Procedure("sp_clsProduto_Mascara_fornecedor_Excluir");
            spProc.Adicionar_Parametro("@disp_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(spProc);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }
    }
}

/*
 * Reads a staged NF-e, identified by an integer IDE id, through stored procedures and turns its
 * rows into registry objects. Importar_Cliente builds a customer from the recipient (dest_)
 * columns, Importar_Fornecedor builds a supplier from the issuer (emit_) columns, and
 * Importar_Produtos builds one product per item row, optionally filtered by CFOP. Each import
 * loads one DataSet through Carregar_Stored_Procedure, copies values as strings or decimals into
 * new objects, disposes the DataSet and returns the objects to the caller. The customer and
 * supplier imports append skip reasons to the caller's ref message string, so one string can
 * collect reasons across several calls. Excluir_Nota runs a delete procedure for a given id.
 */
using System;
using System.Collections.Generic;
using System.Data;

using CALTARIX;

using BriveVan.Objetos.SPED;



namespace BriveVan.Objetos.NFe
{
    public partial class clsImportar_XML
    {
        #region Enumeradores
        /// <summary>
        /// Import scope choices: the whole XML, only the recipient group or only the issuer group.
        /// </summary>
        public enum eEscopo_Importacao
        {
            XML_Completo,
            Grupo_DEST,
            Grupo_EMIT
        }
        #endregion

        #region Sub Rotinas Públicas
        /// <summary>
        /// Deletes the staged note whose id is given; the id must parse as an Int32 or Int32.Parse
        /// throws FormatException.
        /// </summary>
        public static void Excluir_Nota(ConexaoSqlClient objConexao, String sIDE_Id)
        {
            _Excluir_Nota(objConexao, sIDE_Id);
        }

        /// <summary>
        /// Passes an empty id, which the blank check in _Excluir_Nota turns into a call that runs
        /// no procedure.
        /// </summary>
        public static void Excluir_Nota(ConexaoSqlClient objConexao)
        {
            _Excluir_Nota(objConexao, string.Empty);
        }

        private static void _Excluir_Nota(ConexaoSqlClient objConexao, String sIDE_Id)
        {
            // Null, empty or whitespace ids skip the procedure entirely; any other text goes
            // through Int32.Parse, so "12a" throws before the database is reached.
            if (!String.IsNullOrWhiteSpace(sIDE_Id))
            {
                Stored_Procedure objSQL = new Stored_Procedure("sp_EVRANO_clsImportar_XML_Excluir_Nota");
                objSQL.Adicionar_Parametro("@IDE_ID", SqlDbType.Int, Int32.Parse(sIDE_Id));
                objConexao.Executar_Stored_Procedure(objSQL);
            }
        }
        #endregion

        #region Funções Públicas
        /// <summary>
        /// Builds a customer from the first recipient row of the note and returns it, or returns
        /// null and appends a reason to sMensagem_Retorno. Null comes back in three cases: no row,
        /// an empty document number, or a document already registered while bAlteracao is false.
        /// With bAlteracao true an existing customer is refilled from the XML, so the caller
        /// decides between insert-only and insert-or-update.
        /// </summary>
        public static clsCliente Importar_Cliente(ConexaoSqlClient objConexao, clsSessao objSessao, String sIDE_Id, ref String sMensagem_Retorno, bool bAlteracao)
        {
            clsCliente objRetorno;
            Stored_Procedure objSQL;
            DataRow drwCliente;

            objSQL = new Stored_Procedure("sp_EVRANO_clsImportar_XML_Importar_Cliente");
            objSQL.Adicionar_Parametro("@IDE_ID", SqlDbType.Int, Int32.Parse(sIDE_Id));
            objConexao.Carregar_Stored_Procedure(objSQL, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);

            // Only table 0 is read, and only its first row when several come back.
            if (objSQL.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                objRetorno = new clsCliente(objSessao, objConexao);
                drwCliente = objSQL.Retorno_DataSet.Tables[0].Rows[0];
                // The document's length picks the person type: a 14-character value is longer than
                // 11 and becomes a CNPJ (legal entity), while an 11-character value, or anything
                // shorter including an empty string, becomes a CPF (natural person).
                if (drwCliente["dest_CNPJ_CPF"].ToString().Length > 11)
                {
                    objRetorno.CPF = string.Empty;
                    objRetorno.CNPJ = drwCliente["dest_CNPJ_CPF"].ToString();
                    objRetorno.Tipo_Pessoa = clsCliente.eTipo_Pessoa.Pessoa_Juridica;
                }
                else
                {
                    objRetorno.CPF = drwCliente["dest_CNPJ_CPF"].ToString();
                    objRetorno.CNPJ = string.Empty;
                    objRetorno.Tipo_Pessoa = clsCliente.eTipo_Pessoa.Pessoa_Fisica;
                }

                // Verifica se o Cliente possui o CPF
                if (objRetorno.CPF == string.Empty && objRetorno.CNPJ == string.Empty)
                {
                    // Both fields can only be empty here when dest_CNPJ_CPF itself is empty,
                    // because the branch above copies it into CPF otherwise; such a recipient is
                    // reported as a foreign customer and no object is returned.
                    sMensagem_Retorno = String.Format("{0}Cliente CPF/CNPJ = {1} | RZS = {2} Cliente Exterior \n", sMensagem_Retorno, drwCliente["dest_CNPJ_CPF"].ToString(), drwCliente["dest_xNome"].ToString());
                    objRetorno = null;
                }
                else
                {
                    // The lookup runs against the CPF or CNPJ just set above, so those assignments
                    // must come before this call.
                    if (!objRetorno.Existe_CPF_CNPJ())
                    {
                        // Modifica os atributos do cliente
                        objRetorno.Razao_Social = drwCliente["dest_xNome"].ToString();
                        objRetorno.Fantasia = drwCliente["dest_xFant"].ToString();

                        // One address instance is built from the row and assigned to the
                        // commercial, billing and delivery addresses alike, so all three refer to
                        // the same object.
                        clsEndereco objEndereco = new clsEndereco(objSessao, objConexao);
                        objEndereco.Logradouro = drwCliente["dest_Lgr"].ToString();
                        objEndereco.Numero = drwCliente["dest_Nro"].ToString();
                        objEndereco.Complemento = drwCliente["dest_Cpl"].ToString();
                        objEndereco.Bairro = drwCliente["dest_xBairro"].ToString();

                        clsCidade objCidade = new clsCidade(objSessao, objConexao);
                        objCidade.Codigo_IBGE = drwCliente["dest_cMun"].ToString();
                        // Codigo_IBGE must be set before this call, since the city is loaded by
                        // that municipality code.
                        objCidade.Carregar_Por_IBGE();

                        objEndereco.Cidade = objCidade;
                        objEndereco.CEP = drwCliente["dest_Cep"].ToString();

                        objRetorno.Endereco_Comercial = objEndereco;
                        objRetorno.Endereco_Cobranca = objEndereco;
                        objRetorno.Endereco_Entrega = objEndereco;

                        objRetorno.Telefone_01 = drwCliente["dest_xFone"].ToString();
                        objRetorno.IE_RG = drwCliente["dest_IE"].ToString();
                        objRetorno.SUFRAMA = drwCliente["dest_ISUF"].ToString();
                        objRetorno.Email_Comercial = drwCliente["dest_Email"].ToString();
                    }
                    else
                    {
                        // Existing customer: when changes are allowed the same fields as a new
                        // customer are copied from the row; otherwise the customer is reported as
                        // already registered and null is returned.
                        if (bAlteracao == true)
                        {
                            // Modifica os atributos do cliente
                            objRetorno.Razao_Social = drwCliente["dest_xNome"].ToString();
                            objRetorno.Fantasia = drwCliente["dest_xFant"].ToString();

                            // A new address instance is built here as well, again shared by all
                            // three address properties.
                            clsEndereco objEndereco = new clsEndereco(objSessao, objConexao);
                            objEndereco.Logradouro = drwCliente["dest_Lgr"].ToString();
                            objEndereco.Numero = drwCliente["dest_Nro"].ToString();
                            objEndereco.Complemento = drwCliente["dest_Cpl"].ToString();
                            objEndereco.Bairro = drwCliente["dest_xBairro"].ToString();

                            clsCidade objCidade = new clsCidade(objSessao, objConexao);
                            objCidade.Codigo_IBGE = drwCliente["dest_cMun"].ToString();
                            objCidade.Carregar_Por_IBGE();

                            objEndereco.Cidade = objCidade;
                            objEndereco.CEP = drwCliente["dest_Cep"].ToString();

                            objRetorno.Endereco_Comercial = objEndereco;
                            objRetorno.Endereco_Cobranca = objEndereco;
                            objRetorno.Endereco_Entrega = objEndereco;

                            objRetorno.Telefone_01 = drwCliente["dest_xFone"].ToString();
                            objRetorno.IE_RG = drwCliente["dest_IE"].ToString();
                            objRetorno.SUFRAMA = drwCliente["dest_ISUF"].ToString();
                            objRetorno.Email_Comercial = drwCliente["dest_Email"].ToString();
                        }
                        else
                        {
                            sMensagem_Retorno = String.Format("{0}Cliente CPF/CNPJ = {1} | RZS = {2} já existe cadastrado\n", sMensagem_Retorno, drwCliente["dest_CNPJ_CPF"].ToString(), drwCliente["dest_xNome"].ToString());
                            objRetorno = null;
                        }
                    }
                }
            }
            else
            {
                // Reached when the procedure returns no row for the id; the id is echoed in the
                // message.
                sMensagem_Retorno = String.Format("{0}Chave DEST_IDE_ID = {1} não foi localizada em NFE_DEST\n", sMensagem_Retorno, sIDE_Id);
                objRetorno = null;
            }

            // Properties were filled with ToString copies of the row values, so the returned
            // object does not depend on the disposed DataSet.
            objSQL.Retorno_DataSet.Dispose();
            objSQL = null;

            return objRetorno;
        }

        /// <summary>
        /// Same flow as Importar_Cliente, but reads the issuer (emit_) columns. It has no check for
        /// an empty document, sets only the commercial address and always clears SUFRAMA and
        /// e-mail. Returns null with a message when no row comes back or the supplier exists and
        /// bAlteracao is false.
        /// </summary>
        public static clsFornecedor Importar_Fornecedor(ConexaoSqlClient objConexao, clsSessao objSessao, String sIDE_Id, ref String sMensagem_Retorno, bool bAlteracao)
        {
            clsFornecedor objRetorno;
            Stored_Procedure objSQL;
            DataRow drwFornecedor;

            objSQL = new Stored_Procedure("sp_EVRANO_clsImportar_XML_Importar_Fornecedor");
            objSQL.Adicionar_Parametro("@IDE_ID", SqlDbType.Int, Int32.Parse(sIDE_Id));
            objConexao.Carregar_Stored_Procedure(objSQL, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);

            if (objSQL.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                objRetorno = new clsFornecedor(objSessao, objConexao);

                drwFornecedor = objSQL.Retorno_DataSet.Tables[0].Rows[0];


                // Same length rule as for customers: more than 11 characters means CNPJ and legal
                // entity, otherwise CPF and natural person.
                if (drwFornecedor["emit_CNPJ_CPF"].ToString().Length > 11)
                {
                    objRetorno.CPF = string.Empty;
                    objRetorno.CNPJ = drwFornecedor["emit_CNPJ_CPF"].ToString();
                    objRetorno.Tipo_Pessoa = clsFornecedor.eTipo_Pessoa.Pessoa_Juridica;
                }
                else
                {
                    objRetorno.CPF = drwFornecedor["emit_CNPJ_CPF"].ToString();
                    objRetorno.CNPJ = string.Empty;
                    objRetorno.Tipo_Pessoa = clsFornecedor.eTipo_Pessoa.Pessoa_Fisica;
                }

                // An empty emit_CNPJ_CPF reaches this lookup as an empty CPF, because this path
                // has no empty-document branch.
                if (!objRetorno.Existe_CPF_CNPJ())
                {
                    // Modifica os atributos do Fornecedor
                    objRetorno.Razao_Social = drwFornecedor["emit_xNome"].ToString();
                    objRetorno.Fantasia = drwFornecedor["emit_xFant"].ToString();

                    clsEndereco objEndereco = new clsEndereco(objSessao, objConexao);
                    objEndereco.Logradouro = drwFornecedor["emit_Lgr"].ToString();
                    objEndereco.Numero = drwFornecedor["emit_Nro"].ToString();
                    objEndereco.Complemento = drwFornecedor["emit_Cpl"].ToString();
                    objEndereco.Bairro = drwFornecedor["emit_xBairro"].ToString();

                    clsCidade objCidade = new clsCidade(objSessao, objConexao);
                    objCidade.Codigo_IBGE = drwFornecedor["emit_cMun"].ToString();
                    objCidade.Carregar_Por_IBGE();

                    objEndereco.Cidade = objCidade;
                    objEndereco.CEP = drwFornecedor["emit_Cep"].ToString();

                    // Only the commercial address is set for suppliers; billing and delivery are
                    // left as the new object has them.
                    objRetorno.Endereco_Comercial = objEndereco;

                    objRetorno.Telefone_01 = drwFornecedor["emit_xFone"].ToString();
                    objRetorno.IE_RG = drwFornecedor["emit_IE"].ToString();
                    // SUFRAMA and e-mail are cleared instead of being read from the row.
                    objRetorno.SUFRAMA = string.Empty;
                    objRetorno.Email_Comercial = string.Empty;
                }
                else
                {
                    // Existing supplier: with bAlteracao true the row data overwrite the fields as
                    // for a new one; otherwise a message is appended and null is returned.
                    if (bAlteracao == true)
                    {
                        // Modifica os atributos do Fornecedor
                        objRetorno.Razao_Social = drwFornecedor["emit_xNome"].ToString();
                        objRetorno.Fantasia = drwFornecedor["emit_xFant"].ToString();

                        clsEndereco objEndereco = new clsEndereco(objSessao, objConexao);
                        objEndereco.Logradouro = drwFornecedor["emit_Lgr"].ToString();
                        objEndereco.Numero = drwFornecedor["emit_Nro"].ToString();
                        objEndereco.Complemento = drwFornecedor["emit_Cpl"].ToString();
                        objEndereco.Bairro = drwFornecedor["emit_xBairro"].ToString();

                        clsCidade objCidade = new clsCidade(objSessao, objConexao);
                        objCidade.Codigo_IBGE = drwFornecedor["emit_cMun"].ToString();
                        objCidade.Carregar_Por_IBGE();

                        objEndereco.Cidade = objCidade;
                        objEndereco.CEP = drwFornecedor["emit_Cep"].ToString();

                        objRetorno.Endereco_Comercial = objEndereco;

                        objRetorno.Telefone_01 = drwFornecedor["emit_xFone"].ToString();
                        objRetorno.IE_RG = drwFornecedor["emit_IE"].ToString();
                        objRetorno.SUFRAMA = string.Empty;
                        objRetorno.Email_Comercial = string.Empty;
                    }
                    else
                    {
                        sMensagem_Retorno = String.Format("{0}Fornecedor CPF/CNPJ = {1} | RZS = {2} já existe cadastrado\n", sMensagem_Retorno, drwFornecedor["emit_CNPJ_CPF"].ToString(), drwFornecedor["emit_xNome"].ToString());
                        objRetorno = null;
                    }
                }
            }
            else
            {
                // Appended when the supplier procedure returns no row for the id.
                sMensagem_Retorno = String.Format("{0}Chave DEST_IDE_ID = {1} não foi localizada em NFE_DEST\n", sMensagem_Retorno, sIDE_Id);
                objRetorno = null;
            }

            objSQL.Retorno_DataSet.Dispose();
            objSQL = null;

            return objRetorno;
        }

        /// <summary>
        /// Returns one product per item row of the note, built in memory from the row's code, GTIN,
        /// description, NCM, unit, tax codes and rates and unit price. An empty arrCfops takes
        /// every row. Otherwise a row is added once for each array entry that equals its prod_CFOP
        /// or is an empty string. For example, with {"5102", ""} a row with CFOP 5102 is added
        /// twice and a row with 6102 once. A null arrCfops throws on Length.
        /// </summary>
        public static List<clsProduto> Importar_Produtos(ConexaoSqlClient objConexao, clsSessao objSessao, String sIDE_Id, String[] arrCfops)
        {
            List<clsProduto> vRetorno = new List<clsProduto>();
            Stored_Procedure objSQL;

            objSQL = new Stored_Procedure("sp_EVRANO_clsImportar_XML_Importar_Produto");
            objSQL.Adicionar_Parametro("@IDE_ID", SqlDbType.Int, Int32.Parse(sIDE_Id));
            objConexao.Carregar_Stored_Procedure(objSQL, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);

            foreach (DataRow drwProduto in objSQL.Retorno_DataSet.Tables[0].Rows)
            {
                bool verify = false;

                // Only an empty filter array switches filtering off; an array holding just ""
                // still goes through the loop below, where "" matches every row.
                if (arrCfops.Length < 1)
                    verify = true;


                if (verify == true)
                {
                    #region PRODUTO
                    clsProduto objProduto = new clsProduto(objSessao, objConexao);
                    objProduto.Codigo = drwProduto["prod_cProd"].ToString();
                    objProduto.Codigo_GTIN = drwProduto["prod_cEAN"].ToString();
                    objProduto.Descricao = drwProduto["prod_xProd"].ToString();
                    // The nickname gets the same text as the description.
                    objProduto.Apelido = drwProduto["prod_xProd"].ToString();
                    objProduto.NCM = drwProduto["prod_NCM"].ToString();

                    // Unidade de Medida
                    objProduto.Unidade_Medida = new clsUnidade_Medida(objSessao, objConexao);
                    objProduto.Unidade_Medida.ID = drwProduto["prod_UCOM"].ToString();

                    // CST Origem
                    objProduto.CST_Origem = new clsCST_ICMS_Origem(objSessao, objConexao);
                    objProduto.CST_Origem.ID = drwProduto["icms_orig"].ToString();


                    // The base is stored as the percentage left after the reduction: an
                    // icms_vRedBc of 20 gives 80 and 0 gives 100. Convert.ToDecimal throws
                    // InvalidCastException on DBNull, so this and the other numeric columns must
                    // come back non-null.
                    objProduto.ICMS_Base_Calculo = (100 - Convert.ToDecimal(drwProduto["icms_vRedBc"]));
                    objProduto.CST_ICMS = new clsCST_ICMS(objSessao, objConexao);
                    objProduto.CST_ICMS.ID = drwProduto["icms_cst"].ToString();
                    objProduto.ICMS_Aliquota = Convert.ToDecimal(drwProduto["icms_pIcms"]);
                    // The IVA field receives the ST margin percentage column.
                    objProduto.IVA = Convert.ToDecimal(drwProduto["icms_pMvast"]);
                    objProduto.CSOSN = new clsCSOSN(objSessao, objConexao);
                    objProduto.CSOSN.ID = drwProduto["icms_csosn"].ToString();

                    // CST_IPI
                    objProduto.CST_IPI = new clsCST_IPI(objSessao, objConexao);
                    objProduto.CST_IPI.ID = drwProduto["ipi_cst"].ToString();
                    objProduto.IPI_Aliquota = Convert.ToDecimal(drwProduto["ipi_pIpi"]);

                    objProduto.CST_PIS = new clsCST_PIS(objSessao, objConexao);
                    objProduto.CST_PIS.ID = drwProduto["pis_cst"].ToString();
                    objProduto.PIS_Aliquota = Convert.ToDecimal(drwProduto["pis_pPis"]);

                    objProduto.CST_COFINS = new clsCST_COFINS(objSessao, objConexao);
                    objProduto.CST_COFINS.ID = drwProduto["cofins_cst"].ToString();
                    objProduto.COFINS_Aliquota = Convert.ToDecimal(drwProduto["cofins_pCofins"]);

                    // The price is taken from the commercial unit value, matching the unit of
                    // measure that comes from the commercial unit column.
                    objProduto.Preco_01 = Convert.ToDecimal(drwProduto["prod_vUnCom"]);
                    objProduto.SPED_Codigo_Enquadramento_IPI = new BriveVan.Objetos.SPED.clsSPED_Codigo_Enquadramento_IPI(objSessao, objConexao);
                    // Every imported product gets this same fixed enquadramento ID, whatever the
                    // row holds.
                    objProduto.SPED_Codigo_Enquadramento_IPI.ID = "999";

                    vRetorno.Add(objProduto);
                    #endregion
                }
                else
                {
                    // Each entry of the filter is tested separately, so duplicate or overlapping
                    // entries produce one product per match.
                    foreach (string cfop_atual in arrCfops)
                    {
                        // The comparison is an exact, case-sensitive string match with no
                        // trimming, so " 5102" does not match "5102"; a null entry throws
                        // NullReferenceException on ToString.
                        if ((drwProduto["prod_CFOP"].ToString() == cfop_atual.ToString()) || (cfop_atual.ToString() == ""))
                        {
                            #region PRODUTO
                            // This block builds the product exactly as the unfiltered branch above
                            // does, field by field.
                            clsProduto objProduto = new clsProduto(objSessao, objConexao);
                            objProduto.Codigo = drwProduto["prod_cProd"].ToString();
                            objProduto.Codigo_GTIN = drwProduto["prod_cEAN"].ToString();
                            objProduto.Descricao = drwProduto["prod_xProd"].ToString();
                            objProduto.Apelido = drwProduto["prod_xProd"].ToString();
                            objProduto.NCM = drwProduto["prod_NCM"].ToString();

                            // Unidade de Medida
                            objProduto.Unidade_Medida = new clsUnidade_Medida(objSessao, objConexao);
                            objProduto.Unidade_Medida.ID = drwProduto["prod_UCOM"].ToString();

                            // CST Origem
                            objProduto.CST_Origem = new clsCST_ICMS_Origem(objSessao, objConexao);
                            objProduto.CST_Origem.ID = drwProduto["icms_orig"].ToString();


                            objProduto.ICMS_Base_Calculo = (100 - Convert.ToDecimal(drwProduto["icms_vRedBc"]));
                            objProduto.CST_ICMS = new clsCST_ICMS(objSessao, objConexao);
                            objProduto.CST_ICMS.ID = drwProduto["icms_cst"].ToString();
                            objProduto.ICMS_Aliquota = Convert.ToDecimal(drwProduto["icms_pIcms"]);
                            objProduto.IVA = Convert.ToDecimal(drwProduto["icms_pMvast"]);
                            objProduto.CSOSN = new clsCSOSN(objSessao, objConexao);
                            objProduto.CSOSN.ID = drwProduto["icms_csosn"].ToString();

                            // CST_IPI
                            objProduto.CST_IPI = new clsCST_IPI(objSessao, objConexao);
                            objProduto.CST_IPI.ID = drwProduto["ipi_cst"].ToString();
                            objProduto.IPI_Aliquota = Convert.ToDecimal(drwProduto["ipi_pIpi"]);

                            objProduto.CST_PIS = new clsCST_PIS(objSessao, objConexao);
                            objProduto.CST_PIS.ID = drwProduto["pis_cst"].ToString();
                            objProduto.PIS_Aliquota = Convert.ToDecimal(drwProduto["pis_pPis"]);

                            objProduto.CST_COFINS = new clsCST_COFINS(objSessao, objConexao);
                            objProduto.CST_COFINS.ID = drwProduto["cofins_cst"].ToString();
                            objProduto.COFINS_Aliquota = Convert.ToDecimal(drwProduto["cofins_pCofins"]);

                            // The price comes from the commercial unit value, like the unfiltered
                            // branch.
                            objProduto.Preco_01 = Convert.ToDecimal(drwProduto["prod_vUnCom"]);
                            objProduto.SPED_Codigo_Enquadramento_IPI = new BriveVan.Objetos.SPED.clsSPED_Codigo_Enquadramento_IPI(objSessao, objConexao);
                            // Same fixed enquadramento ID as in the unfiltered branch.
                            objProduto.SPED_Codigo_Enquadramento_IPI.ID = "999";

                            vRetorno.Add(objProduto);
                            #endregion
                        }
                    }
                }
            }

            // The DataSet is disposed after all rows are read; the products hold only values
            // copied out of the rows.
            objSQL.Retorno_DataSet.Dispose();
            objSQL = null;

            return vRetorno;
        }
        #endregion
    }
}

/*
 * Represents a quality certificate record and moves it between the database and the object through
 * stored procedures. Related records (certificate model, product, sales order item, own invoice
 * item, and the creating and altering sessions) are held as string keys and turned into loaded
 * objects by property getters on first read. Salvar inserts when ID is blank and records the
 * current session as creator; otherwise it updates and records that session as alterer, and after
 * an insert the generated key becomes the ID. Carregar refreshes the attribute list before copying
 * the certificate row into the fields. The remaining methods return the attributes, delete them,
 * or delete the certificate by ID.
 */
using System;
using System.Data;
using System.Collections.Generic;

using EVRANO;
using CALTARIX.Exceptions;

using BriveVan.Sessao;
using BriveVan.Comercial;
using BriveVan.Fiscal;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe que representa a entidade Certificado_Qualidade
    /// </summary>
    public class clsCertificado_Qualidade : ClasseBase
    {
        #region Campos...
        /// <summary>
        /// Returns the same list instance for the object's whole lifetime. Carregar_Atributos
        /// clears and refills it, so a caller holding the list sees the reloaded contents.
        /// </summary>
        public List<clsCertificado_Qualidade_Atributo> Atributos
        {
            get { return myAtributos; }
        }

        /// <summary>
        /// Each related record is stored as a key string plus a cached object. The key is what
        /// Salvar sends, and the matching getter fills the object on demand.
        /// </summary>
        private string myCerq_Mdcq_id = string.Empty;
        private clsModelo_Certificado myModelo_Certificado = null;

        private string myCerq_Prod_Pkey = string.Empty;
        private clsProduto myProduto = null;

        /// <summary>
        /// Sales order item key. On insert Salvar parses it as a Guid, so there it must be blank or
        /// valid GUID text.
        /// </summary>
        private string myCerq_Seli_Fkey = string.Empty;
        private clsPedido_Venda_Item myPedido_Venda_Item = null;

        private List<clsCertificado_Qualidade_Atributo> myAtributos = new List<clsCertificado_Qualidade_Atributo>();

        public string Lote { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;

        public DateTime Emissao { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Set only by _Carregar_Campos from cerq_docu_numb; Salvar never sends it.
        /// </summary>
        public string Documento { get; private set; } = string.Empty;

        public string ID { get; set; } = string.Empty;

        private string myCerq_fiot_fkey = string.Empty;
        private clsNota_Fiscal_Propria_Item myNota_Fiscal_Propria_Item = null;

        /// <summary>
        /// Campo Cerq_Prod_Pkey Produto
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                // Loads the product once and caches it. If the shared connection is open, the
                // product uses it; otherwise the product gets a connection from the connection
                // string, loads, and closes that connection so no extra connection stays open.
                // Every related-object getter in this class follows the same pattern.
                if (myProduto == null && myCerq_Prod_Pkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);

                        myProduto.ID = myCerq_Prod_Pkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.ID = myCerq_Prod_Pkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }

                return myProduto;
            }
            set
            {
                myProduto = value;
                myCerq_Prod_Pkey = myProduto.ID;
            }
        }

        public clsPedido_Venda_Item Pedido_Venda_Item
        {
            get
            {
                // The order item is addressed through Pkey rather than ID.
                if (myPedido_Venda_Item == null && myCerq_Seli_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPedido_Venda_Item = new clsPedido_Venda_Item(mySessao, myConexao);

                        myPedido_Venda_Item.Pkey = myCerq_Seli_Fkey;
                        myPedido_Venda_Item.Carregar();
                    }
                    else
                    {
                        myPedido_Venda_Item = new clsPedido_Venda_Item(mySessao, myConexao.String_Conexao);
                        myPedido_Venda_Item.Pkey = myCerq_Seli_Fkey;
                        myPedido_Venda_Item.Carregar();
                        myPedido_Venda_Item.Conexao.Fechar();
                    }
                }

                return myPedido_Venda_Item;
            }
            set
            {
                myPedido_Venda_Item = value;
                myCerq_Seli_Fkey = myPedido_Venda_Item.Pkey;
            }
        }

        /// <summary>
        /// Campo Cerq_Mdcq_id Modelo
        /// </summary>
        public clsModelo_Certificado Modelo_Certificado
        {
            get
            {
                if (myModelo_Certificado == null && myCerq_Mdcq_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myModelo_Certificado = new clsModelo_Certificado(mySessao, myConexao);

                        myModelo_Certificado.ID = myCerq_Mdcq_id;
                        myModelo_Certificado.Carregar();
                    }
                    else
                    {
                        myModelo_Certificado = new clsModelo_Certificado(mySessao, myConexao.String_Conexao);
                        myModelo_Certificado.ID = myCerq_Mdcq_id;
                        myModelo_Certificado.Carregar();
                        myModelo_Certificado.Conexao.Fechar();
                    }
                }

                return myModelo_Certificado;
            }
            set
            {
                myModelo_Certificado = value;
                myCerq_Mdcq_id = myModelo_Certificado.ID;
            }
        }

        /// <summary>
        /// Campo Cerq_fiot_fkey Nota_Fiscal_Propria_Item
        /// </summary>
        public clsNota_Fiscal_Propria_Item Nota_Fiscal_Propria_Item
        {
            get
            {
                // Uses IsNullOrEmpty because the setter can store a null key when the item is
                // cleared.
                if (myNota_Fiscal_Propria_Item == null && !string.IsNullOrEmpty(myCerq_fiot_fkey))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Propria_Item = new clsNota_Fiscal_Propria_Item(mySessao, myConexao);

                        myNota_Fiscal_Propria_Item.Pkey = myCerq_fiot_fkey;
                        myNota_Fiscal_Propria_Item.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Propria_Item = new clsNota_Fiscal_Propria_Item(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Propria_Item.Pkey = myCerq_fiot_fkey;
                        myNota_Fiscal_Propria_Item.Carregar();
                        myNota_Fiscal_Propria_Item.Conexao.Fechar();
                    }
                }

                return myNota_Fiscal_Propria_Item;
            }
            set
            {
                myNota_Fiscal_Propria_Item = value;
                // Null may be assigned here: the key becomes null, the getter then skips loading,
                // and an insert sends DBNull for it.
                myCerq_fiot_fkey = myNota_Fiscal_Propria_Item?.Pkey;
            }
        }

        public double Quantidade { get; set; } = 0;

        /// <summary>
        /// Campo Cerq_data_criacao Data_Criacao
        /// </summary>
        public DateTime Data_Criacao { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Campo Cerq_data_alteracao Data_Alteracao
        /// </summary>
        public DateTime Data_Alteracao { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Campo Cerq_sessa_id Sessao_Criacao
        /// </summary>
        private string myCerq_sessa_id = string.Empty;
        private clsSessao mySessao_Criacao = null;

        /// <summary>
        /// Campo Cerq_Alteracao_sessa_id Sessao_Alteracao
        /// </summary>
        private string myCerq_alteracao_sessa_id = string.Empty;
        private clsSessao mySessao_Alteracao = null;

        #endregion

        #region Construtores...

        public clsCertificado_Qualidade(clsSessao objSessao) : base(objSessao)
        {

        }

        public clsCertificado_Qualidade(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public clsCertificado_Qualidade(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        /// <summary>
        /// Campo Cerq_sessa_id Sessao_Criacao
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                if (mySessao_Criacao == null && !string.IsNullOrEmpty(myCerq_sessa_id))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        // Sessions are built from myUsuario rather than mySessao, unlike the other
                        // related objects.
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);

                        mySessao_Criacao.ID = myCerq_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myCerq_sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }

                return mySessao_Criacao;
            }
            set
            {
                mySessao_Criacao = value;
                // As with the invoice item, assigning null clears the key instead of throwing.
                myCerq_sessa_id = mySessao_Criacao?.ID;
            }
        }

        /// <summary>
        /// Campo Cerq_Alteracao_sessa_id Sessao_Alteracao
        /// </summary>
        public clsSessao Sessao_Alteracao
        {
            get
            {
                if (mySessao_Alteracao == null && !string.IsNullOrEmpty(myCerq_alteracao_sessa_id))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao);

                        mySessao_Alteracao.ID = myCerq_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                    }
                    else
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Alteracao.ID = myCerq_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                        mySessao_Alteracao.Conexao.Fechar();
                    }
                }

                return mySessao_Alteracao;
            }
            set
            {
                mySessao_Alteracao = value;
                myCerq_alteracao_sessa_id = mySessao_Alteracao?.ID;
            }
        }
        #endregion

        #region Metodos...

        /// <summary>
        /// Método responsável por salvar um registro no Banco de Dados
        /// 
        /// Parametros para Inserir:
        /// Cerq_sessa_id
        /// Cerq_mdcq_id
        /// Cerq_seli_fkey
        /// Cerq_fiot_fkey
        /// 
        /// Parametros para atualização:
        /// Cerq_alteracao_sessa_id
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure spBD;

            // A blank ID selects the insert procedure, which returns the new key through @chave.
            // Only inserts send the creating session, model, order item and invoice item keys.
            // Updates send just the ID and the altering session, so those four relations are set
            // once, when the certificate is created.
            if(string.IsNullOrWhiteSpace(ID))
            {
                spBD = new Stored_Procedure("sp_clsCertificado_Qualidade_Salvar_Inserir");
                spBD.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

                // The current session is recorded as the creator, not whatever Sessao_Criacao
                // holds.
                spBD.Adicionar_Parametro("@cerq_sessa_id", SqlDbType.Int, mySessao.ID, false);
                spBD.Adicionar_Parametro("@cerq_mdcq_id", SqlDbType.Int, myCerq_Mdcq_id, false);

                // A blank order item key is sent as DBNull; otherwise Guid.Parse converts it and
                // throws FormatException on text that is not a GUID.
                if (string.IsNullOrWhiteSpace(myCerq_Seli_Fkey))
                    spBD.Adicionar_Parametro("@cerq_seli_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
                else
                    spBD.Adicionar_Parametro("@cerq_seli_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myCerq_Seli_Fkey), false);

                // A blank or null invoice item key goes out as DBNull, so a certificate can be
                // saved with no invoice item.
                if(string.IsNullOrWhiteSpace(myCerq_fiot_fkey))
                    spBD.Adicionar_Parametro("@cerq_fiot_fkey", SqlDbType.Char, DBNull.Value, false);
                else
                    spBD.Adicionar_Parametro("@cerq_fiot_fkey", SqlDbType.Char, myCerq_fiot_fkey, false);
            }
            else
            {
                spBD = new Stored_Procedure("sp_clsCertificado_Qualidade_Salvar_Atualizar");
                spBD.Adicionar_Parametro("@cerq_id", SqlDbType.Int, ID, false);

                spBD.Adicionar_Parametro("@cerq_alteracao_sessa_id", SqlDbType.Int, mySessao.ID, false);
            }

            // These fields are sent on both insert and update, so they can still change after
            // creation; Quantidade goes out as Decimal although it is held as a double.
            spBD.Adicionar_Parametro("@cerq_memo", SqlDbType.VarChar, Observacoes, false);
            spBD.Adicionar_Parametro("@cerq_regi_date", SqlDbType.DateTime, Emissao, false);

            spBD.Adicionar_Parametro("@cerq_prod_fkey", SqlDbType.Char, myCerq_Prod_Pkey, false);

            spBD.Adicionar_Parametro("@cerq_lote", SqlDbType.VarChar, Lote, false);
            spBD.Adicionar_Parametro("@cerq_quantidade", SqlDbType.Decimal, Quantidade, false);

            try
            {
                myConexao.Executar_Stored_Procedure(spBD);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }

            // ID is still unchanged here, so this repeats the insert test. Only after an insert is
            // ID taken from the returned key and the object marked as loaded.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = spBD.Retorno_Valor.ToString();

                myCarregado = true;
            }
        }

        /// <summary>
        /// Carrega o certificado a partir do número de ID verificando se o campo está
        /// preenchido
        /// </summary>
        public bool Carregar()
        {
            // Throws when ID is blank. Returns true when a certificate row was found and copied
            // into the fields; with no row the fields keep their values and false is returned.
            if (ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure spBD = new Stored_Procedure("sp_EVRANO_clsCertificado_Qualidade_Carregar_ID");
            spBD.Adicionar_Parametro("@ID", SqlDbType.Char, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(spBD, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                // Attributes are reloaded inside the same try, before the row count is checked.
                // The list is therefore refreshed by ID even when no certificate row comes back,
                // and a failure there is translated just like one from the main load.
                Carregar_Atributos();
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }

            if (spBD.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(spBD.Retorno_DataSet);
            }

            bool blRetorno = spBD.Retorno_DataSet.Tables[0].Rows.Count > 0;

            //Limpar recursos...
            spBD.Retorno_DataSet.Dispose();
            spBD = null;

            return blRetorno;
        }

        /// <summary>
        /// Copies the first row into the fields. Key columns read through ToString turn DBNull into
        /// an empty string, which the getters treat as no relation. The dates and the quantity go
        /// through Convert, which throws on DBNull, so those columns must be filled.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["cerq_id"].ToString();
            Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cerq_regi_date"]);
            Documento = dsQry.Tables[0].Rows[0]["cerq_docu_numb"].ToString();
            myCerq_Mdcq_id = dsQry.Tables[0].Rows[0]["cerq_mdcq_id"].ToString();
            myCerq_Prod_Pkey = dsQry.Tables[0].Rows[0]["cerq_prod_fkey"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["cerq_memo"].ToString();
            myCerq_Seli_Fkey = dsQry.Tables[0].Rows[0]["cerq_seli_fkey"].ToString();
            Lote = dsQry.Tables[0].Rows[0]["cerq_lote"].ToString();
            myCerq_fiot_fkey = dsQry.Tables[0].Rows[0]["cerq_fiot_fkey"].ToString();
            // Dropping the cached invoice item here, and both cached sessions below, makes their
            // getters reload against the keys just read. The product, model and order item caches
            // are left as they are.
            myNota_Fiscal_Propria_Item = null;
            Quantidade = Convert.ToDouble(dsQry.Tables[0].Rows[0]["cerq_quantidade"]);
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cerq_data_criacao"]);
            Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cerq_data_alteracao"]);
            myCerq_sessa_id = dsQry.Tables[0].Rows[0]["cerq_sessa_id"].ToString();
            mySessao_Criacao = null;
            myCerq_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["cerq_alteracao_sessa_id"].ToString();
            mySessao_Alteracao = null;
        }

        /// <summary>
        /// Método responsável por carregar os Atributos do certificado
        /// </summary>
        private void Carregar_Atributos()
        {
            // Called from Carregar inside its try, so failures here are translated there.
            Stored_Procedure spBD = new Stored_Procedure("sp_EVRANO_clsCertificado_Qualidade_Carregar_Atributos");
            spBD.Adicionar_Parametro("@ceat_cerq_id", SqlDbType.Int, ID, false);
            myConexao.Carregar_Stored_Procedure(spBD, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            // The list is cleared only after the query has run, so a failed query leaves the
            // previous attributes in place.
            myAtributos.Clear();
            foreach (DataRow Row in spBD.Retorno_DataSet.Tables[0].Rows)
            {
                // Each attribute is built with a null session and filled only from the row's
                // columns; nothing is loaded per item.
                clsCertificado_Qualidade_Atributo Item = new clsCertificado_Qualidade_Atributo(null);

                Item.ID = Row["ceat_id"].ToString();
                Item.Nome = Row["ceat_nome"].ToString();
                Item.Formula_RPT = Row["ceat_nome_formula_crystal"].ToString();
                Item.Valor = Row["ceat_valor"].ToString();
                Item.Especificacao = Row["ceat_especificacao"].ToString();

                myAtributos.Add(Item);
            }

            spBD.Retorno_DataSet.Dispose();
            spBD = null;
        }

        /// <summary>
        /// Método responsável por carregar os Atributos do certificado
        /// </summary>
        public DataSet Pegar_Atributos()
        {
            // Unlike Carregar_Atributos, this returns the raw DataSet without disposing it, so the
            // caller owns and disposes it; Atributos is not changed.
            if (ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure spBD = new Stored_Procedure("sp_EVRANO_clsCertificado_Qualidade_Carregar_Atributos");
            spBD.Adicionar_Parametro("@ceat_cerq_id", SqlDbType.Int, ID, false);
            myConexao.Carregar_Stored_Procedure(spBD, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            return spBD.Retorno_DataSet;
        }

        /// <summary>
        /// Método responsável por Excluir os Atributos do certificado
        /// </summary>
        public void Excluir_Atributos()
        {
            if (ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // Deletes only the attribute rows for this certificate ID; the in-memory Atributos
            // list keeps its items until the next load.
            Stored_Procedure spBD = new Stored_Procedure("sp_EVRANO_clsCertificado_Qualidade_Excluir_Atributos");
            spBD.Adicionar_Parametro("@ceat_cerq_id", SqlDbType.Int, ID, false);
            myConexao.Executar_Stored_Procedure(spBD);
        }

        public bool Excluir()
        {
            // Deletes the certificate by ID and returns true whenever the procedure call
            // completes. A failure surfaces as an exception rather than false, and it is not
            // passed through Erros.Traduzir_Erro.
            if (ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure spBD = new Stored_Procedure("sp_EVRANO_clsCertificado_Qualidade_Excluir");
            spBD.Adicionar_Parametro("@cerq_id", SqlDbType.Int, ID, false);
            myConexao.Executar_Stored_Procedure(spBD);

            return true;
        }
        #endregion
    }
}

/*
 * Models a contact record that is stored through stored procedures and tied, through a table tag
 * and a key, to one owner: a customer, a distributor or a carrier. Salvar inserts or updates
 * depending on whether ID is blank. Carregar and Carregar_Por_Email fill the properties from the
 * first returned row through _Carregar_Campos, and Atualizar_Foto writes the photo on its own. The
 * owner and the creating and altering sessions are read lazily from the stored keys on first
 * access. That read reuses the shared connection when it is open, or else opens a private one and
 * closes it afterwards. The static Carregar_Todos overloads list the contacts of one owner.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Owner state is the pair myCont_tabl and myCont_fkey plus one cached owner object. Each owner
    /// setter clears the other two caches, so only the chosen owner stays cached and the pair
    /// points at it.
    /// </summary>
    public class clsContato : ClasseBase
    {
        #region Gets E Sets

        public clsTransportadora Transpotadora
        {
            get
            {
                // Loads only when nothing is cached, a key is held and the tag names a carrier.
                // The tag is compared upper-cased because _Carregar_Campos stores "CARRIER" while
                // the setter stores "Carrier". The key starts as an empty string, not null, so for
                // a fresh contact it is the tag check that stops the load.
                if (this.myTranspotadora == null && myCont_fkey != null && this.myCont_tabl.ToUpper() == "CARRIER")
                {
                    // With the shared connection open, the owner reuses it. Otherwise the owner
                    // gets its own connection built from the same connection string, and that
                    // connection is closed right after loading, so a property read leaves no extra
                    // connection open.
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myTranspotadora = new clsTransportadora(this.mySessao, this.myConexao);
                        this.myTranspotadora.ID = this.myCont_fkey;
                        this.myTranspotadora.Carregar();
                    }
                    else
                    {
                        this.myTranspotadora = new clsTransportadora(this.mySessao, this.myConexao.String_Conexao);
                        this.myTranspotadora.ID = this.myCont_fkey;
                        this.myTranspotadora.Carregar();
                        this.myTranspotadora.Conexao.Fechar();
                    }
                }
                return this.myTranspotadora;
            }
            set
            {
                // Drops the customer and distributor caches so only one owner object is held at a
                // time.
                this.myTranspotadora = value;
                this.myCliente = null;
                this.myFornecedor = null;
                // The key and tag are what Salvar sends when it inserts the contact; an update
                // keeps the stored owner.
                this.myCont_fkey = this.myTranspotadora.ID;
                this.myCont_tabl = "Carrier";
            }
        }

        public clsFornecedor Fornecedor
        {
            get
            {
                // Same lazy load as Transpotadora, matched on the "DISTRIBUTOR" tag.
                if (this.myFornecedor == null && myCont_fkey != null && this.myCont_tabl.ToUpper() == "DISTRIBUTOR")
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myFornecedor = new clsFornecedor(this.mySessao, this.myConexao);
                        this.myFornecedor.ID = this.myCont_fkey;
                        this.myFornecedor.Carregar();
                    }
                    else
                    {
                        this.myFornecedor = new clsFornecedor(this.mySessao, this.myConexao.String_Conexao);
                        this.myFornecedor.ID = this.myCont_fkey;
                        this.myFornecedor.Carregar();
                        this.myFornecedor.Conexao.Fechar();
                    }
                }
                return this.myFornecedor;
            }
            set
            {
                // Stores the tag "Distributor", the same string _Carregar_Todos sends when
                // filtering by a distributor.
                this.myTranspotadora = null;
                this.myCliente = null;
                this.myFornecedor = value;
                this.myCont_fkey = this.myFornecedor.ID;
                this.myCont_tabl = "Distributor";
            }

        }

        public clsCliente Cliente
        {
			get
			{
                // Same lazy load as Transpotadora, matched on the "CUSTOMER" tag.
                if (this.myCliente == null && myCont_fkey != null && this.myCont_tabl.ToUpper() == "CUSTOMER")
				{
					if (this.myConexao.Estado_Conexao == ConnectionState.Open)
					{
						this.myCliente = new clsCliente(this.mySessao, this.myConexao);
						this.myCliente.ID = this.myCont_fkey;
						this.myCliente.Carregar();
					}
					else
					{
						this.myCliente = new clsCliente(this.mySessao, this.myConexao.String_Conexao);
						this.myCliente.ID = this.myCont_fkey;
						this.myCliente.Carregar();
						this.myCliente.Conexao.Fechar();
					}
				}
				return this.myCliente;
			}
			set
			{
				// Stores the tag "Customer", the same string _Carregar_Todos sends when filtering
				// by a customer.
				this.myTranspotadora = null;
                this.myCliente = value;
                this.myFornecedor = null;
                this.myCont_fkey = this.myCliente.ID;
                this.myCont_tabl = "Customer";
			}

        }

        public clsSessao Sessao_Criacao
        {
            get
            {
                // Loads the creating session when none is cached and its id is not the empty
                // string. Unlike the owners, the session object is built with myUsuario instead of
                // the current session.
                if (this.mySessao_Criacao == null && myCont_criacao_sessa_id != string.Empty)
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.mySessao_Criacao = new clsSessao(this.myUsuario, this.myConexao);
                        this.mySessao_Criacao.ID = this.myCont_criacao_sessa_id;
                        this.mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        this.mySessao_Criacao = new clsSessao(this.myUsuario, this.myConexao.String_Conexao);
                        this.mySessao_Criacao.ID = this.myCont_criacao_sessa_id;
                        this.mySessao_Criacao.Carregar();
                        this.mySessao_Criacao.Conexao.Fechar();
                    }
                }
                return this.mySessao_Criacao;
            }
            set
            {
                this.mySessao_Criacao = value;
                // Assigning null also sets the stored id to null through the null-conditional
                // access.
                this.myCont_criacao_sessa_id = this.mySessao_Criacao?.ID;
            }
        }

        public clsSessao Sessao_Alteracao
        {
            get
            {
                // Same lazy load as Sessao_Criacao, using the id of the session that last altered
                // the record.
                if (this.mySessao_Alteracao == null && myCont_alteracao_sessa_id != string.Empty)
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.mySessao_Alteracao = new clsSessao(this.myUsuario, this.myConexao);
                        this.mySessao_Alteracao.ID = this.myCont_alteracao_sessa_id;
                        this.mySessao_Alteracao.Carregar();
                    }
                    else
                    {
                        this.mySessao_Alteracao = new clsSessao(this.myUsuario, this.myConexao.String_Conexao);
                        this.mySessao_Alteracao.ID = this.myCont_alteracao_sessa_id;
                        this.mySessao_Alteracao.Carregar();
                        this.mySessao_Alteracao.Conexao.Fechar();
                    }
                }
                return this.mySessao_Alteracao;
            }
            set
            {
                this.mySessao_Alteracao = value;
                // Assigning null also sets the stored id to null through the null-conditional
                // access.
                this.myCont_alteracao_sessa_id = this.mySessao_Alteracao?.ID;
            }
        }



        #endregion


        #region Atributos

        public string ID { get; set; } = string.Empty;

        public string CPF { get; set; } = string.Empty;

        public string RG { get; set; } = string.Empty;

        /// <summary>
        /// Salvar does not send this; only Atualizar_Foto writes it, and _Carregar_Campos reads it
        /// back.
        /// </summary>
        public Image Foto { get; set; } = null;

        public string Nome { get; set; } = string.Empty;

        /// <summary>
        /// DateTime.MinValue marks an unknown birth date. Salvar sends it as a database null, and
        /// _Carregar_Campos turns a null column back into MinValue.
        /// </summary>
        public DateTime Data_Nascimento { get; set; } = DateTime.MinValue;

        public string Departamento { get; set; } = string.Empty;

        public string Departamento_Complemento { get; set; } = string.Empty;

        public string Cargo { get; set; } = string.Empty;

        public string Tefefone { get; set; } = string.Empty;

        public string Telefone_Ramal { get; set; } = string.Empty;

        public string Fax { get; set; } = string.Empty;

        public string Fax_Ramal { get; set; } = string.Empty;

        public string Celular { get; set; } = string.Empty;

        public string Email { get; set; } = string.Empty;

        public string Observacoes { get; set; } = string.Empty;

        public string Endereco { get; set; } = string.Empty;

        public string Numero { get; set; } = string.Empty;

        public string Complemento { get; set; } = string.Empty;

        public string Cep { get; set; } = string.Empty;

        public string Bairro { get; set; } = string.Empty;

        public string Municipio { get; set; } = string.Empty;

        public string Estado { get; set; } = string.Empty;

        public string Pais { get; set; } = string.Empty;

        public string Messenger { get; set; } = string.Empty;

        public string Skype { get; set; } = string.Empty;

        public string Site { get; set; } = string.Empty;

        /// <summary>
        /// Owner tag, empty until an owner is set. It is upper-cased when loaded, and "Livre" is
        /// sent in its place when inserting without a key.
        /// </summary>
        private string myCont_tabl = string.Empty;

        /// <summary>
        /// Owner key, where an empty string rather than null means no owner.
        /// </summary>
        private string myCont_fkey = string.Empty;

        private clsCliente myCliente = null;

        private clsFornecedor myFornecedor = null;

        private clsTransportadora myTranspotadora = null;

        /// <summary>
        /// Id of the session that created the record, as read on load. Salvar does not send this
        /// value and sends the current session's id instead.
        /// </summary>
        private string myCont_criacao_sessa_id = string.Empty;

        private clsSessao mySessao_Criacao = null;

        public bool Inativo { get; set; } = false;

        /// <summary>
        /// Id of the session that last altered the record, as read on load.
        /// </summary>
        private string myCont_alteracao_sessa_id = string.Empty;

        private clsSessao mySessao_Alteracao = null;

        public bool Participa_Cotacao_Online { get; set; } = false;

        public bool Participa_Followup_Pedido_Compra { get; set; } = false;

        #endregion

        #region Construtores

        public clsContato(clsSessao objSessao) : 
            base(objSessao)
        {

        }

        public clsContato(clsSessao objSessao, string sString_Conexao) :
            base(objSessao, sString_Conexao)
        {

        }

        public clsContato(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : 
            base(objSessao, objConexao)
        {

        }
        #endregion

        #region Métodos

        /// <summary>
        /// A blank ID selects the insert procedure, which returns the new key; otherwise the update
        /// procedure is called with ID. The owner tag and key are sent only on insert, and the
        /// photo is never sent here. Example: a new contact whose insert returns 57 ends with ID
        /// "57" and myCarregado true, so the next Salvar call updates row 57.
        /// </summary>
        public void Salvar()
        {
            CALTARIX.Stored_Procedure objSPr;

            if (string.IsNullOrWhiteSpace(this.ID))
            {
                objSPr = new CALTARIX.Stored_Procedure("sp_clsContato_Salvar_Inserir");
                objSPr.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

                // With no owner key, the contact is inserted with the tag "Livre" and a null key.
                if(string.IsNullOrWhiteSpace(myCont_fkey))
                {
                    objSPr.Adicionar_Parametro("@cont_tabl", SqlDbType.Char, (object)"Livre", false);
                    objSPr.Adicionar_Parametro("@cont_fkey", SqlDbType.Char, System.DBNull.Value, false);
                }
                else
                {
                    objSPr.Adicionar_Parametro("@cont_tabl", SqlDbType.Char, this.myCont_tabl, false);
                    objSPr.Adicionar_Parametro("@cont_fkey", SqlDbType.Char, this.myCont_fkey, false);
                }
                // On insert, the creating session is the current session, not whatever
                // Sessao_Criacao holds.
                objSPr.Adicionar_Parametro("@cont_criacao_sessa_id", SqlDbType.Int, mySessao.ID, false);
            }
            else
            {
                objSPr = new CALTARIX.Stored_Procedure("sp_clsContato_Salvar_Atualizar");
                objSPr.Adicionar_Parametro("@cont_id", SqlDbType.Int, this.ID, false);
                // An update stamps the current session as the one that altered the record.
                objSPr.Adicionar_Parametro("@cont_alteracao_sessa_id", SqlDbType.Int, mySessao.ID, false);
            }

            objSPr.Adicionar_Parametro("@cont_desc", SqlDbType.VarChar, this.Nome, false);            
            objSPr.Adicionar_Parametro("@cont_cpf", SqlDbType.VarChar, this.CPF, false);
            objSPr.Adicionar_Parametro("@cont_rg", SqlDbType.VarChar, this.RG, false);
            // MinValue goes out as a database null so that an unknown date round-trips through
            // _Carregar_Campos.
            if (this.Data_Nascimento!=DateTime.MinValue)
                objSPr.Adicionar_Parametro("@cont_data_nasc", SqlDbType.DateTime, this.Data_Nascimento, false);
            else
                objSPr.Adicionar_Parametro("@cont_data_nasc", SqlDbType.DateTime, DBNull.Value, false);  
            
            objSPr.Adicionar_Parametro("@cont_dept", SqlDbType.VarChar, this.Departamento, false);
            objSPr.Adicionar_Parametro("@cont_dept_complemento", SqlDbType.VarChar, this.Departamento_Complemento, false);
            objSPr.Adicionar_Parametro("@cont_posi", SqlDbType.VarChar, this.Cargo, false);
            objSPr.Adicionar_Parametro("@cont_fone", SqlDbType.VarChar, this.Tefefone, false);
            objSPr.Adicionar_Parametro("@cont_fone_rama", SqlDbType.VarChar, this.Telefone_Ramal, false);
            objSPr.Adicionar_Parametro("@cont_fax", SqlDbType.VarChar, this.Fax, false);
            objSPr.Adicionar_Parametro("@cont_fax_rama", SqlDbType.VarChar, this.Fax_Ramal, false);
            objSPr.Adicionar_Parametro("@cont_celu", SqlDbType.VarChar, this.Celular, false);
            objSPr.Adicionar_Parametro("@cont_emai", SqlDbType.VarChar, this.Email, false);
            objSPr.Adicionar_Parametro("@cont_memo", SqlDbType.VarChar, this.Observacoes, false);

            objSPr.Adicionar_Parametro("@cont_adrr", SqlDbType.VarChar, this.Endereco, false);
            objSPr.Adicionar_Parametro("@cont_numb", SqlDbType.VarChar, this.Numero, false);
            objSPr.Adicionar_Parametro("@cont_comp", SqlDbType.VarChar, this.Complemento, false);
            objSPr.Adicionar_Parametro("@cont_zip", SqlDbType.VarChar, this.Cep, false);
            objSPr.Adicionar_Parametro("@cont_neib", SqlDbType.VarChar, this.Bairro, false);
            objSPr.Adicionar_Parametro("@cont_city", SqlDbType.VarChar, this.Municipio, false);
            objSPr.Adicionar_Parametro("@cont_stat", SqlDbType.VarChar, this.Estado, false);
            objSPr.Adicionar_Parametro("@cont_coun", SqlDbType.VarChar, this.Pais, false);
            objSPr.Adicionar_Parametro("@cont_msn", SqlDbType.VarChar, this.Messenger, false);
            objSPr.Adicionar_Parametro("@cont_skype", SqlDbType.VarChar, this.Skype, false);
            objSPr.Adicionar_Parametro("@cont_site", SqlDbType.VarChar, this.Site, false);
            objSPr.Adicionar_Parametro("@cont_inativo", SqlDbType.Bit, this.Inativo, false);

            objSPr.Adicionar_Parametro("@cont_cot_online", SqlDbType.Bit, this.Participa_Cotacao_Online, false);
            objSPr.Adicionar_Parametro("@cont_followup_pc", SqlDbType.Bit, this.Participa_Followup_Pedido_Compra, false);

            // Database errors are rethrown after Erros.Traduzir_Erro, so callers receive the
            // translated exception rather than the raw one.
            try
            {
                this.myConexao.Executar_Stored_Procedure(objSPr);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // ID is still blank here only after an insert, so the return parameter is read just in
            // that case and trimmed into ID.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                this.ID = ((object)objSPr.Retorno_Valor).ToString().Trim();
                this.myCarregado = true;
            }
        }

        /// <summary>
        /// Requires ID and fills the properties from the first row returned for it. Returns false
        /// when no row comes back, in which case every property keeps its previous value.
        /// </summary>
        public bool Carregar()
        {
            CALTARIX.Stored_Procedure objSPr;

            // A blank ID throws a translated CampoNaoPreenchido_Exception before the database is
            // called.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            objSPr = new CALTARIX.Stored_Procedure("sp_clsContato_Carregar_ID");
            objSPr.Adicionar_Parametro("@cont_id", SqlDbType.Int, this.ID, false);
            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSPr, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.tDataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objSPr.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objSPr.Retorno_DataSet);
            }

            // The row count is read again so the result matches whether the properties were
            // filled.
            bool bCarregado = objSPr.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed here because nothing else keeps a reference to it after this
            // method.
            objSPr.Retorno_DataSet.Dispose();

            objSPr = null;

            return bCarregado;
        }

        /// <summary>
        /// Same flow as Carregar but keyed on Email. When several rows come back, only the first is
        /// applied, and ID is overwritten with that row's id.
        /// </summary>
        public bool Carregar_Por_Email()
        {
            CALTARIX.Stored_Procedure objSPr;

            // A blank Email throws a translated CampoNaoPreenchido_Exception before the database
            // is called.
            if (string.IsNullOrWhiteSpace(this.Email))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Email"));
            }

            objSPr = new CALTARIX.Stored_Procedure("sp_clsContato_Carregar_Por_Email");
            objSPr.Adicionar_Parametro("@cont_emai", SqlDbType.VarChar, this.Email, false);
            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSPr, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.tDataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objSPr.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objSPr.Retorno_DataSet);
            }

            bool bCarregado = objSPr.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSPr.Retorno_DataSet.Dispose();

            objSPr = null;

            return bCarregado;
        }


        /// <summary>
        /// FUNÇÃO: Método usando para carregar os campos na mão dos diferentes métodos Carregar_? (Campo "?")
        /// </summary>
        /// <param name="dsQry">DataSet retornado pela Stored Procedure</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Marks the object as loaded and then reads row 0 of table 0, so the caller must first
            // check that the table has a row, as both loaders do.
            this.myCarregado = true;

            this.ID = dsQry.Tables[0].Rows[0]["cont_id"].ToString().Trim();
            this.Nome = dsQry.Tables[0].Rows[0]["cont_desc"].ToString();
            myCont_fkey = dsQry.Tables[0].Rows[0]["cont_fkey"].ToString().Trim();
            // The tag is stored upper-cased, which is why the owner getters compare with ToUpper.
            myCont_tabl = dsQry.Tables[0].Rows[0]["cont_tabl"].ToString().ToUpper().Trim();
            myCont_criacao_sessa_id = dsQry.Tables[0].Rows[0]["cont_criacao_sessa_id"].ToString().Trim();
            // The cached session objects are dropped so the next read of Sessao_Criacao or
            // Sessao_Alteracao loads the ids just read.
            this.mySessao_Criacao = null;
            myCont_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["cont_alteracao_sessa_id"].ToString().Trim();
            this.mySessao_Alteracao = null;
            // Most text fields are upper-cased on load. Nome is kept exactly as stored and Email
            // is only trimmed, so a later Salvar writes the other texts back in upper case.
            this.RG = dsQry.Tables[0].Rows[0]["cont_rg"].ToString().ToUpper();
            this.CPF = dsQry.Tables[0].Rows[0]["cont_cpf"].ToString().ToUpper();

            // A null column leaves Foto null; otherwise Imagens.Converter turns the bytes into an
            // Image.
            if (dsQry.Tables[0].Rows[0]["cont_foto"].Equals(DBNull.Value))
                this.Foto = null;
            else
                this.Foto = CALTARIX.Funcoes.Imagens.Converter(dsQry.Tables[0].Rows[0]["cont_foto"] as byte[]);

            // DBNull converts to an empty string, so a null birth date becomes DateTime.MinValue,
            // the same sentinel Salvar maps back to null.
            if(!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["cont_data_nasc"].ToString()))
                this.Data_Nascimento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cont_data_nasc"]);
            else
                this.Data_Nascimento = DateTime.MinValue;

            this.Departamento = dsQry.Tables[0].Rows[0]["cont_dept"].ToString().ToUpper().Trim();
            this.Departamento_Complemento = dsQry.Tables[0].Rows[0]["cont_dept_complemento"].ToString().ToUpper().Trim();
            this.Cargo = dsQry.Tables[0].Rows[0]["cont_posi"].ToString().ToUpper().Trim();
            this.Tefefone = dsQry.Tables[0].Rows[0]["cont_fone"].ToString().ToUpper().Trim();
            this.Telefone_Ramal = dsQry.Tables[0].Rows[0]["cont_fone_rama"].ToString().ToUpper().Trim();
            this.Fax = dsQry.Tables[0].Rows[0]["cont_fax"].ToString().ToUpper().Trim();
            this.Fax_Ramal = dsQry.Tables[0].Rows[0]["cont_fax_rama"].ToString().ToUpper().Trim();
            this.Celular = dsQry.Tables[0].Rows[0]["cont_celu"].ToString().ToUpper().Trim();

            this.Email = dsQry.Tables[0].Rows[0]["cont_emai"].ToString().Trim();
            this.Observacoes = dsQry.Tables[0].Rows[0]["cont_memo"].ToString().ToUpper().Trim();
            this.Endereco = dsQry.Tables[0].Rows[0]["cont_adrr"].ToString().ToUpper().Trim();
            this.Numero = dsQry.Tables[0].Rows[0]["cont_numb"].ToString().ToUpper().Trim();
            this.Complemento = dsQry.Tables[0].Rows[0]["cont_comp"].ToString().ToUpper().Trim();
            this.Cep = dsQry.Tables[0].Rows[0]["cont_zip"].ToString().ToUpper().Trim();
            this.Bairro = dsQry.Tables[0].Rows[0]["cont_neib"].ToString().ToUpper().Trim();
            this.Municipio = dsQry.Tables[0].Rows[0]["cont_city"].ToString().ToUpper().Trim();
            this.Estado = dsQry.Tables[0].Rows[0]["cont_stat"].ToString().ToUpper().Trim();
            this.Pais = dsQry.Tables[0].Rows[0]["cont_coun"].ToString().ToUpper().Trim();

            this.Messenger = dsQry.Tables[0].Rows[0]["cont_msn"].ToString().ToUpper().Trim();
            this.Skype = dsQry.Tables[0].Rows[0]["cont_skype"].ToString().ToUpper().Trim();
            this.Site = dsQry.Tables[0].Rows[0]["cont_site"].ToString().ToUpper().Trim();

            // Convert.ToBoolean throws on DBNull, so these bit columns must come back non-null.
            this.Inativo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cont_inativo"]);

            this.Participa_Cotacao_Online = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cont_cot_online"]);

            this.Participa_Followup_Pedido_Compra = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cont_followup_pc"]);
        }

        /// <summary>
        /// Writes Foto apart from Salvar, so a new contact needs Salvar first to obtain an ID. The
        /// caller chooses the ImageFormat used to encode the bytes. Unlike Salvar and the loaders,
        /// this method does not pass exceptions from the call through Traduzir_Erro.
        /// </summary>
        public void Atualizar_Foto(System.Drawing.Imaging.ImageFormat Formato)
        {
            CALTARIX.Stored_Procedure objSPr;

            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            objSPr = new CALTARIX.Stored_Procedure("sp_clsContato_Salvar_Foto_Inserir");
            objSPr.Adicionar_Parametro("@cont_id", SqlDbType.Int, this.ID, false);

            // A null Foto is sent as a database null instead of being encoded.
            if (this.Foto == null)
            {
                objSPr.Adicionar_Parametro("@Foto", SqlDbType.VarBinary, DBNull.Value, false);
            }
            else
            {
                byte[] btImagem = CALTARIX.Funcoes.Imagens.Converter(this.Foto, Formato);
                objSPr.Adicionar_Parametro("@Foto", SqlDbType.VarBinary, btImagem, false);
            }

            this.myConexao.Executar_Stored_Procedure(objSPr);

            objSPr = null;
        }

        /// <summary>
        /// Lists the contacts of the given customer. The DataSet is returned undisposed and belongs
        /// to the caller.
        /// </summary>
        public static DataSet Carregar_Todos(CALTARIX.ConexaoSqlClient objConexao, clsCliente cliente)
        {
            return _Carregar_Todos(objConexao, cliente, null, null);
        }

        /// <summary>
        /// Lists the contacts of the given distributor. The returned DataSet belongs to the caller.
        /// </summary>
        public static DataSet Carregar_Todos(CALTARIX.ConexaoSqlClient objConexao, clsFornecedor fornecedor)
        {
            return _Carregar_Todos(objConexao, null, fornecedor, null);
        }

        /// <summary>
        /// Lists the contacts of the given carrier. The returned DataSet belongs to the caller.
        /// </summary>
        public static DataSet Carregar_Todos(CALTARIX.ConexaoSqlClient objConexao, clsTransportadora transportadora)
        {
            return _Carregar_Todos(objConexao, null, null, transportadora);
        }

        /// <summary>
        /// Only the first non-null owner, checked in the order customer, distributor, carrier, sets
        /// the filter, using the same tag strings the owner setters store. If a public overload is
        /// given a null owner, no filter parameter is added at all.
        /// </summary>
        private static DataSet _Carregar_Todos(CALTARIX.ConexaoSqlClient objConexao, clsCliente cliente, clsFornecedor fornecedor, clsTransportadora transportadora)
        {
            CALTARIX.Stored_Procedure objSPr;

            objSPr = new CALTARIX.Stored_Procedure("sp_clsContato_Carregar_Todos");

            if (cliente != null)
            {
                objSPr.Adicionar_Parametro("@cont_tabl", SqlDbType.VarChar, "Customer", false);
                objSPr.Adicionar_Parametro("@cont_fkey", SqlDbType.VarChar, cliente.ID, false);
            }
            else if (fornecedor != null)
            {
                objSPr.Adicionar_Parametro("@cont_tabl", SqlDbType.VarChar, "Distributor", false);
                objSPr.Adicionar_Parametro("@cont_fkey", SqlDbType.VarChar, fornecedor.ID, false);
            }
            else if (transportadora != null)
            {
                objSPr.Adicionar_Parametro("@cont_tabl", SqlDbType.VarChar, "Carrier", false);
                objSPr.Adicionar_Parametro("@cont_fkey", SqlDbType.VarChar, transportadora.ID, false);
            }

            objConexao.Carregar_Stored_Procedure(objSPr);

            return objSPr.Retorno_DataSet;
        }


        #endregion

    }
}

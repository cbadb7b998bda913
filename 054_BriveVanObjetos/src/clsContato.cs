/*
 * Reads and writes one contact record whose columns carry the cont_ prefix. A contact can be tied
 * to one owner through a table name and key pair: "Customer", "Distributor" or "Carrier". The
 * three owner properties and the two session properties each load their object lazily from the
 * stored key on first read. They reuse an open connection, or else open and close one of their
 * own. Salvar inserts or updates depending on whether ID is blank, and Carregar and
 * Carregar_Por_Email fill the fields through _Carregar_Campos. Atualizar_Foto writes the image in
 * its own call, and the static Carregar_Todos overloads list the contacts of one owner.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using EVRANO;
using EVRANO.Funcoes;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsContato : ClasseBase
    {
        /// <summary>
        /// The getter loads the carrier only when nothing is cached, the key is not null, and the
        /// table name matches "CARRIER" ignoring case. ToUpper is needed because the setter stores
        /// "Carrier" while _Carregar_Campos stores the upper-cased column value.
        /// </summary>
        public clsTransportadora Transpotadora
        {
            get
            {
                if (myTranspotadora == null && myCont_fkey != null && myCont_tabl.ToUpper () == "CARRIER")
                {
                    // An open connection is shared for the load. Otherwise the carrier object uses
                    // its own connection from the string and closes it once Carregar returns.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTranspotadora = new clsTransportadora (mySessao, myConexao);
                        myTranspotadora.ID = myCont_fkey;

                        myTranspotadora.Carregar ();
                    }
                    else
                    {
                        myTranspotadora = new clsTransportadora (mySessao, myConexao.String_Conexao);
                        myTranspotadora.ID = myCont_fkey;

                        myTranspotadora.Carregar ();
                        myTranspotadora.Conexao.Fechar ();
                    }
                }

                return myTranspotadora;
            }
            set
            {
                // Assigning an owner clears the other two cached owners, so only one owner is held
                // at a time. It then points the key pair at the new owner's ID and table.
                myTranspotadora = value;
                myCliente       = null;
                myFornecedor    = null;

                myCont_fkey     = myTranspotadora.ID;
                myCont_tabl     = "Carrier";
            }
        }
        /// <summary>
        /// Same pattern as Transpotadora. The getter loads only when the table name is
        /// "DISTRIBUTOR" in any case, and the setter makes this contact belong to the given object.
        /// </summary>
        public clsFornecedor Fornecedor
        {
            get
            {
                if (myFornecedor == null && myCont_fkey != null && myCont_tabl.ToUpper () == "DISTRIBUTOR")
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFornecedor = new clsFornecedor (mySessao, myConexao);
                        myFornecedor.ID = myCont_fkey;

                        myFornecedor.Carregar ();
                    }
                    else
                    {
                        myFornecedor = new clsFornecedor (mySessao, myConexao.String_Conexao);
                        myFornecedor.ID = myCont_fkey;

                        myFornecedor.Carregar ();
                        myFornecedor.Conexao.Fechar ();
                    }
                }

                return myFornecedor;
            }
            set
            {
                myTranspotadora = null;
                myCliente       = null;
                myFornecedor    = value;

                myCont_fkey     = myFornecedor.ID;
                myCont_tabl     = "Distributor";
            }
        }
        /// <summary>
        /// Same pattern for the "CUSTOMER" table name. The setter clears the carrier and
        /// distributor caches before storing the key.
        /// </summary>
        public clsCliente Cliente
        {
            get
            {
                if (myCliente == null && myCont_fkey != null && myCont_tabl.ToUpper () == "CUSTOMER")
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCliente = new clsCliente (mySessao, myConexao);
                        myCliente.ID = myCont_fkey;

                        myCliente.Carregar ();
                    }
                    else
                    {
                        myCliente = new clsCliente (mySessao, myConexao.String_Conexao);
                        myCliente.ID = myCont_fkey;

                        myCliente.Carregar ();
                        myCliente.Conexao.Fechar ();
                    }
                }

                return myCliente;
            }
            set
            {
                myTranspotadora = null;
                myCliente       = value;
                myFornecedor    = null;

                myCont_fkey     = myCliente.ID;
                myCont_tabl     = "Customer";
            }
        }

        /// <summary>
        /// The table name and key together identify the owner. On insert, a blank key makes Salvar
        /// send "Livre" with a DBNull key instead of these values.
        /// </summary>
        private string  myCont_tabl                 = string.Empty;
        private string  myCont_fkey                 = string.Empty;

        private clsCliente        myCliente         = null;
        private clsFornecedor     myFornecedor      = null;
        private clsTransportadora myTranspotadora   = null;

        /// <summary>
        /// A blank ID means the contact has not been saved yet. Salvar, Carregar and Atualizar_Foto
        /// each test it with IsNullOrWhiteSpace.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        public string CPF { get; set; } = string.Empty;
        public string RG { get; set; } = string.Empty;
        /// <summary>
        /// Salvar does not send Foto. Only Atualizar_Foto writes it, and _Carregar_Campos reads it
        /// back from cont_foto.
        /// </summary>
        public Image Foto { get; set; } = null;
        public string Nome { get; set; } = string.Empty;
        /// <summary>
        /// DateTime.MinValue stands for "no birth date". Salvar sends it as DBNull, and
        /// _Carregar_Campos restores MinValue when the column is empty.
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
        public bool Inativo { get; set; } = false;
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
        public bool Participa_Cotacao_Online { get; set; } = false;
        public bool Participa_Followup_Pedido_Compra { get; set; } = false;
        
        /// <summary>
        /// These fields hold the ids of the sessions that created and last changed the record. They
        /// come from the cont_*_sessa_id columns, and the two session properties load their objects
        /// from them.
        /// </summary>
        private string myCont_criacao_sessa_id = string.Empty;
        private clsSessao mySessao_Criacao = null;
        /// <summary>
        /// Loads lazily with myUsuario, the same way as the owner properties. It runs only when
        /// nothing is cached and the stored id is not the empty string.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                if (mySessao_Criacao == null && myCont_criacao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao (myUsuario, myConexao);
                        mySessao_Criacao.ID = myCont_criacao_sessa_id;

                        mySessao_Criacao.Carregar ();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao (myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myCont_criacao_sessa_id;

                        mySessao_Criacao.Carregar ();
                        mySessao_Criacao.Conexao.Fechar ();
                    }
                }

                return mySessao_Criacao;
            }
            set
            {
                mySessao_Criacao = value;
                // The setter keeps the stored id in step with the assigned session. A null session
                // gives a null id.
                myCont_criacao_sessa_id = mySessao_Criacao?.ID;
            }
        }
        private string myCont_alteracao_sessa_id = string.Empty;
        private clsSessao mySessao_Alteracao = null;
        /// <summary>
        /// Mirrors Sessao_Criacao, using the id from cont_alteracao_sessa_id.
        /// </summary>
        public clsSessao Sessao_Alteracao
        {
            get
            {
                if (mySessao_Alteracao == null && myCont_alteracao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Alteracao = new clsSessao (myUsuario, myConexao);
                        mySessao_Alteracao.ID = myCont_alteracao_sessa_id;

                        mySessao_Alteracao.Carregar ();
                    }
                    else
                    {
                        mySessao_Alteracao = new clsSessao (myUsuario, myConexao.String_Conexao);
                        mySessao_Alteracao.ID = myCont_alteracao_sessa_id;

                        mySessao_Alteracao.Carregar ();
                        mySessao_Alteracao.Conexao.Fechar ();
                    }
                }

                return mySessao_Alteracao;
            }
            set
            {
                mySessao_Alteracao = value;
                myCont_alteracao_sessa_id = mySessao_Alteracao?.ID;
            }
        }

        #region Construtores
        public clsContato (clsSessao objSessao) : base (objSessao) { }
        public clsContato (clsSessao objSessao, string sString_Conexao) : base (objSessao, sString_Conexao) { }
        public clsContato (clsSessao objSessao, ConexaoSqlClient objConexao) : base (objSessao, objConexao) { }
        #endregion

        #region Métodos
        /// <summary>
        /// An insert sends the owner pair and the current session as creator. An update sends
        /// cont_id and the current session as the one that changed it. Both then send the same
        /// field parameters, which leave out Foto. A failure is rethrown through
        /// Erros.Traduzir_Erro.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objPar;

            if (string.IsNullOrWhiteSpace(ID))
            {
                objPar = new Stored_Procedure("sp_clsContato_Salvar_Inserir");
                objPar.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

                // A contact with no owner key is saved under the table name "Livre" with a DBNull
                // key.
                if (string.IsNullOrWhiteSpace (myCont_fkey))
                {
                    objPar.Adicionar_Parametro ("@cont_tabl", SqlDbType.Char, "Livre", false);
                    objPar.Adicionar_Parametro ("@cont_fkey", SqlDbType.Char, DBNull.Value, false);
                }
                else
                {
                    objPar.Adicionar_Parametro ("@cont_tabl", SqlDbType.Char, myCont_tabl, false);
                    objPar.Adicionar_Parametro ("@cont_fkey", SqlDbType.Char, myCont_fkey, false);
                }

                objPar.Adicionar_Parametro ("@cont_criacao_sessa_id", SqlDbType.Int, mySessao.ID, false);
            }
            else
            {
                objPar = new Stored_Procedure("sp_clsContato_Salvar_Atualizar");

                objPar.Adicionar_Parametro("@cont_id", SqlDbType.Int, ID, false);
                objPar.Adicionar_Parametro ("@cont_alteracao_sessa_id", SqlDbType.Int, mySessao.ID, false);
            }

            objPar.Adicionar_Parametro("@cont_desc", SqlDbType.VarChar, Nome, false);
            objPar.Adicionar_Parametro("@cont_cpf", SqlDbType.VarChar, CPF, false);
            objPar.Adicionar_Parametro("@cont_rg", SqlDbType.VarChar, RG, false);

            // MinValue is sent as DBNull. For example, a contact whose Data_Nascimento was never
            // set stores NULL in cont_data_nasc.
            if (Data_Nascimento != DateTime.MinValue)
                objPar.Adicionar_Parametro("@cont_data_nasc", SqlDbType.DateTime, Data_Nascimento, false);
            else
                objPar.Adicionar_Parametro("@cont_data_nasc", SqlDbType.DateTime, DBNull.Value, false);
            
            objPar.Adicionar_Parametro("@cont_dept", SqlDbType.VarChar, Departamento, false);
            objPar.Adicionar_Parametro("@cont_dept_complemento", SqlDbType.VarChar, Departamento_Complemento, false);
            objPar.Adicionar_Parametro("@cont_posi", SqlDbType.VarChar, Cargo, false);
            objPar.Adicionar_Parametro("@cont_fone", SqlDbType.VarChar, Tefefone, false);
            objPar.Adicionar_Parametro("@cont_fone_rama", SqlDbType.VarChar, Telefone_Ramal, false);
            objPar.Adicionar_Parametro("@cont_fax", SqlDbType.VarChar, Fax, false);
            objPar.Adicionar_Parametro("@cont_fax_rama", SqlDbType.VarChar, Fax_Ramal, false);
            objPar.Adicionar_Parametro("@cont_celu", SqlDbType.VarChar, Celular, false);
            objPar.Adicionar_Parametro("@cont_emai", SqlDbType.VarChar, Email, false);
            objPar.Adicionar_Parametro("@cont_memo", SqlDbType.VarChar, Observacoes, false);
            objPar.Adicionar_Parametro("@cont_adrr", SqlDbType.VarChar, Endereco, false);
            objPar.Adicionar_Parametro("@cont_numb", SqlDbType.VarChar, Numero, false);
            objPar.Adicionar_Parametro("@cont_comp", SqlDbType.VarChar, Complemento, false);
            objPar.Adicionar_Parametro("@cont_zip",  SqlDbType.VarChar, Cep, false);
            objPar.Adicionar_Parametro("@cont_neib", SqlDbType.VarChar, Bairro, false);
            objPar.Adicionar_Parametro("@cont_city", SqlDbType.VarChar, Municipio, false);
            objPar.Adicionar_Parametro("@cont_stat", SqlDbType.VarChar, Estado, false);
            objPar.Adicionar_Parametro("@cont_coun", SqlDbType.VarChar, Pais, false);
            objPar.Adicionar_Parametro("@cont_msn",  SqlDbType.VarChar, Messenger, false);
            objPar.Adicionar_Parametro("@cont_skype", SqlDbType.VarChar, Skype, false);
            objPar.Adicionar_Parametro("@cont_site", SqlDbType.VarChar, Site, false);
            objPar.Adicionar_Parametro ("@cont_inativo", SqlDbType.Bit, Inativo, false);
            objPar.Adicionar_Parametro ("@cont_cot_online", SqlDbType.Bit, Participa_Cotacao_Online, false);
            objPar.Adicionar_Parametro ("@cont_followup_pc", SqlDbType.Bit, Participa_Followup_Pedido_Compra, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objPar);
            }
            catch (System.Exception ex)
            {
                throw Erros.Traduzir_Erro (ex);
            }

            // Only after an insert is ID still blank. It then takes the returned key, trimmed, and
            // the object is marked loaded.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objPar.Retorno_Valor.ToString().Trim();
                myCarregado = true;
            }
        }
        /// <summary>
        /// Throws a translated exception when ID is blank. Returns true and refreshes the fields
        /// from the first row when the query finds one. With no row it returns false and leaves the
        /// fields untouched. The DataSet is disposed before returning.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro (new CampoNaoPreenchido_Exception ("ID"));
            }

            Stored_Procedure objPar = new Stored_Procedure("sp_clsContato_Carregar_ID");

            objPar.Adicionar_Parametro("@cont_id", SqlDbType.Int, ID, false);
            
            try
            {
                myConexao.Carregar_Stored_Procedure (objPar, ConexaoSqlClient.eTipo_Retorno_SP.Query);
            }
            catch (System.Exception ex)
            {
                throw Erros.Traduzir_Erro (ex);
            }

            if (objPar.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objPar.Retorno_DataSet);
            }

            bool bRetorno = objPar.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objPar.Retorno_DataSet.Dispose ();
            objPar = null;

            return bRetorno;
        }
        /// <summary>
        /// Same flow as Carregar, but the lookup key is Email, which must not be blank. If several
        /// contacts share the address, only the first row returned is used.
        /// </summary>
        public bool Carregar_Por_Email()
        {
            if (string.IsNullOrWhiteSpace (Email))
            {
                throw Erros.Traduzir_Erro (new CampoNaoPreenchido_Exception ("Email"));
            }

            Stored_Procedure objPar = new Stored_Procedure ("sp_clsContato_Carregar_Por_Email");

            objPar.Adicionar_Parametro ("@cont_emai", SqlDbType.VarChar, Email, false);

            try
            {
                myConexao.Carregar_Stored_Procedure (objPar, ConexaoSqlClient.eTipo_Retorno_SP.Query);
            }
            catch (System.Exception ex)
            {
                throw Erros.Traduzir_Erro (ex);
            }

            if (objPar.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos (objPar.Retorno_DataSet);
            }

            bool bRetorno = objPar.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objPar.Retorno_DataSet.Dispose ();
            objPar = null;

            return bRetorno;
        }

        /// <summary>
        /// Copies row 0 of the first table. Most text fields are upper-cased and trimmed. Nome is
        /// copied as is, and Email is only trimmed, so its case is kept.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID              = dsQry.Tables[0].Rows[0]["cont_id"].ToString ().Trim();
            Nome            = dsQry.Tables[0].Rows[0]["cont_desc"].ToString();

            myCont_fkey     = dsQry.Tables[0].Rows[0]["cont_fkey"].ToString().Trim();
            // The table name is stored upper-cased, and the owner getters compare against
            // upper-case names, so loaded values match.
            myCont_tabl     = dsQry.Tables[0].Rows[0]["cont_tabl"].ToString().ToUpper().Trim();

            myCont_criacao_sessa_id   = dsQry.Tables[0].Rows[0]["cont_criacao_sessa_id"].ToString().Trim();
            // Clearing the cached sessions makes each getter reload from the newly read id on its
            // next access.
            mySessao_Criacao          = null;
            myCont_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["cont_alteracao_sessa_id"].ToString().Trim();
            mySessao_Alteracao        = null;

            RG              = dsQry.Tables[0].Rows[0]["cont_rg"].ToString().ToUpper();
            CPF             = dsQry.Tables[0].Rows[0]["cont_cpf"].ToString ().ToUpper ();

            // DBNull gives a null Foto. Any other value is treated as a byte array and turned into
            // an Image by Imagens.Converter.
            if (dsQry.Tables[0].Rows[0]["cont_foto"].Equals (DBNull.Value)) Foto = null;
            else Foto       = Imagens.Converter(dsQry.Tables[0].Rows[0]["cont_foto"] as byte[]);

            // DBNull.ToString() returns an empty string, so a NULL birth date takes the else
            // branch and becomes MinValue.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["cont_data_nasc"].ToString())) Data_Nascimento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cont_data_nasc"]);
            else Data_Nascimento = DateTime.MinValue;

            Departamento               = dsQry.Tables[0].Rows[0]["cont_dept"].ToString().ToUpper().Trim();
            Departamento_Complemento   = dsQry.Tables[0].Rows[0]["cont_dept_complemento"].ToString().ToUpper ().Trim ();
            Cargo                      = dsQry.Tables[0].Rows[0]["cont_posi"].ToString().ToUpper().Trim();
            Tefefone                   = dsQry.Tables[0].Rows[0]["cont_fone"].ToString().ToUpper().Trim();
            Telefone_Ramal             = dsQry.Tables[0].Rows[0]["cont_fone_rama"].ToString().ToUpper().Trim();
            Fax                        = dsQry.Tables[0].Rows[0]["cont_fax"].ToString().ToUpper().Trim();
            Fax_Ramal                  = dsQry.Tables[0].Rows[0]["cont_fax_rama"].ToString().ToUpper().Trim();
            Celular                    = dsQry.Tables[0].Rows[0]["cont_celu"].ToString().ToUpper().Trim();
            Email                      = dsQry.Tables[0].Rows[0]["cont_emai"].ToString().Trim();
            Observacoes                = dsQry.Tables[0].Rows[0]["cont_memo"].ToString().ToUpper().Trim();
            Endereco                   = dsQry.Tables[0].Rows[0]["cont_adrr"].ToString().ToUpper().Trim();
            Numero                     = dsQry.Tables[0].Rows[0]["cont_numb"].ToString().ToUpper().Trim();
            Complemento                = dsQry.Tables[0].Rows[0]["cont_comp"].ToString().ToUpper().Trim();
            Cep                        = dsQry.Tables[0].Rows[0]["cont_zip"].ToString().ToUpper().Trim();
            Bairro                     = dsQry.Tables[0].Rows[0]["cont_neib"].ToString().ToUpper().Trim();
            Municipio                  = dsQry.Tables[0].Rows[0]["cont_city"].ToString().ToUpper().Trim();
            Estado                     = dsQry.Tables[0].Rows[0]["cont_stat"].ToString().ToUpper().Trim();
            Pais                       = dsQry.Tables[0].Rows[0]["cont_coun"].ToString().ToUpper().Trim();
            Messenger                  = dsQry.Tables[0].Rows[0]["cont_msn"].ToString().ToUpper().Trim();
            Skype                      = dsQry.Tables[0].Rows[0]["cont_skype"].ToString().ToUpper().Trim();
            Site                       = dsQry.Tables[0].Rows[0]["cont_site"].ToString().ToUpper().Trim();
            // Convert.ToBoolean throws InvalidCastException on DBNull, so these three bit columns
            // must hold values.
            Inativo = Convert.ToBoolean (dsQry.Tables[0].Rows[0]["cont_inativo"]);
            Participa_Cotacao_Online = Convert.ToBoolean (dsQry.Tables[0].Rows[0]["cont_cot_online"]);
            Participa_Followup_Pedido_Compra = Convert.ToBoolean (dsQry.Tables[0].Rows[0]["cont_followup_pc"]);
        }
        /// <summary>
        /// Needs a non-blank ID. A non-null Foto is encoded into bytes in the given format, and a
        /// null Foto sends DBNull. Exceptions from this call are not passed through
        /// Erros.Traduzir_Erro.
        /// </summary>
        public void Atualizar_Foto(ImageFormat Formato)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro (new CampoNaoPreenchido_Exception ("ID"));
            }

            Stored_Procedure objPar = new Stored_Procedure("sp_clsContato_Salvar_Foto_Inserir");


            objPar.Adicionar_Parametro("@cont_id", SqlDbType.Int, ID, false);

            if (Foto == null)
            {
                objPar.Adicionar_Parametro("@Foto", SqlDbType.VarBinary, DBNull.Value, false);
            }
            else
            {
                byte[] bFoto = Imagens.Converter(Foto, Formato);

                objPar.Adicionar_Parametro("@Foto", SqlDbType.VarBinary, bFoto, false);
            }

            myConexao.Executar_Stored_Procedure(objPar);

            objPar = null;
        }

        /// <summary>
        /// Each overload passes exactly one owner to _Carregar_Todos and leaves the other two null.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao, clsCliente cliente)
        {
            return _Carregar_Todos (objConexao, cliente, null, null);
        }
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao, clsFornecedor fornecedor)
        {
            return _Carregar_Todos(objConexao, null, fornecedor, null);
        }
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao, clsTransportadora transportadora)
        {
            return _Carregar_Todos(objConexao, null, null, transportadora);
        }
        /// <summary>
        /// The first non-null owner wins, checked in the order customer, distributor, carrier. With
        /// all three null, no parameters are added. The returned DataSet is not disposed here, so
        /// the caller owns it.
        /// </summary>
        private static DataSet _Carregar_Todos(ConexaoSqlClient objConexao, clsCliente cliente, clsFornecedor fornecedor, clsTransportadora transportadora)
        {
            Stored_Procedure objPar = new Stored_Procedure("sp_clsContato_Carregar_Todos");

            if (cliente != null)
            {
                objPar.Adicionar_Parametro ("@cont_tabl", SqlDbType.VarChar, "Customer", false);
                objPar.Adicionar_Parametro ("@cont_fkey", SqlDbType.VarChar, cliente.ID, false);
            }
            else if (fornecedor != null)
            {
                objPar.Adicionar_Parametro ("@cont_tabl", SqlDbType.VarChar, "Distributor", false);
                objPar.Adicionar_Parametro ("@cont_fkey", SqlDbType.VarChar, fornecedor.ID, false);
            }
            else if (transportadora != null)
            {
                objPar.Adicionar_Parametro ("@cont_tabl", SqlDbType.VarChar, "Carrier", false);
                objPar.Adicionar_Parametro ("@cont_fkey", SqlDbType.VarChar, transportadora.ID, false);
            }

            objConexao.Carregar_Stored_Procedure (objPar);

            return objPar.Retorno_DataSet;
        }
        #endregion
    }
}

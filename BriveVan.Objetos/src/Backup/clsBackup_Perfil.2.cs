/*
 * Holds one backup profile in memory and moves it to and from the database through stored
 * procedures, using the session and connection inherited from ClasseBase. Salvar checks required
 * fields, sends every setting as a parameter, takes the returned key as ID and then calls
 * Carregar, so the object ends up holding what the database stored. Carregar and
 * Carregar_Por_Chave share _Carregar, which copies the first row of the first result table into
 * the fields. The e-mail account and the creation and alteration sessions are kept only as ids and
 * built on first read. The three Listar methods need a saved or loaded ID and build child objects
 * that share this profile's session and connection.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Collections.Generic;

namespace BriveVan.Objetos.Backup
{
    public class clsBackup_Perfil : ClasseBase
    {
        public const string MASCARA_PADRAO = "{BASE}_{DATA:yyyyMMdd_HHmmss}";

        public int ID { get; set; } = int.MinValue;

        /// <summary>
        /// Only _Carregar_Campos sets this, so it stays Guid.Empty until a load or a Salvar, which
        /// reloads.
        /// </summary>
        public Guid Chave { get; private set; } = Guid.Empty;

        public string Nome { get; set; } = string.Empty;

        public string Descricao { get; set; } = string.Empty;

        /// <summary>
        /// Salvar sends this flag, but a load recomputes it from Data_Inativacao. A row with no
        /// inactivation date comes back active, and any date makes it inactive.
        /// </summary>
        public bool Ativo { get; set; } = true;

        public DateTime Data_Inativacao { get; private set; } = DateTime.MinValue;

        public eSelecao_Bases Selecao_Bases { get; set; } = eSelecao_Bases.Lista;

        public string Pasta_Trabalho { get; set; } = string.Empty;

        public string Mascara_Nome { get; set; } = MASCARA_PADRAO;

        public bool Copy_Only { get; set; } = true;

        public bool Checksum { get; set; } = true;

        public bool Verificar { get; set; } = true;

        public int Alerta_Horas { get; set; } = 26;


        public eCompressao_Nativa Compressao_Nativa { get; set; } = eCompressao_Nativa.Padrao_Servidor;

        public eZip Zip { get; set; } = eZip.Sem_Zip;

        public int Zip_Nivel { get; set; } = 6;

        /// <summary>
        /// Holds the password as clsCofre.Cifrar returned it. Salvar and _Carregar_Campos move this
        /// stored form directly, not the result of the Zip_Senha getter.
        /// </summary>
        private string myBkpf_zip_senha = string.Empty;

        /// <summary>
        /// Each read runs clsCofre.Decifrar on the stored form. Each write replaces it with
        /// Cifrar's result, or with an empty string when Cifrar returns null.
        /// </summary>
        public string Zip_Senha
        {
            get => clsCofre.Decifrar(myBkpf_zip_senha);
            set => myBkpf_zip_senha = clsCofre.Cifrar(value) ?? string.Empty;
        }

        /// <summary>
        /// Tests the stored form without deciphering it. It is true after loading a non-empty
        /// column, or after a set whose Cifrar result is non-empty.
        /// </summary>
        public bool Zip_Senha_Definida => !string.IsNullOrEmpty(myBkpf_zip_senha);


        /// <summary>
        /// The account id as text, where an empty string means no account. It is loaded with
        /// ToString, so a DBNull column becomes empty.
        /// </summary>
        private string myBkpf_emcon_id = string.Empty;

        private clsEmail_Conta myEmail_Conta = null;

        public clsEmail_Conta Email_Conta
        {
            // Builds the account only when none is cached and an id exists. With an open
            // connection it reuses that connection; otherwise the account gets its own connection
            // from the connection string and closes it after loading. The result stays cached
            // until _Carregar_Campos clears it or the setter replaces it.
            get
            {
                if (myEmail_Conta == null && myBkpf_emcon_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myEmail_Conta = new clsEmail_Conta(mySessao, myConexao);
                        myEmail_Conta.ID = myBkpf_emcon_id;
                        myEmail_Conta.Carregar();
                    }
                    else
                    {
                        myEmail_Conta = new clsEmail_Conta(mySessao, myConexao.String_Conexao);
                        myEmail_Conta.ID = myBkpf_emcon_id;
                        myEmail_Conta.Carregar();
                        myEmail_Conta.Conexao.Fechar();
                    }
                }

                return myEmail_Conta;
            }
            set
            {
                // The setter keeps the id in step with the object. Assigning null clears the id,
                // so the next Salvar sends no @bkpf_emcon_id.
                myEmail_Conta = value;
                if (value != null)
                    myBkpf_emcon_id = myEmail_Conta.ID;
                else
                    myBkpf_emcon_id = string.Empty;
            }
        }

        public string Email_Para { get; set; } = string.Empty;

        public eEmail_Quando Email_Quando { get; set; } = eEmail_Quando.Nao_Avisa;


        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;

        private string myBkpf_criacao_sessa_id = string.Empty;

        private clsSessao mySessao_Criacao = null;

        /// <summary>
        /// Read-only. Its id comes only from _Carregar_Campos. It is built lazily on the same
        /// open-or-own-connection pattern as Email_Conta, except that clsSessao is built from
        /// myUsuario.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                if (mySessao_Criacao == null && myBkpf_criacao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myBkpf_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myBkpf_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }

                return mySessao_Criacao;
            }
        }

        public DateTime Data_Alteracao { get; private set; } = DateTime.MinValue;

        private string myBkpf_alteracao_sessa_id = string.Empty;

        private clsSessao mySessao_Alteracao = null;

        /// <summary>
        /// Same lazy pattern and id source as Sessao_Criacao, reading the alteration session id
        /// instead.
        /// </summary>
        public clsSessao Sessao_Alteracao
        {
            get
            {
                if (mySessao_Alteracao == null && myBkpf_alteracao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
                        mySessao_Alteracao.ID = myBkpf_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                    }
                    else
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Alteracao.ID = myBkpf_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                        mySessao_Alteracao.Conexao.Fechar();
                    }
                }

                return mySessao_Alteracao;
            }
        }


        public clsBackup_Perfil(clsSessao objSessao) : base(objSessao) { }

        public clsBackup_Perfil(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsBackup_Perfil(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }


        public void Salvar()
        {
            // Both checks throw through Erros.Traduzir_Erro before any database work starts.
            if (Nome.IsNullOrWhiteSpace())
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Nome)));

            if (Pasta_Trabalho.IsNullOrWhiteSpace())
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pasta de Trabalho"));


            Stored_Procedure objSP = new Stored_Procedure("sp_clsBackup_Perfil_Salvar");

            // A new profile and an existing one produce the same call, except that only the
            // existing one carries @bkpf_id.
            if (ID != int.MinValue)
                objSP.Adicionar_Parametro("@bkpf_id", System.Data.SqlDbType.Int, ID);

            objSP.Adicionar_Parametro("@bkpf_nome", System.Data.SqlDbType.VarChar, Nome);
            objSP.Adicionar_Parametro("@bkpf_descricao", System.Data.SqlDbType.VarChar, Descricao, true);
            objSP.Adicionar_Parametro("@bkpf_ativo", System.Data.SqlDbType.Bit, Ativo);

            // Enums are sent as their integer values. Renumbering a member would change the
            // meaning of rows already stored.
            objSP.Adicionar_Parametro("@bkpf_selecao_bases", System.Data.SqlDbType.TinyInt, (int)Selecao_Bases);
            objSP.Adicionar_Parametro("@bkpf_pasta_trabalho", System.Data.SqlDbType.VarChar, Pasta_Trabalho);
            objSP.Adicionar_Parametro("@bkpf_mascara_nome", System.Data.SqlDbType.VarChar, Mascara_Nome);
            objSP.Adicionar_Parametro("@bkpf_copy_only", System.Data.SqlDbType.Bit, Copy_Only);
            objSP.Adicionar_Parametro("@bkpf_checksum", System.Data.SqlDbType.Bit, Checksum);
            objSP.Adicionar_Parametro("@bkpf_verificar", System.Data.SqlDbType.Bit, Verificar);
            objSP.Adicionar_Parametro("@bkpf_alerta_horas", System.Data.SqlDbType.SmallInt, Alerta_Horas);

            objSP.Adicionar_Parametro("@bkpf_compressao_nativa", System.Data.SqlDbType.TinyInt, (int)Compressao_Nativa);
            objSP.Adicionar_Parametro("@bkpf_zip", System.Data.SqlDbType.TinyInt, (int)Zip);
            objSP.Adicionar_Parametro("@bkpf_zip_nivel", System.Data.SqlDbType.TinyInt, Zip_Nivel);
            // Sends the stored form from myBkpf_zip_senha, not the deciphered Zip_Senha.
            objSP.Adicionar_Parametro("@bkpf_zip_senha", System.Data.SqlDbType.VarChar, myBkpf_zip_senha, true);

            // The text id is converted with Convert.ToInt32. This conversion runs before the try
            // block, so a non-numeric id raises its exception without translation.
            if (myBkpf_emcon_id != string.Empty)
                objSP.Adicionar_Parametro("@bkpf_emcon_id", System.Data.SqlDbType.Int, Convert.ToInt32(myBkpf_emcon_id));

            objSP.Adicionar_Parametro("@bkpf_email_para", System.Data.SqlDbType.VarChar, Email_Para, true);
            objSP.Adicionar_Parametro("@bkpf_email_quando", System.Data.SqlDbType.TinyInt, (int)Email_Quando);


            // The null-conditional lets a missing session or a blank session ID simply skip the
            // parameter.
            if (!string.IsNullOrWhiteSpace(mySessao?.ID))
                objSP.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, Convert.ToInt32(mySessao.ID));

            objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // The procedure's return value becomes ID. For a new profile, this is the point where
            // ID leaves int.MinValue.
            ID = Convert.ToInt32(objSP.Retorno_Valor);

            // The reload fills Chave, the dates and the session ids, which only _Carregar_Campos
            // sets. It also recomputes Ativo and clears the cached account and sessions.
            Carregar();
        }

        public void Excluir()
        {
            // Excluir leaves ID and every field as they were after the call.
            if (ID == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));


            Stored_Procedure objSP = new Stored_Procedure("sp_clsBackup_Perfil_Excluir");

            objSP.Adicionar_Parametro("@bkpf_id", System.Data.SqlDbType.Int, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        /// <summary>
        /// Returns false when no row matches, and in that case leaves all fields unchanged.
        /// </summary>
        public bool Carregar()
        {
            if (ID == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));


            Stored_Procedure objSP = new Stored_Procedure("sp_clsBackup_Perfil_Carregar_ID");
            objSP.Adicionar_Parametro("@bkpf_id", System.Data.SqlDbType.Int, ID);
            return _Carregar(objSP);
        }

        public bool Carregar_Por_Chave(Guid gChave)
        {
            // Validates the argument rather than the Chave property, yet the error names Chave.
            // The lookup value always comes from gChave.
            if (gChave == Guid.Empty)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Chave)));


            Stored_Procedure objSP = new Stored_Procedure("sp_clsBackup_Perfil_Carregar_Por_Chave");
            objSP.Adicionar_Parametro("@bkpf_chave", System.Data.SqlDbType.UniqueIdentifier, gChave);
            return _Carregar(objSP);
        }

        private bool _Carregar(Stored_Procedure objSP)
        {
            bool bResultado;

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // Only the first table is examined, and only its first row is copied. Any extra rows
            // are ignored.
            bResultado = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            if (bResultado)
                _Carregar_Campos(objSP.Retorno_DataSet);

            // The DataSet is disposed after its values have been copied into fields, since nothing
            // keeps a reference to it.
            objSP.Retorno_DataSet.Dispose();

            return bResultado;
        }


        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            System.Data.DataRow Linha = dsQry.Tables[0].Rows[0];

            // myCarregado is set before any column is read.
            myCarregado = true;


            ID = Convert.ToInt32(Linha["bkpf_id"]);
            Chave = (Guid)Linha["bkpf_chave"];
            Nome = Linha["bkpf_nome"].ToString();
            Descricao = Linha["bkpf_descricao"].ToString();
            // A DBNull column gives DateTime.MinValue, so the next line sets Ativo to true. A
            // stored date gives false.
            Data_Inativacao = Linha["bkpf_data_inativacao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(Linha["bkpf_data_inativacao"]);
            Ativo = Data_Inativacao == DateTime.MinValue;

            Selecao_Bases = (eSelecao_Bases)Convert.ToInt32(Linha["bkpf_selecao_bases"]);
            Pasta_Trabalho = Linha["bkpf_pasta_trabalho"].ToString();
            Mascara_Nome = Linha["bkpf_mascara_nome"].ToString();
            Copy_Only = Convert.ToBoolean(Linha["bkpf_copy_only"]);
            Checksum = Convert.ToBoolean(Linha["bkpf_checksum"]);
            // Both columns are optional in the result. A missing bkpf_verificar yields true,
            // because the || short-circuits before the column is read. A missing bkpf_alerta_horas
            // yields 26, the same value as the property initializer.
            Verificar = !Linha.Table.Columns.Contains("bkpf_verificar") || Convert.ToBoolean(Linha["bkpf_verificar"]);
            Alerta_Horas = Linha.Table.Columns.Contains("bkpf_alerta_horas") ? Convert.ToInt32(Linha["bkpf_alerta_horas"]) : 26;

            Compressao_Nativa = (eCompressao_Nativa)Convert.ToInt32(Linha["bkpf_compressao_nativa"]);
            Zip = (eZip)Convert.ToInt32(Linha["bkpf_zip"]);
            Zip_Nivel = Convert.ToInt32(Linha["bkpf_zip_nivel"]);
            // Copied raw into the field instead of through the Zip_Senha setter, so a stored value
            // is not passed through Cifrar again.
            myBkpf_zip_senha = Linha["bkpf_zip_senha"].ToString();

            myBkpf_emcon_id = Linha["bkpf_emcon_id"].ToString();
            // Clearing the cache makes the next Email_Conta read build the account for the id just
            // loaded.
            myEmail_Conta = null;

            Email_Para = Linha["bkpf_email_para"].ToString();
            Email_Quando = (eEmail_Quando)Convert.ToInt32(Linha["bkpf_email_quando"]);


            // Unlike Data_Alteracao, this column has no DBNull check, so Convert.ToDateTime needs
            // it to hold a value.
            Data_Criacao = Convert.ToDateTime(Linha["bkpf_data_criacao"]);
            Data_Alteracao = Linha["bkpf_data_alteracao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(Linha["bkpf_data_alteracao"]);
            myBkpf_criacao_sessa_id = Linha["bkpf_criacao_sessa_id"].ToString();
            // Both session caches are cleared for the same reason as the account cache.
            mySessao_Criacao = null;

            myBkpf_alteracao_sessa_id = Linha["bkpf_alteracao_sessa_id"].ToString();
            mySessao_Alteracao = null;
        }


        /// <summary>
        /// Each call queries again and returns a new list. An empty result gives an empty list, and
        /// each child is filled from its row by Carregar_Da_Linha.
        /// </summary>
        public List<clsBackup_Perfil_Base> Listar_Bases()
        {
            if (ID == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsBackup_Perfil_Base_Listar");
            objSP.Adicionar_Parametro("@bkpf_id", System.Data.SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            List<clsBackup_Perfil_Base> lstBases = new List<clsBackup_Perfil_Base>();

            foreach (System.Data.DataRow drBase in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsBackup_Perfil_Base objBase = new clsBackup_Perfil_Base(mySessao, myConexao);
                objBase.Carregar_Da_Linha(drBase);
                lstBases.Add(objBase);
            }

            objSP.Retorno_DataSet.Dispose();

            return lstBases;
        }

        /// <summary>
        /// Same pattern as Listar_Bases, producing clsBackup_Destino objects from the profile's ID.
        /// </summary>
        public List<clsBackup_Destino> Listar_Destinos()
        {
            if (ID == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsBackup_Destino_Listar");
            objSP.Adicionar_Parametro("@bkpf_id", System.Data.SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            List<clsBackup_Destino> lstDestinos = new List<clsBackup_Destino>();

            foreach (System.Data.DataRow drDestino in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsBackup_Destino objDestino = new clsBackup_Destino(mySessao, myConexao);
                objDestino.Carregar_Da_Linha(drDestino);
                lstDestinos.Add(objDestino);
            }

            objSP.Retorno_DataSet.Dispose();

            return lstDestinos;
        }

        /// <summary>
        /// Same pattern, producing clsBackup_Perfil_Responsavel objects whose person details come
        /// from the listing row.
        /// </summary>
        public List<clsBackup_Perfil_Responsavel> Listar_Responsaveis()
        {
            if (ID == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsBackup_Perfil_Responsavel_Listar");
            objSP.Adicionar_Parametro("@bkpf_id", System.Data.SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            List<clsBackup_Perfil_Responsavel> lstResponsaveis = new List<clsBackup_Perfil_Responsavel>();

            foreach (System.Data.DataRow drResponsavel in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsBackup_Perfil_Responsavel objResponsavel = new clsBackup_Perfil_Responsavel(mySessao, myConexao);
                objResponsavel.Carregar_Da_Linha(drResponsavel);
                lstResponsaveis.Add(objResponsavel);
            }

            objSP.Retorno_DataSet.Dispose();

            return lstResponsaveis;
        }


        /// <summary>
        /// The values of this enum and the three that follow are stored as TinyInt by Salvar and
        /// cast back by _Carregar_Campos, so the numbers must match stored rows.
        /// </summary>
        public enum eSelecao_Bases
        {
            Lista = 0,
            Todas_Menos_Excluidas = 1
        }

        public enum eCompressao_Nativa
        {
            Padrao_Servidor = 0,
            Ligada = 1,
            Desligada = 2
        }

        public enum eZip
        {
            Sem_Zip = 0,
            Um_Por_Base = 1,
            Unico = 2
        }

        public enum eEmail_Quando
        {
            Nao_Avisa = 0,
            Sempre = 1,
            So_Erro = 2,
            Erro_Ou_Aviso = 3
        }
    }
}

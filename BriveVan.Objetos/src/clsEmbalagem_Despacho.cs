/*
 * Maps one dispatch package record to stored procedures through the connection inherited from
 * ClasseBase: Salvar inserts or updates it, Carregar reads one row by ID into the properties, and
 * Excluir deletes it. Whether Salvar inserts or updates depends only on whether ID is blank; after
 * an insert, ID takes the key the database returned. The creation and alteration sessions are
 * stored as raw ids and turned into clsSessao objects only when their properties are first read.
 * Carregar_Todos is static and returns the whole list as a DataSet for the caller to keep.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsEmbalagem_Despacho : ClasseBase
    {
        #region Propriedades

        /// <summary>
        /// Blank or whitespace means the record has not been saved yet. The value is sent as an
        /// SqlDbType.Int parameter, so once set it must be integer text such as "42".
        /// </summary>
        public string ID { get; set; }

        public string Descricao { get; set; } = string.Empty;

        public decimal Peso_Vazio { get; set; } = 0;

        public decimal Peso_Capacidade_Maxima { get; set; } = 0; 

        public string Observacoes { get; set; } = string.Empty;

        public decimal Altura { get; set; } = 0;
        public decimal Largura { get; set; } = 0;

        public decimal Comprimento { get; set; } = 0;

        /// <summary>
        /// Raw id of the creation session, kept apart from the cached object so the session can be
        /// loaded lazily; empty means there is no session to load.
        /// </summary>
        private string myCriacao_sessa_id = string.Empty;

        /// <summary>
        /// On first read with a known id, builds and loads a clsSessao. If the connection is open
        /// it is shared; otherwise a separate connection is made from the connection string and
        /// closed right after Carregar. Returns null when the id is empty.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                if (mySessao_Criacao == null && myCriacao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myCriacao_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myCriacao_sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }
                return mySessao_Criacao;
            }
            // Keeps the raw id in step with the object, so assigning null also clears the id and
            // stops later lazy loads.
            set
            {
                mySessao_Criacao = value;
                if (mySessao_Criacao == null)
                {
                    myCriacao_sessa_id = string.Empty;
                }
                else
                {
                    myCriacao_sessa_id = mySessao_Criacao.ID;
                }
            }
        }
        private clsSessao mySessao_Criacao = null;

        public DateTime Data_Criacao { get; set; } = DateTime.MinValue;

        private string myAlteracao_sessa_id = string.Empty;

        /// <summary>
        /// Same lazy-load and shared-or-own connection rules as Sessao_Criacao, using the
        /// alteration session id.
        /// </summary>
        public clsSessao Sessao_Alteracao
        {
            get
            {
                if (mySessao_Alteracao == null && myAlteracao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
                        mySessao_Alteracao.ID = myAlteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                    }
                    else
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Alteracao.ID = myAlteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                        mySessao_Alteracao.Conexao.Fechar();
                    }
                }
                return mySessao_Alteracao;
            }
            set
            {
                mySessao_Alteracao = value;
                if (mySessao_Alteracao == null)
                {
                    myAlteracao_sessa_id = string.Empty;
                }
                else
                {
                    myAlteracao_sessa_id = mySessao_Alteracao.ID;
                }
            }
        }
        private clsSessao mySessao_Alteracao = null;

        public DateTime Data_Alteracao { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Built only in _Carregar_Campos, so changing Altura, Largura or Comprimento afterwards
        /// does not update this text.
        /// </summary>
        public string Dimensoes { get; set; } = string.Empty;

        #endregion

        #region Construtores

        /// <summary>
        /// The three constructors forward the session and, optionally, a connection string or an
        /// open connection to ClasseBase; the resulting connection is the one every method here
        /// uses.
        /// </summary>
        public clsEmbalagem_Despacho(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsEmbalagem_Despacho(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsEmbalagem_Despacho(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Salva as alterações feitas
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objStored;
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                // A blank ID selects the insert procedure, which returns the new key through the
                // @chave return parameter.
                objStored = new Stored_Procedure("sp_clsEmbalagem_Despacho_Salvar_Inserir");
                objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

                // On insert, both the creation and alteration session ids are the current
                // session's; an update sends only the alteration session.
                objStored.Adicionar_Parametro("@embds_criacao_sessa_id", SqlDbType.VarChar, this.mySessao.ID);
                objStored.Adicionar_Parametro("@embds_alteracao_sessa_id", SqlDbType.VarChar, this.mySessao.ID);
            }
            else
            {
                objStored = new Stored_Procedure("sp_clsEmbalagem_Despacho_Salvar_Atualizar");

                objStored.Adicionar_Parametro("@embds_id", SqlDbType.Int, this.ID);
                objStored.Adicionar_Parametro("@embds_alteracao_sessa_id", SqlDbType.VarChar, this.mySessao.ID);
            }

            // These content fields are added for both procedures, after the branch-specific
            // parameters.
            objStored.Adicionar_Parametro("@embds_descricao", SqlDbType.VarChar, this.Descricao);
            objStored.Adicionar_Parametro("@embds_peso_vazio", SqlDbType.Decimal, this.Peso_Vazio);
            objStored.Adicionar_Parametro("@embds_peso_capacidade_max", SqlDbType.Decimal, this.Peso_Capacidade_Maxima);
            objStored.Adicionar_Parametro("@embds_observacoes", SqlDbType.VarChar, this.Observacoes);
            objStored.Adicionar_Parametro("@embds_altura", SqlDbType.Decimal, this.Altura);
            objStored.Adicionar_Parametro("@embds_largura", SqlDbType.Decimal, this.Largura);
            objStored.Adicionar_Parametro("@embds_comprimento", SqlDbType.Decimal, this.Comprimento);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception exErro)
            {
                // Any database error is converted by Erros.Traduzir_Erro and rethrown, so on
                // failure ID stays blank and the object is not marked as loaded.
                throw Erros.Traduzir_Erro(exErro);
            }

            //Carrega o objeto caso seja inserção
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                // Reached only after an insert succeeds: ID is still blank here because nothing
                // above changes it, so the returned key becomes the ID and a second Salvar will
                // update instead of insert.
                this.ID = objStored.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }

        public bool Carregar()
        {
            Stored_Procedure objStored;

            //Verifica se o código foi preenchido
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                // Fails before any database call when there is no key to look up.
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            objStored = new Stored_Procedure("sp_clsEmbalagem_Despacho_Carregar_ID");

            objStored.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, this.ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }

            // With no row, the properties keep their current values and the method only returns
            // false.
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objStored.Retorno_DataSet);
            }

            bool bRetorno = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is used only inside this method, so it is disposed once the row count
            // has been read.
            objStored.Retorno_DataSet.Dispose();
            objStored = null;

            return bRetorno;
        }

        public void Excluir()
        {

            //Verifica se o código foi preenchido
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsEmbalagem_Despacho_Excluir");

            objStored.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, this.ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }

        }

        /// <summary>
        /// Preenche as propriedades com os valores do data set passado no parametro
        /// </summary>
        /// <param name="dsQry">DataSet com os dados da embalagem</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            // Reads only the first row of the first table; any other rows are ignored.
            this.ID = dsQry.Tables[0].Rows[0]["embds_id"].ToString();
            this.Descricao = dsQry.Tables[0].Rows[0]["embds_descricao"].ToString();
            this.Peso_Vazio = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["embds_peso_vazio"]);
            this.Peso_Capacidade_Maxima = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["embds_peso_capacidade_max"]);
            this.Observacoes = dsQry.Tables[0].Rows[0]["embds_observacoes"].ToString();
            this.Altura = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["embds_altura"]);
            this.Largura = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["embds_largura"]);
            this.Comprimento = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["embds_comprimento"]);
            // The order matters: the setter with null clears both the cached session and its id,
            // and only then is the raw id stored. Reversing the two lines would wipe the id. The
            // session is not loaded here but on its first read.
            this.Sessao_Criacao = null;
            this.myCriacao_sessa_id = dsQry.Tables[0].Rows[0]["embds_criacao_sessa_id"].ToString();
            this.Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["embds_data_criacao"]);
            this.Sessao_Alteracao = null;
            this.myAlteracao_sessa_id = dsQry.Tables[0].Rows[0]["embds_alteracao_sessa_id"].ToString();
            this.Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["embds_data_alteracao"]);
            // Each value is formatted with "n2" in the current culture. For example, 1.5, 0.8 and
            // 2 become "1.50 M X 0.80 M X 2.00 M" under a culture that uses a point as the decimal
            // mark.
            this.Dimensoes = Altura.ToString("n2") + " M X " + Largura.ToString("n2") + " M X " + Comprimento.ToString("n2") + " M";
        }

        /// <summary>
        /// Static and tied to the connection passed in rather than to any instance, so it can list
        /// packages without creating an object.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objStored;

            objStored = new Stored_Procedure("sp_clsEmbalagem_Despacho_Carregar_Todos");

            objConexao.Carregar_Stored_Procedure(objStored);

            // The DataSet is returned without being disposed, so the caller owns it.
            return objStored.Retorno_DataSet;

        }

        #endregion
    }
}

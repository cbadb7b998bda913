/*
 * Keeps the header of a shipping manifest in the database through stored procedures. Salvar
 * inserts or updates depending on whether ID is still int.MinValue. Carregar reads one row, and
 * _Carregar_Campos copies it, keeping the carrier key and the creation and alteration session keys
 * as raw strings. Transportadora, Sessao_Criacao and Sessao_Alteracao load their objects lazily on
 * first read. They reuse this object's connection when it is open, and otherwise open one from the
 * connection string and close it after loading. The methods that add an own invoice or a loose
 * item report failures as a returned Exception instead of throwing it.
 */
using System;
using CALTARIX.Extensions;
using System.Data;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsRomaneio_Embarque : ClasseBase
    {
        #region Enum

        /// <summary>
        /// Tipo is sent only by the insert procedure, so changing it on an already saved manifest
        /// is not persisted by Salvar.
        /// </summary>
        public enum eTipo
        {
            Saida = 0,
            Entrada = 1
        }
        #endregion

        #region Propriedades Nativas

        public System.DateTime Emissao { get; set; }

        /// <summary>
        /// Set only from the database row in _Carregar_Campos.
        /// </summary>
        public System.DateTime Data_Alteracao { get; private set; }

        /// <summary>
        /// int.MinValue means not yet saved. Salvar inserts in that case and Carregar throws.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        public eTipo Tipo { get; set; } = eTipo.Saida;

        public string Motorista_Nome { get; set; } = string.Empty;

        public string Motorista_CPF { get; set; } = string.Empty;

        public string Motorista_RG { get; set; } = string.Empty;

        public string Veiculo_Modelo { get; set; } = string.Empty;

        public string Veiculo_Placa { get; set; } = string.Empty;

        public string Observacoes { get; set; } = string.Empty;
        #endregion

        #region Propriedades Externas

        /// <summary>
        /// Read-only view of the carrier key. It changes only through the Transportadora setter or
        /// a load.
        /// </summary>
        public string Transportadora_ID { get => myRoemb_carr_fkey; }
        private string myRoemb_carr_fkey = string.Empty;

        public clsTransportadora Transportadora
        {
            get
            {
                // The carrier is loaded only when nothing is cached and the key is not blank.
                // Later reads return the cached object until _Carregar_Campos clears it.
                if (myTransportadora == null && !myRoemb_carr_fkey.IsNullOrWhiteSpace())
                {
                    // An open connection is shared so the load runs on it. Otherwise the carrier
                    // gets its own connection from the string and closes it after Carregar, so no
                    // extra connection stays open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTransportadora = new clsTransportadora(this.mySessao, this.myConexao);
                        myTransportadora.ID = myRoemb_carr_fkey;
                        myTransportadora.Carregar();
                    }
                    else
                    {
                        myTransportadora = new clsTransportadora(this.mySessao, this.myConexao.String_Conexao);
                        myTransportadora.ID = myRoemb_carr_fkey;
                        myTransportadora.Carregar();
                        myTransportadora.Conexao.Fechar();
                    }
                }
                return myTransportadora;
            }
            set
            {
                this.myTransportadora = value;
                // The key is copied when the object is assigned. A later change to that object's
                // ID is not seen here.
                if (value != null) this.myRoemb_carr_fkey = myTransportadora.ID;
                else this.myRoemb_carr_fkey = string.Empty;
            }
        }
        private clsTransportadora myTransportadora = null;

        public clsSessao Sessao_Criacao
        {
            get
            {
                // Unlike Transportadora, this compares with the empty string only, so a whitespace
                // key still triggers a load. The session is built with this object's user.
                if (mySessao_Criacao == null && this.myCriacao_Sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(this.myUsuario, this.myConexao);
                        mySessao_Criacao.ID = myCriacao_Sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(this.myUsuario, this.myConexao.String_Conexao);
                        mySessao_Criacao.ID = myCriacao_Sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }
                return mySessao_Criacao;
            }
            set
            {
                mySessao_Criacao = value;
                if (value != null) myCriacao_Sessa_id = mySessao_Criacao.ID;
                else myCriacao_Sessa_id = string.Empty;
            }
        }
        private string myCriacao_Sessa_id = string.Empty;
        private clsSessao mySessao_Criacao = null;

        public clsSessao Sessao_Alteracao
        {
            get
            {
                // Same lazy pattern as Sessao_Criacao, using the alteration session key.
                if (mySessao_Alteracao == null && this.myAlteracao_Sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Alteracao = new clsSessao(this.myUsuario, this.myConexao);
                        mySessao_Alteracao.ID = myAlteracao_Sessa_id;
                        mySessao_Alteracao.Carregar();
                    }
                    else
                    {
                        mySessao_Alteracao = new clsSessao(this.myUsuario, this.myConexao.String_Conexao);
                        mySessao_Alteracao.ID = myAlteracao_Sessa_id;
                        mySessao_Alteracao.Carregar();
                        mySessao_Alteracao.Conexao.Fechar();
                    }
                }
                return mySessao_Alteracao;
            }
            set
            {
                mySessao_Alteracao = value;
                if (value != null) myAlteracao_Sessa_id = mySessao_Alteracao.ID;
                else myAlteracao_Sessa_id = string.Empty;
            }
        }
        private string myAlteracao_Sessa_id = string.Empty;
        private clsSessao mySessao_Alteracao = null;
        #endregion

        #region Construtores
        public clsRomaneio_Embarque(clsSessao objSessao) : base(objSessao) { }
        public clsRomaneio_Embarque(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsRomaneio_Embarque(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        public void Salvar()
        {
            CALTARIX.Stored_Procedure objSP;

            if (this.ID == int.MinValue)
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsRomaneio_Embarque_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objSP.Adicionar_Parametro("@roemb_tipo", SqlDbType.Int, Convert.ToInt16(this.Tipo));
            }
            else
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsRomaneio_Embarque_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@roemb_id", SqlDbType.Int, this.ID);
            }
            objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, this.mySessao.ID);
            // A blank carrier key is stored as NULL instead of an empty string.
            if (!myRoemb_carr_fkey.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@roemb_carr_fkey", SqlDbType.Char, myRoemb_carr_fkey);
            else
                objSP.Adicionar_Parametro("@roemb_carr_fkey", SqlDbType.Char, DBNull.Value);

            objSP.Adicionar_Parametro("@roemb_motorista_nome", SqlDbType.VarChar, this.Motorista_Nome);
            // Only the CPF passes through CALTARIX_Pegar_Numeros before saving. The other text
            // fields go exactly as set.
            objSP.Adicionar_Parametro("@roemb_motorista_cpf", SqlDbType.VarChar, this.Motorista_CPF.CALTARIX_Pegar_Numeros());
            objSP.Adicionar_Parametro("@roemb_motorista_rg", SqlDbType.VarChar, this.Motorista_RG);
            objSP.Adicionar_Parametro("@roemb_veiculo_modelo", SqlDbType.VarChar, this.Veiculo_Modelo);
            objSP.Adicionar_Parametro("@roemb_veiculo_placa", SqlDbType.VarChar, this.Veiculo_Placa);
            objSP.Adicionar_Parametro("@roemb_observacoes", SqlDbType.VarChar, this.Observacoes);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception exErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro);
            }

            // Only an insert takes its ID from @chave and marks the object loaded. Salvar never
            // reloads, so Emissao and Data_Alteracao keep their earlier values until Carregar is
            // called.
            if (this.ID == int.MinValue)
            {
                this.ID = Convert.ToInt32(objSP.Retorno_Valor);
                this.myCarregado = true;
            }
        }

        public bool Carregar()
        {
            if (this.ID == int.MinValue)
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsRomaneio_Embarque_Carregar_ID");
            objSP.Adicionar_Parametro("@roemb_id", SqlDbType.Int, this.ID);
            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro);
            }

            // Fields are copied only when a row exists. A missing row returns false and leaves the
            // object unchanged.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            return bRetorno;
        }

        /// <summary>
        /// Needs at least one row in table 0. It reads only the first row.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            this.myCarregado = true;

            this.ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["roemb_id"]);
            this.Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["roemb_data_emissao"]);
            this.Motorista_Nome = dsQry.Tables[0].Rows[0]["roemb_motorista_nome"].ToString();
            this.Motorista_CPF = dsQry.Tables[0].Rows[0]["roemb_motorista_cpf"].ToString();
            this.Motorista_RG = dsQry.Tables[0].Rows[0]["roemb_motorista_rg"].ToString();
            this.Veiculo_Modelo = dsQry.Tables[0].Rows[0]["roemb_veiculo_modelo"].ToString();
            this.Veiculo_Placa = dsQry.Tables[0].Rows[0]["roemb_veiculo_placa"].ToString();
            this.Observacoes = dsQry.Tables[0].Rows[0]["roemb_observacoes"].ToString();

            this.myRoemb_carr_fkey = dsQry.Tables[0].Rows[0]["roemb_carr_fkey"].ToString();
            // The cached carrier and sessions are cleared, so the lazy getters load again for the
            // new keys instead of returning objects tied to the old ones.
            this.myTransportadora = null;

            this.myCriacao_Sessa_id = dsQry.Tables[0].Rows[0]["roemb_sessa_criacao"].ToString();
            this.mySessao_Criacao = null;

            this.myAlteracao_Sessa_id = dsQry.Tables[0].Rows[0]["roemb_sessa_alteracao"].ToString();
            this.mySessao_Alteracao = null;

            this.Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["roemb_data_alteracao"]);
            // The stored number is cast without a range check, so a value outside Saida/Entrada is
            // kept as an unnamed eTipo.
            this.Tipo = (eTipo)Convert.ToInt16(dsQry.Tables[0].Rows[0]["roemb_tipo"]);
        }

        #region Outros
        /// <summary>
        /// Busca uma nota fiscal própria pela chave de acesso e adiciona no romaneio.
        /// </summary>
        /// <param name="sChave">Chave de acesso da nota</param>
        public Exception Adicionar_Nota_Fiscal_Propria_Por_Chave_Acesso(string sChave)
        {
            // A null return means success. Lookup and database failures are caught and returned as
            // the Exception instead of being thrown.
            try
            {
                clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(this.mySessao, this.myConexao);
                objNota_Fiscal.Nota_Fiscal_Eletronica = new clsNota_Fiscal_Eletronica();
                objNota_Fiscal.Nota_Fiscal_Eletronica.Chave_Acesso = new NFe.clsChave_Acesso()
                                                                     { Chave_Acesso = sChave };

                // When the key matches no invoice, a message exception is returned and nothing is
                // added.
                if (objNota_Fiscal.Carregar_Por_Chave_Acesso())
                {
                    return this._Adicionar_Nota_Fiscal_Propria(objNota_Fiscal);
                }
                return new MensagemInformativa_Exception("Chave de acesso não encontrada");
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Adiciona uma nota fiscal própria no romaneio
        /// </summary>
        /// <param name="objNota_Fiscal">Objeto de nota fiscal própria</param>
        private Exception _Adicionar_Nota_Fiscal_Propria(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            // Any invoice already linked to a manifest is rejected, this one included. The message
            // shows that manifest's number and its Emissao as dd/MM/yyyy.
            if (objNota_Fiscal.Romaneio_Embarque_ID != int.MinValue)
            {
                return new MensagemInformativa_Exception($"Esta nota fiscal já foi referenciada no romaneio Número { objNota_Fiscal.Romaneio_Embarque.ID } de { objNota_Fiscal.Romaneio_Embarque.Emissao:dd/MM/yyyy}");
            }
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsRomaneio_Embarque_Adicionar_Nota_Fiscal_Propria");
            objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, this.mySessao.ID);
            objSP.Adicionar_Parametro("@roemb_id", SqlDbType.Int, this.ID);
            objSP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objNota_Fiscal.ID);

            // There is no try block here. A database error propagates to
            // Adicionar_Nota_Fiscal_Propria_Por_Chave_Acesso, whose catch returns it.
            this.myConexao.Executar_Stored_Procedure(objSP);
            return null;
        }

        /// <summary>
        /// Adiciona um item avulso (sem nota fiscal) no romaneio
        /// </summary>
        /// <param name="produto">Produto a ser adicionado</param>
        /// <param name="quantidade">Quantidade do item</param>
        /// <param name="observacoes">Observações sobre o item</param>
        public Exception Adicionar_Item_Avulso(clsProduto produto, decimal quantidade, string observacoes = "")
        {
            // Any failure is returned instead of thrown, including a null produto, which fails
            // when Pkey is read. Null means the item was added.
            try
            {
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsRomaneio_Embarque_Adicionar_Item_Avulso");
                objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, this.mySessao.ID);
                objSP.Adicionar_Parametro("@roemb_id", SqlDbType.Int, this.ID);
                objSP.Adicionar_Parametro("@roemi_prod_fkey", SqlDbType.VarChar, produto.Pkey);
                objSP.Adicionar_Parametro("@roemi_quantidade", SqlDbType.Decimal, quantidade);
                objSP.Adicionar_Parametro("@roemi_observacoes", SqlDbType.VarChar, observacoes);

                this.myConexao.Executar_Stored_Procedure(objSP);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
        #endregion
    }
}

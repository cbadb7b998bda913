/*
 * Represents a shipping slip with driver, vehicle and carrier data, saved and loaded through
 * stored procedures. Salvar inserts or updates depending on whether ID is still int.MinValue, and
 * stores the returned key. Carregar fills the fields and clears the cached carrier and session
 * objects; the Transportadora, Sessao_Criacao and Sessao_Alteracao getters then load those on
 * demand from the stored keys. Invoices and loose items are attached by separate procedures that
 * send the current ID, so they belong after Salvar or Carregar has set it, and they return any
 * exception instead of throwing it.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;
using BriveVan.Objetos.NFe;

namespace BriveVan.Objetos
{
    public class clsRomaneio_Embarque : ClasseBase
    {
        #region Declarações

        /// <summary>
        /// Stored as roemb_tipo, with Saida as 0 and Entrada as 1; Salvar writes it only on insert.
        /// </summary>
        public enum eTipo
        {
            Saida = 0,
            Entrada = 1
        }

        public eTipo Tipo { get; set; }

        #endregion

        #region Campos da tela Parte de embarque
        /// <summary>
        /// int.MinValue means not yet saved: Salvar inserts in that case and Carregar refuses to
        /// run.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        /// <summary>
        /// Carrier key that Transportadora loads from and Salvar sends; the Transportadora setter
        /// keeps it in step with the object.
        /// </summary>
        string myRoemb_carr_fkey = string.Empty;
        clsTransportadora myTransportadora = null;
        public DateTime Emissao { get; set; }
        public DateTime Data_Alteracao { get; private set; }
        /// <summary>
        /// Session keys come from the database; the matching objects stay null until their getters
        /// are used.
        /// </summary>
        string myCriacao_Sessa_id = string.Empty;
        clsSessao mySessao_Criacao = null;
        string myAlteracao_Sessa_id = string.Empty;
        clsSessao mySessao_Alteracao = null;
        public string Transportadora_ID => myRoemb_carr_fkey;
        public clsTransportadora Transportadora
        {
            get
            {
                // Loads once and then caches the object; a blank key leaves the result null.
                if (myTransportadora == null && !myRoemb_carr_fkey.IsNullOrWhiteSpace())
                {
                    // When the shared connection is open it is reused. Otherwise the carrier gets
                    // its own connection from the connection string, which is closed right after
                    // loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTransportadora = new clsTransportadora(mySessao, myConexao);
                        myTransportadora.ID = myRoemb_carr_fkey;
                        myTransportadora.Carregar();
                    }
                    else
                    {
                        myTransportadora = new clsTransportadora(mySessao, myConexao.String_Conexao);
                        myTransportadora.ID = myRoemb_carr_fkey;
                        myTransportadora.Carregar();
                        myTransportadora.Conexao.Fechar();
                    }
                }
                return myTransportadora;
            }
            set
            {
                // Setting null clears the key, so the next Salvar sends DBNull for the carrier.
                myTransportadora = value;
                if (value != null)
                    myRoemb_carr_fkey = myTransportadora.ID;
                else
                    myRoemb_carr_fkey = string.Empty;
            }
        }
        public clsSessao Sessao_Criacao
        {
            get
            {
                // Same lazy load as Transportadora, but built from myUsuario and checked only
                // against an empty string.
                if (mySessao_Criacao == null && myCriacao_Sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myCriacao_Sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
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
                if (value != null)
                    myCriacao_Sessa_id = mySessao_Criacao.ID;
                else
                    myCriacao_Sessa_id = string.Empty;
            }
        }
        public clsSessao Sessao_Alteracao
        {
            get
            {
                // Mirrors Sessao_Criacao, using the session key of the last change.
                if (mySessao_Alteracao == null && myAlteracao_Sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
                        mySessao_Alteracao.ID = myAlteracao_Sessa_id;
                        mySessao_Alteracao.Carregar();
                    }
                    else
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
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
                if (value != null)
                    myAlteracao_Sessa_id = mySessao_Alteracao.ID;
                else
                    myAlteracao_Sessa_id = string.Empty;
            }
        }
        public string Motorista_Nome { get; set; } = string.Empty;
        public string Motorista_CPF { get; set; } = string.Empty;
        public string Motorista_RG { get; set; } = string.Empty;
        public string Veiculo_Modelo { get; set; } = string.Empty;
        public string Veiculo_Placa { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        #endregion

        #region Construtores da classe
        public clsRomaneio_Embarque(clsSessao objSessao) : base(objSessao) { }
        public clsRomaneio_Embarque(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsRomaneio_Embarque(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos
        /// <summary>
        /// Salvar os dados da parte de embarque
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure SP;
            // The insert procedure gets a return parameter for the new key plus the type. The
            // update procedure gets the existing ID and no type, so a changed Tipo is not written
            // by an update.
            if (ID == int.MinValue)
            {
                //INSERT
                SP = new Stored_Procedure("sp_clsRomaneio_Embarque_Salvar_Inserir");
                SP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                SP.Adicionar_Parametro("@roemb_tipo", SqlDbType.Int, Convert.ToInt16(Tipo), false);
            }
            else
            {
                //UPDATE
                SP = new Stored_Procedure("sp_clsRomaneio_Embarque_Salvar_Atualizar");
                SP.Adicionar_Parametro("@roemb_id", SqlDbType.Int, ID, false);
            }
            // The current session's ID is sent on both paths.
            SP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);
            // A blank carrier key is sent as NULL rather than as an empty string.
            if (!myRoemb_carr_fkey.IsNullOrWhiteSpace())
                SP.Adicionar_Parametro("@roemb_carr_fkey", SqlDbType.Char, myRoemb_carr_fkey, false);
            else
                SP.Adicionar_Parametro("@roemb_carr_fkey", SqlDbType.Char, DBNull.Value, false);
            SP.Adicionar_Parametro("@roemb_motorista_nome", SqlDbType.VarChar, Motorista_Nome, false);
            SP.Adicionar_Parametro("@roemb_motorista_cpf", SqlDbType.VarChar, Motorista_CPF.CALTARIX_Pegar_Numeros(), false);
            SP.Adicionar_Parametro("@roemb_motorista_rg", SqlDbType.VarChar, Motorista_RG, false);
            SP.Adicionar_Parametro("@roemb_veiculo_modelo", SqlDbType.VarChar, Veiculo_Modelo, false);
            SP.Adicionar_Parametro("@roemb_veiculo_placa", SqlDbType.VarChar, Veiculo_Placa, false);
            // Neither path sends Emissao; Carregar only reads it back.
            SP.Adicionar_Parametro("@roemb_observacoes", SqlDbType.VarChar, Observacoes, false);

            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception E)
            {
                throw Erros.Traduzir_Erro(E);
            }

            // Only an insert takes the returned key. Emissao, Data_Alteracao and the session keys
            // stay as they were until Carregar is called.
            if (ID == int.MinValue)
            {
                ID = Convert.ToInt32(SP.Retorno_Valor);
                myCarregado = true;
            }
        }

        public bool Carregar()
        {
            // Fails before any database access if the slip has not been saved.
            if (ID == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure SP = new Stored_Procedure("sp_clsRomaneio_Embarque_Carregar_ID");
            SP.Adicionar_Parametro("@roemb_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception E)
            {
                throw Erros.Traduzir_Erro(E);
            }

            // With no matching row, the fields keep their current values and false is returned.
            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(SP.Retorno_DataSet);
            bool Retorno = SP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed only after the fields have been copied out of it.
            SP.Retorno_DataSet.Dispose();

            return Retorno;
        }

        void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["roemb_id"]);
            Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["roemb_data_emissao"]);
            Motorista_Nome = dsQry.Tables[0].Rows[0]["roemb_motorista_nome"].ToString();
            Motorista_CPF = dsQry.Tables[0].Rows[0]["roemb_motorista_cpf"].ToString();
            Motorista_RG = dsQry.Tables[0].Rows[0]["roemb_motorista_rg"].ToString();
            Veiculo_Modelo = dsQry.Tables[0].Rows[0]["roemb_veiculo_modelo"].ToString();
            Veiculo_Placa = dsQry.Tables[0].Rows[0]["roemb_veiculo_placa"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["roemb_observacoes"].ToString();
            // Each key is stored and its cached object reset to null, so the lazy getters load the
            // object for the new key instead of one left over from before.
            myRoemb_carr_fkey = dsQry.Tables[0].Rows[0]["roemb_carr_fkey"].ToString();
            myTransportadora = null;
            myCriacao_Sessa_id = dsQry.Tables[0].Rows[0]["roemb_sessa_criacao"].ToString();
            mySessao_Criacao = null;
            myAlteracao_Sessa_id = dsQry.Tables[0].Rows[0]["roemb_sessa_alteracao"].ToString();
            mySessao_Alteracao = null;
            Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["roemb_data_alteracao"]);
            // roemb_tipo is cast straight to eTipo, so a value other than 0 or 1 gives an unnamed
            // enum value rather than an error.
            Tipo = (eTipo)Convert.ToInt16(dsQry.Tables[0].Rows[0]["roemb_tipo"]);
        }

        /// <summary>
        /// Adiciona a esta parte de embarque a nota fiscal própria da chave de acesso informada. Devolve a exceção ocorrida, ou null se deu certo.
        /// </summary>
        public System.Exception Adicionar_Nota_Fiscal_Propria_Por_Chave_Acesso(string sChave)
        {
            // Any failure is caught and returned, whether it comes from loading the invoice, the
            // duplicate check or the procedure. Null means the invoice was attached, so callers
            // must check the result.
            try
            {
                // Only the access key is filled in before loading; Carregar_Por_Chave_Acesso looks
                // the invoice up by it.
                var objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
                objNota_Fiscal.Nota_Fiscal_Eletronica = new clsNota_Fiscal_Eletronica();
                objNota_Fiscal.Nota_Fiscal_Eletronica.Chave_Acesso = new clsChave_Acesso { Chave_Acesso = sChave };

                // A lookup that finds nothing returns an informational exception; a found invoice
                // goes on to the duplicate check and the attach step.
                if (objNota_Fiscal.Carregar_Por_Chave_Acesso())
                    return _Adicionar_Nota_Fiscal_Propria(objNota_Fiscal);
                else
                    return new MensagemInformativa_Exception("Chave de acesso não encontrada");
            }
            catch (Exception E)
            {
                return E;
            }
        }

        ///<inheritdoc cref="Adicionar_Nota_Fiscal_Propria_Por_Chave_Acesso(string)"/>
        System.Exception _Adicionar_Nota_Fiscal_Propria(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            // Any slip ID other than int.MinValue blocks the attach, even when it is this same
            // slip. The message names that slip's number and its Emissao formatted as dd/MM/yyyy.
            if (objNota_Fiscal.Romaneio_Embarque_ID != int.MinValue)
                return new MensagemInformativa_Exception($"Esta nota fiscal já foi referenciada no romaneio Número {objNota_Fiscal.Romaneio_Embarque.ID} de {objNota_Fiscal.Romaneio_Embarque.Emissao:dd/MM/yyyy}");

            Stored_Procedure objSP = new Stored_Procedure("sp_clsRomaneio_Embarque_Adicionar_Nota_Fiscal_Propria");
            objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);
            objSP.Adicionar_Parametro("@roemb_id", SqlDbType.Int, ID, false);
            objSP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objNota_Fiscal.ID, false);
            // Errors from this call are not caught here. The catch in
            // Adicionar_Nota_Fiscal_Propria_Por_Chave_Acesso turns them into the returned
            // exception without passing them through Erros.Traduzir_Erro.
            myConexao.Executar_Stored_Procedure(objSP);

            return null;
        }

        /// <summary>
        /// Attaches a product quantity that is not tied to an invoice. Like the invoice method, it
        /// returns the exception or null, so a null produto yields a returned
        /// NullReferenceException.
        /// </summary>
        public Exception Adicionar_Item_Avulso(clsProduto produto, decimal quantidade, string observacoes = "")
        {
            try
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_clsRomaneio_Embarque_Adicionar_Item_Avulso");
                objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);
                objSP.Adicionar_Parametro("@roemb_id", SqlDbType.Int, ID, false);
                objSP.Adicionar_Parametro("@roemi_prod_fkey", SqlDbType.VarChar, produto.Pkey, false);
                // quantidade and observacoes are passed along unchecked; when observacoes is
                // omitted, an empty string is sent.
                objSP.Adicionar_Parametro("@roemi_quantidade", SqlDbType.Decimal, quantidade, false);
                objSP.Adicionar_Parametro("@roemi_observacoes", SqlDbType.VarChar, observacoes, false);
                myConexao.Executar_Stored_Procedure(objSP);

                return null;
            }
            catch (Exception E)
            {
                return E;
            }
        }
        #endregion
    }
}

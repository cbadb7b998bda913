/*
 * Holds one romaneio record, with driver, vehicle, carrier and notes, and saves or loads it
 * through stored procedures keyed by an integer ID, where int.MinValue means not yet inserted. The
 * carrier and the sessions that created and last altered the record are kept as key strings. They
 * only become objects on the first read of their properties, each reusing the open shared
 * connection or opening and then closing its own. Salvar sends the current session with every
 * insert or update, and Carregar fills the fields and clears the cached related objects. Invoices
 * are linked by access key through a method that returns problems as exception objects instead of
 * throwing them.
 */
using System;
using System.Data;
using EVRANO;
using BriveVan.Objetos.NFe;
using CALTARIX.Std.Extensions;
using CALTARIX.Exceptions;
using static BriveVan.Objetos.clsNota_Fiscal_Propria;

namespace BriveVan.Objetos
{
    public class clsRomaneio_Embarque : ClasseBase
    {
        #region Atributos internos

        /// <summary>
        /// Carrier key from roemb_carr_fkey; empty or whitespace means none, and Salvar then sends
        /// DBNull.
        /// </summary>
        private string myRoemb_carr_fkey = string.Empty;
        private clsTransportadora myTransportadora = null;

        /// <summary>
        /// Session keys are only read from the database by _Carregar_Campos; Salvar never sends
        /// them, so setting Sessao_Criacao or Sessao_Alteracao does not change what is stored.
        /// </summary>
        private string myCriacao_Sessa_id = string.Empty;
        private clsSessao mySessao_Criacao = null;
        private string myAlteracao_Sessa_id = string.Empty;
        private clsSessao mySessao_Alteracao = null;

        #endregion

        #region Propriedades

        public int ID { get; set; } = int.MinValue;
        /// <summary>
        /// Emissao and Data_Alteracao are not sent by Salvar; their values come only from loading.
        /// </summary>
        public DateTime Emissao { get; set; }
        public DateTime Data_Alteracao { get; private set; }
        public string Motorista_Nome { get; set; } = string.Empty;
        public string Motorista_CPF { get; set; } = string.Empty;
        public string Motorista_RG { get; set; } = string.Empty;
        public string Veiculo_Modelo { get; set; } = string.Empty;
        public string Veiculo_Placa { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;

        public string Transportadora_ID
        {
            get => myRoemb_carr_fkey;
        }

        /// <summary>
        /// Loads the carrier on first read when a non-blank key is set, and returns null otherwise.
        /// An open shared connection is reused; if it is not open, the carrier opens its own from
        /// the connection string and closes it after loading.
        /// </summary>
        public clsTransportadora Transportadora
        {
            get
            {
                if (myTransportadora == null && !myRoemb_carr_fkey.IsNullOrWhiteSpace()) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myTransportadora = new clsTransportadora(mySessao, myConexao);
                        myTransportadora.ID = myRoemb_carr_fkey;
                        myTransportadora.Carregar();
                    }
                    else {
                        myTransportadora = new clsTransportadora(mySessao, myConexao.String_Conexao);
                        myTransportadora.ID = myRoemb_carr_fkey;
                        myTransportadora.Carregar();
                        myTransportadora.Conexao.Fechar();
                    }
                }
                
                return myTransportadora;
            }
            // Keeps the key in step with the object; null clears the key.
            set
            {
                myTransportadora = value;
                if (value != null) 
                    myRoemb_carr_fkey = myTransportadora.ID;
                else
                    myRoemb_carr_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Loads the creating session on first read, built with myUsuario from ClasseBase,
        /// following the same open-connection rule as Transportadora. Returns null when no key was
        /// loaded.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                if (mySessao_Criacao == null && myCriacao_Sessa_id != string.Empty) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myCriacao_Sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myCriacao_Sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }

                return mySessao_Criacao;
            }
            // Updates the key with the object; null clears it.
            set
            {
                mySessao_Criacao = value;
                if (value != null)
                    myCriacao_Sessa_id = mySessao_Criacao.ID;
                else
                    myCriacao_Sessa_id = string.Empty;
            }
        }

        /// <summary>
        /// Same lazy load as Sessao_Criacao, for the session that last altered the record.
        /// </summary>
        public clsSessao Sessao_Alteracao
        {
            get
            {
                if (mySessao_Alteracao == null && myAlteracao_Sessa_id != string.Empty) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
                        mySessao_Alteracao.ID = myAlteracao_Sessa_id;
                        mySessao_Alteracao.Carregar();
                    }
                    else {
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
                // Updates the key with the object; null clears it.
                mySessao_Alteracao = value;
                if (value != null)
                    myAlteracao_Sessa_id = mySessao_Alteracao.ID;
                else
                    myAlteracao_Sessa_id = string.Empty;
            }
        }

        #endregion

        #region Construtor

        public clsRomaneio_Embarque(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsRomaneio_Embarque(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsRomaneio_Embarque(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Métodos

        public void Salvar()
        {
            Stored_Procedure objSP;
            if (ID == int.MinValue) {
                objSP = new Stored_Procedure("sp_clsRomaneio_Embarque_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else {
                objSP = new Stored_Procedure("sp_clsRomaneio_Embarque_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@roemb_id", SqlDbType.Int, this.ID, false);
            }

            objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, base.mySessao.ID, false);
            if (!myRoemb_carr_fkey.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@roemb_carr_fkey", SqlDbType.Char, this.myRoemb_carr_fkey, false);
            else
                objSP.Adicionar_Parametro("@roemb_carr_fkey", SqlDbType.Char, DBNull.Value, false);
            objSP.Adicionar_Parametro("@roemb_motorista_nome", SqlDbType.VarChar, this.Motorista_Nome, false);
            // The CPF is passed through CALTARIX_Pegar_Numeros before saving, so the stored value can
            // differ from what Motorista_CPF held.
            objSP.Adicionar_Parametro("@roemb_motorista_cpf", SqlDbType.VarChar, this.Motorista_CPF.CALTARIX_Pegar_Numeros(), false);
            objSP.Adicionar_Parametro("@roemb_motorista_rg", SqlDbType.VarChar, this.Motorista_RG, false);
            objSP.Adicionar_Parametro("@roemb_veiculo_modelo", SqlDbType.VarChar, this.Veiculo_Modelo, false);
            objSP.Adicionar_Parametro("@roemb_veiculo_placa", SqlDbType.VarChar, this.Veiculo_Placa, false);
            objSP.Adicionar_Parametro("@roemb_observacoes", SqlDbType.VarChar, this.Observacoes, false);

            try {
                this.myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception objException) {
                throw Erros.Traduzir_Erro(objException);
            }

            // After an insert the new key comes from @chave. myCarregado is set only on this path,
            // so an update leaves the flag as it was.
            if (this.ID == int.MinValue) {
                this.ID = Convert.ToInt32(objSP.Retorno_Valor);
                myCarregado = true;
            }
        }

        /// <summary>
        /// Reads the record by ID and returns whether a row came back; with no row the properties
        /// keep their values. Throws a translated exception while ID is int.MinValue.
        /// </summary>
        public bool Carregar()
        {
            if (ID == int.MinValue) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsRomaneio_Embarque_Carregar_ID");
            objSP.Adicionar_Parametro("@roemb_id", SqlDbType.Int, this.ID, false);

            try {
                this.myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.TABELAS);
            }
            catch (Exception objException) {
                throw Erros.Traduzir_Erro(objException);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                this._Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            return bRetorno;
        }

        /// <summary>
        /// Copies the first row of the first table. Emission and alteration dates are converted
        /// directly, so a null in either would throw; text columns that are null become empty
        /// strings.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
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

            myRoemb_carr_fkey = dsQry.Tables[0].Rows[0]["roemb_carr_fkey"].ToString();
            // Each cached object is cleared along with its key, so the next property read loads
            // the one that matches this row.
            this.myTransportadora = null;

            this.myCriacao_Sessa_id = dsQry.Tables[0].Rows[0]["roemb_sessa_criacao"].ToString();
            this.mySessao_Criacao = null;
            this.myAlteracao_Sessa_id = dsQry.Tables[0].Rows[0]["roemb_sessa_alteracao"].ToString();
            this.mySessao_Alteracao = null;
            Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["roemb_data_alteracao"]);
        }

        /// <summary>
        /// Looks up an invoice by access key, using this record's session and connection, and links
        /// it. Returns null on success and an informative exception when the key matches no
        /// invoice. Any exception thrown during lookup or linking is caught and returned instead of
        /// rethrown, so callers must check the result.
        /// </summary>
        public Exception Adicionar_Nota_Fiscal_Propria_Por_Chave_Acesso(String sChave)
        {
            try {
                clsNota_Fiscal_Propria notaFiscal = new clsNota_Fiscal_Propria(this.mySessao, this.myConexao);
                notaFiscal.Nota_Fiscal_Eletronica = new clsNota_Fiscal_Eletronica();
                notaFiscal.Nota_Fiscal_Eletronica.Chave_Acesso = new clsChave_Acesso() { Chave_Acesso = sChave };

                if (notaFiscal.Carregar_Por_Chave_Acesso())
                  return this._Adicionar_Nota_Fiscal_Propria(notaFiscal);
                else
                    return new MensagemInformativa_Exception("Chave de acesso não encontrada");
            }
            catch (Exception ex) {
                return ex;
            }
        }

        /// <summary>
        /// Refuses an invoice whose Romaneio_Embarque_ID is already set, and the message names that
        /// romaneio's number and emission date as dd/MM/yyyy. Reading those properties may load
        /// that romaneio. Otherwise the invoice is linked with the session, this ID and the invoice
        /// ID.
        /// </summary>
        private Exception _Adicionar_Nota_Fiscal_Propria(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            if (objNota_Fiscal.Romaneio_Embarque_ID != int.MinValue) {
                return new MensagemInformativa_Exception($"Esta nota fiscal já foi referenciada no romaneio Número {objNota_Fiscal.Romaneio_Embarque.ID} de {objNota_Fiscal.Romaneio_Embarque.Emissao:dd/MM/yyyy}");
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsRomaneio_Embarque_Adicionar_Nota_Fiscal_Propria");
            objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, this.mySessao.ID, false);
            objSP.Adicionar_Parametro("@roemb_id", SqlDbType.Int, this.ID, false);
            objSP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objNota_Fiscal.ID, false);

            // Exceptions here are not caught locally; the public caller catches them and returns
            // them.
            this.myConexao.Executar_Stored_Procedure(objSP);
            return null;
        }
        #endregion
    }
}

/*
 * Records a value moved against a credit voucher, optionally tied to a clsNota_Fiscal_Propria
 * record. Each link is held as a key string plus a lazily loaded object. The setters copy the
 * object's key, and the getters load the object on first read when a key exists. Inserir is the
 * only persistence method: it requires the voucher key, sends value, notes, session and invoice
 * key, and stores the returned key in ID. Database errors are rethrown through
 * Erros.Traduzir_Erro.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsVale_Credito_Movimento : ClasseBase
    {
        public string ID { get; set; } = string.Empty;
        public clsVale_Credito Vale_Credito
        {
            get
            {
                // Loads only when nothing is cached and a voucher key is known. An open connection
                // is shared with the voucher. Otherwise the voucher opens its own connection from
                // the connection string and closes it after Carregar.
                if (myVale_Credito == null && !myVlcmv_vlcrd_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myVale_Credito = new clsVale_Credito(mySessao, myConexao);
                        myVale_Credito.ID = myVlcmv_vlcrd_id;
                        myVale_Credito.Carregar();
                    }
                    else
                    {
                        myVale_Credito = new clsVale_Credito(mySessao, myConexao.String_Conexao);
                        myVale_Credito.ID = myVlcmv_vlcrd_id;
                        myVale_Credito.Carregar();
                        myVale_Credito.Conexao.Fechar();
                    }
                }
                return myVale_Credito;
            }
            // Assigning a voucher copies its ID at that moment, so a later change to that
            // voucher's ID is not seen until it is assigned again. Assigning null clears the key.
            set
            {
                myVale_Credito = value;
                if (value != null)
                {
                    myVlcmv_vlcrd_id = myVale_Credito.ID;
                }
                else
                {
                    myVlcmv_vlcrd_id = String.Empty;
                }
            }
        }
        public clsNota_Fiscal_Propria Nota_Fiscal_Propria
        {
            get
            {
                // Same lazy pattern as Vale_Credito, keyed by the invoice's Pkey. A blank key
                // makes the getter return null without a database call.
                if (myNota_Fiscal_Propria == null && !myVlcmv_fiou_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao);
                        myNota_Fiscal_Propria.Pkey = myVlcmv_fiou_fkey;
                        myNota_Fiscal_Propria.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Propria.Pkey = myVlcmv_fiou_fkey;
                        myNota_Fiscal_Propria.Carregar();
                        myNota_Fiscal_Propria.Conexao.Fechar();
                    }
                }
                return myNota_Fiscal_Propria;
            }
            set
            {
                // Copies Pkey into the key that Inserir sends. Assigning null clears it, which
                // makes Inserir send DBNull for the invoice.
                myNota_Fiscal_Propria = value;
                if (value != null)
                {
                    myVlcmv_fiou_fkey = myNota_Fiscal_Propria.Pkey;
                }
                else
                {
                    myVlcmv_fiou_fkey = String.Empty;
                }
            }
        }
        public Decimal Valor { get; set; }
       
        /// <summary>
        /// Voucher key. Inserir throws when it is blank.
        /// </summary>
        private String myVlcmv_vlcrd_id = String.Empty;
        /// <summary>
        /// Invoice key. A blank value means no invoice and is sent as DBNull.
        /// </summary>
        private String myVlcmv_fiou_fkey = String.Empty;
        public String Observacoes { get; set; } = string.Empty;

        private clsVale_Credito myVale_Credito;
        private clsNota_Fiscal_Propria myNota_Fiscal_Propria;

        public clsVale_Credito_Movimento(clsSessao objSessao) : base(objSessao) { }
        public clsVale_Credito_Movimento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsVale_Credito_Movimento(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Each call runs the insert procedure. ID is not checked beforehand, so a second call
        /// inserts another row and ID ends up holding the second key.
        /// </summary>
        public void Inserir()
        {
            // Checks the key, not the Vale_Credito object, so a voucher assigned while its own ID
            // was blank still fails here.
            if (string.IsNullOrWhiteSpace(myVlcmv_vlcrd_id))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Vale Crédito"));
            }

            Stored_Procedure objRegistro = new Stored_Procedure("sp_clsVale_Credito_Movimento_Inserir");
            objRegistro.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objRegistro.Adicionar_Parametro("@vlcmv_vlcrd_id", SqlDbType.Int, myVlcmv_vlcrd_id, false);
            objRegistro.Adicionar_Parametro("@vlcmv_sessa_id", SqlDbType.Int, mySessao.ID, false);
            objRegistro.Adicionar_Parametro("@vlcmv_observacoes", SqlDbType.VarChar, Observacoes, false);
            // Valor is sent as Money. Being a decimal, it is 0 when never set.
            objRegistro.Adicionar_Parametro("@vlcmv_valor", SqlDbType.Money, Valor, false);
            if (!myVlcmv_fiou_fkey.IsNullOrWhiteSpace())
            {
                objRegistro.Adicionar_Parametro("@vlcmv_fiou_fkey", SqlDbType.Char, myVlcmv_fiou_fkey, false);
            }
            else
            {
                objRegistro.Adicionar_Parametro("@vlcmv_fiou_fkey", SqlDbType.Char, DBNull.Value, false);
            }
            // This class always sends these two keys as DBNull.
            objRegistro.Adicionar_Parametro("@vlcmv_fiin_fkey", SqlDbType.Char, DBNull.Value, false);
            objRegistro.Adicionar_Parametro("@vlcmv_remo_fkey", SqlDbType.Char, DBNull.Value, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objRegistro);

                // Runs inside the try, so a failure reading the returned key is translated too. ID
                // and myCarregado are set only after the procedure has succeeded.
                ID = objRegistro.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }
        }
    }
}

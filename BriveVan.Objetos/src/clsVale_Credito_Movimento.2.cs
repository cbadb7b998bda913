/*
 * Records one movement against a credit voucher, holding the amount and notes plus links to the
 * voucher and, optionally, to an issued invoice. Both links are stored as key strings and become
 * objects only when their properties are read. Each link reuses an open connection, or opens a
 * separate one and closes it after loading. Inserir persists a movement: it needs the voucher key
 * set, sends every field to an insert procedure and stores the generated key in ID.
 */
using CALTARIX.Extensions;
using System;

namespace BriveVan.Objetos
{
    public class clsVale_Credito_Movimento : ClasseBase
    {
        #region Propriedades Públicas

        public clsVale_Credito Vale_Credito
        {
            get
            {
                // The voucher is loaded only once and only when a voucher key exists. An open
                // connection is shared; otherwise the voucher loads on its own connection, which
                // is then closed.
                if (myVale_Credito == null && !myVlcmv_vlcrd_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
            set
            {
                // Setting the object also rewrites the key that Inserir sends. Null clears the
                // key, which makes Inserir refuse to run.
                myVale_Credito = value;
                if (value != null)
                    myVlcmv_vlcrd_id = myVale_Credito.ID;
                else
                    myVlcmv_vlcrd_id = string.Empty;
            }
        }

        public clsNota_Fiscal_Propria Nota_Fiscal_Propria
        {
            get
            {
                // The invoice is matched by its Pkey rather than an ID, using the same lazy
                // loading as the voucher.
                if (myNota_Fiscal_Propria == null && !myVlcmv_fiou_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
                // Clearing the invoice empties its key, so Inserir then sends a database null for
                // it.
                myNota_Fiscal_Propria = value;
                if (value != null)
                    myVlcmv_fiou_fkey = myNota_Fiscal_Propria.Pkey;
                else
                    myVlcmv_fiou_fkey = string.Empty;
            }
        }

        public decimal Valor
        {
            get => vlcmv_valor;
            set => vlcmv_valor = value;
        }

        public String ID { get; set; } = string.Empty;

        #endregion

        #region Variáveis Privadas

        private string myVlcmv_vlcrd_id = string.Empty;
        private clsVale_Credito myVale_Credito = null;

        private string myVlcmv_fiou_fkey = string.Empty;
        private clsNota_Fiscal_Propria myNota_Fiscal_Propria = null;

        #endregion

        #region construtor

        public clsVale_Credito_Movimento(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsVale_Credito_Movimento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsVale_Credito_Movimento(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        public string Observacoes { get; set; } = string.Empty;
        private decimal vlcmv_valor = 0;



        private void Salvar()
        {

        }

        public void Inserir()
        {

            // Without a voucher key the movement has nothing to attach to, so this throws before
            // the call is built.
            if (string.IsNullOrWhiteSpace(myVlcmv_vlcrd_id))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Vale Crédito"));
            }

            CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsVale_Credito_Movimento_Inserir");

            objStored_Procedure.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            objStored_Procedure.Adicionar_Parametro("@vlcmv_vlcrd_id", System.Data.SqlDbType.Int, myVlcmv_vlcrd_id, false);
            objStored_Procedure.Adicionar_Parametro("@vlcmv_sessa_id", System.Data.SqlDbType.Int, mySessao.ID, false);
            objStored_Procedure.Adicionar_Parametro("@vlcmv_observacoes", System.Data.SqlDbType.VarChar, Observacoes, false);
            // The amount is sent as Money, e.g. a Valor of 12.50m goes through unchanged.
            objStored_Procedure.Adicionar_Parametro("@vlcmv_valor", System.Data.SqlDbType.Money, Valor, false);
            // An empty invoice key is sent as DBNull rather than an empty string, so the column
            // stays null when no invoice is linked.
            if (!myVlcmv_fiou_fkey.IsNullOrWhiteSpace())
                objStored_Procedure.Adicionar_Parametro("@vlcmv_fiou_fkey", System.Data.SqlDbType.Char, myVlcmv_fiou_fkey, false);
            else
                objStored_Procedure.Adicionar_Parametro("@vlcmv_fiou_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);

            // These two keys have no property in this class and are always sent as null.
            objStored_Procedure.Adicionar_Parametro("@vlcmv_fiin_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
            objStored_Procedure.Adicionar_Parametro("@vlcmv_remo_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
                // ID and myCarregado change only when the insert succeeds; a failure is translated
                // and rethrown with ID left as it was. Nothing checks ID first, so each call
                // inserts a new row.
                ID = objStored_Procedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }
    }
}

/*
 * Links a third-party invoice to a complementary-information entry for fiscal documents and
 * carries the descriptive text for that pairing. The row is identified by two string keys taken
 * together, the invoice's Pkey and the information entry's ID, with empty meaning unset. Both
 * linked objects load from those keys on first read. Carregar reads the row for the pair from one
 * stored procedure and copies it in through _Carregar_Campos.
 */
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsNota_Fiscal_Terceiros_Info_Complementar : ClasseBase
    {
        private clsInformacao_Complementar_Documento_Fiscal myInformacao_Complementar_Documento_Fiscal = null;
        private clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiros = null;
        /// <summary>
        /// Key of the information entry. It is held as a string even though Carregar sends it as an
        /// Int parameter.
        /// </summary>
        private String myFincp_infdf_id = String.Empty;
        /// <summary>
        /// Holds the invoice's Pkey, not its numeric ID, and is sent as Char.
        /// </summary>
        private String myFincp_fiin_fkey = String.Empty;
        private String myDescricao_Complementar = String.Empty;
        public String Descricao_Complementar
        {
            get
            {
                return myDescricao_Complementar;
            }

            set
            {
                myDescricao_Complementar = value;
            }
        }

        public clsInformacao_Complementar_Documento_Fiscal Informacao_Complementar_Documento_Fiscal
        {
            get
            {
                // Compares against String.Empty only, so any non-empty key triggers a load. The
                // shared-connection and own-connection paths mirror the invoice property below.
                if (myInformacao_Complementar_Documento_Fiscal == null && myFincp_infdf_id != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myInformacao_Complementar_Documento_Fiscal = new clsInformacao_Complementar_Documento_Fiscal(mySessao, myConexao);
                        myInformacao_Complementar_Documento_Fiscal.ID = myFincp_infdf_id;
                        myInformacao_Complementar_Documento_Fiscal.Carregar();
                    }
                    else
                    {
                        myInformacao_Complementar_Documento_Fiscal = new clsInformacao_Complementar_Documento_Fiscal(mySessao, myConexao.String_Conexao);
                        myInformacao_Complementar_Documento_Fiscal.ID = myFincp_infdf_id;
                        myInformacao_Complementar_Documento_Fiscal.Carregar();
                        myInformacao_Complementar_Documento_Fiscal.Conexao.Fechar();
                    }
                }

                return myInformacao_Complementar_Documento_Fiscal;
            }
            set
            {
                myInformacao_Complementar_Documento_Fiscal = value;
                // Copies the key from the assigned object, so later Carregar calls look up that
                // entry.
                myFincp_infdf_id = myInformacao_Complementar_Documento_Fiscal.ID;
            }
        }

        public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros
        {
            get
            {
                if (myNota_Fiscal_Terceiros == null && myFincp_fiin_fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao);
                        // The invoice is looked up by Pkey rather than by ID.
                        myNota_Fiscal_Terceiros.Pkey = myFincp_fiin_fkey;
                        myNota_Fiscal_Terceiros.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Terceiros.Pkey = myFincp_fiin_fkey;
                        myNota_Fiscal_Terceiros.Carregar();
                        myNota_Fiscal_Terceiros.Conexao.Fechar();
                    }
                }

                return myNota_Fiscal_Terceiros;
            }
            set
            {
                myNota_Fiscal_Terceiros = value;
                myFincp_fiin_fkey = myNota_Fiscal_Terceiros.Pkey;
            }
        }
        public clsNota_Fiscal_Terceiros_Info_Complementar(clsSessao objSessao) : base(objSessao)
        {

        }
        public clsNota_Fiscal_Terceiros_Info_Complementar(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        public clsNota_Fiscal_Terceiros_Info_Complementar(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        public void Salvar()
        {
        }
        /// <summary>
        /// Both keys must be non-blank, and the invoice key is checked first. Returns true and
        /// fills the fields when the pair has a row, or false with the fields unchanged. Database
        /// errors go through Traduzir_Erro.
        /// </summary>
        public bool Carregar()
        {
            if (String.IsNullOrWhiteSpace(myFincp_fiin_fkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nota_Fiscal_Terceiros"));
            }
            if (String.IsNullOrWhiteSpace(myFincp_infdf_id))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Informacao_Complementar_Documento_Fiscal"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Terceiros_Info_Complementar_ID");
            objSP.Adicionar_Parametro("@fincp_fiin_fkey", SqlDbType.Char, myFincp_fiin_fkey);
            objSP.Adicionar_Parametro("@fincp_infdf_id", SqlDbType.Int, myFincp_infdf_id);
            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.CALTARIX);
            }
            catch (Exception E)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(E);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) { _Carregar_Campos(objSP.Retorno_DataSet); }

            Boolean retornar = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return retornar;
        }
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            // Trim removes surrounding spaces, such as padding on a fixed-length value, before the
            // keys are kept. The cached objects are set to null so the getters reload them from
            // the new keys.
            myFincp_infdf_id = dsQry.Tables[0].Rows[0]["fincp_infdf_id"].ToString().Trim();
            myInformacao_Complementar_Documento_Fiscal = null;
            myFincp_fiin_fkey = dsQry.Tables[0].Rows[0]["fincp_fiin_fkey"].ToString().Trim();
            myNota_Fiscal_Terceiros = null;
            // The description is copied as is, without trimming.
            myDescricao_Complementar = dsQry.Tables[0].Rows[0]["fincp_descricao_complementar"].ToString();
        }
    }
}

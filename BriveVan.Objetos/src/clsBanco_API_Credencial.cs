/*
 * Loads and saves one set of bank API credentials identified by the pair of branch and bank.
 * Carregar looks the pair up, sets Existe to tell whether a row was found and fills the credential
 * fields only in that case. Gravar checks the pair and the user, writes every field and then sets
 * Existe to true. No numeric ID is used: Filial_ID and Banco act as the key for both calls.
 */
using System;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Credenciais de API de um banco (vínculo filial+banco -> Client ID/Secret/Chave + ambiente).
    /// Uma credencial por par filial+banco.
    /// </summary>
    [CALTARIX_TabelaMetadado("Banco_API_Credencial", "bapc_id")]
    public class clsBanco_API_Credencial : ClasseBaseV2<clsBanco_API_Credencial>
    {
        /// <summary>
        /// Only this class sets it: Carregar sets it from the row count, and Gravar sets it to true
        /// after a successful save.
        /// </summary>
        public Boolean Existe {get; private set;} = false;
        public String Filial_ID {get; set;} = String.Empty;
        public String Banco {get; set;} = String.Empty;
        /// <summary>
        /// Stays "H" when no row is found, because Carregar overwrites it only when Existe is true.
        /// </summary>
        public String Ambiente {get; set;} = "H";
        public String Client_ID {get; set;} = String.Empty;
        public String Client_Secret_Cifrado {get; set;} = String.Empty;
        public String Chave_Aplicativo {get; set;} = String.Empty;

        public clsBanco_API_Credencial(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsBanco_API_Credencial(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsBanco_API_Credencial(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        private void Salvar()
        {

        }

        public Boolean Carregar()
        {
            if (this.Filial_ID.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Filial_ID"));
            }

            if (this.Banco.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Banco"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsBanco_API_Credencial_Carregar");

            objSP.Adicionar_Parametro("@bapc_site", SqlDbType.Char, this.Filial_ID, false);
            objSP.Adicionar_Parametro("@bapc_banco", SqlDbType.Char, this.Banco, false);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            this.Existe = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            // When no row is found, Ambiente, Client_ID, Client_Secret_Cifrado and
            // Chave_Aplicativo keep whatever values the instance already held.
            if (this.Existe)
            {
                DataRow linha = objSP.Retorno_DataSet.Tables[0].Rows[0];

                this.Ambiente = linha["bapc_ambiente"].ToString().Trim();
                this.Client_ID = linha["bapc_client_id"].ToString().Trim();
                // The secret is copied without Trim and is also saved without Trim, so its exact
                // characters are kept on both paths.
                this.Client_Secret_Cifrado = linha["bapc_client_secret"].ToString();
                this.Chave_Aplicativo = linha["bapc_chave_aplicativo"].ToString().Trim();
            }

            // myCarregado is set even when no row was found, unlike clsBanco, where it is set only
            // when fields are copied.
            this.myCarregado = true;

            return this.Existe;
        }

        public void Gravar(string sUsuario_ID)
        {
            if (this.Filial_ID.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Filial_ID"));
            }

            if (this.Banco.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Banco"));
            }

            if (sUsuario_ID.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("sUsuario_ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsBanco_API_Credencial_Salvar");

            objSP.Adicionar_Parametro("@bapc_site", SqlDbType.Char, this.Filial_ID, false);
            objSP.Adicionar_Parametro("@bapc_banco", SqlDbType.Char, this.Banco, false);
            objSP.Adicionar_Parametro("@bapc_ambiente", SqlDbType.Char, this.Ambiente, false);
            objSP.Adicionar_Parametro("@bapc_client_id", SqlDbType.VarChar, this.Client_ID.Trim(), false);
            // A null secret is sent as an empty string rather than as NULL.
            objSP.Adicionar_Parametro("@bapc_client_secret", SqlDbType.VarChar, this.Client_Secret_Cifrado ?? String.Empty, false);
            objSP.Adicionar_Parametro("@bapc_chave_aplicativo", SqlDbType.VarChar, this.Chave_Aplicativo.Trim(), false);
            objSP.Adicionar_Parametro("@bapc_alteracao_cuse_fkey", SqlDbType.Char, sUsuario_ID, false);

            try
            {
                // No result is read back, because the pair already identifies the row and nothing
                // has to be copied into the object.
                this.myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // Existe becomes true after any successful save, so a later check does not need a
            // reload.
            this.Existe = true;
        }
    }
}

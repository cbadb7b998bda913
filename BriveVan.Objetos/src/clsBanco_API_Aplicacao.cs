/*
 * Reads and writes one bank API application record, keyed by an integer ID, together with its list
 * of products. Carregar takes the main row from the first result table and the product codes from
 * the second. Gravar checks the required fields, sends every property to a save procedure with the
 * products joined into one string, and stores the ID the procedure returns. An ID of
 * Int32.MinValue means there is no record yet: Carregar refuses it and Gravar sends it as NULL.
 */
using System;
using System.Collections.Generic;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using Microsoft.Data.SqlClient;
using System.Data;
using System.Linq;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Aplicação cadastrada no portal do banco, por filial.
    /// Guarda o vínculo filial+banco -> Client ID/Secret/Chave, os produtos contratados
    /// e o ambiente.
    /// </summary>
    [CALTARIX_TabelaMetadado("Banco_API_Aplicacao", "bapa_id")]
    public class clsBanco_API_Aplicacao : ClasseBaseV2<clsBanco_API_Aplicacao>
    {
        /// <summary>
        /// SQL error number that Gravar handles on its own: a SqlException with this Number is
        /// rethrown as MensagemInformativa_Exception carrying the server's message, instead of
        /// going through Erros.Traduzir_Erro.
        /// </summary>
        public const Int32 cntERRO_PRODUTO_EM_OUTRA_APLICACAO = 50101;

        /// <summary>
        /// Int32.MinValue is the marker for a record with no key yet; Carregar throws on it and
        /// Gravar turns it into DBNull.
        /// </summary>
        public Int32 ID {get; set;} = Int32.MinValue;
        public String Filial_ID {get; set;} = String.Empty;
        public String Banco {get; set;} = String.Empty;
        public String Nome {get; set;} = String.Empty;
        public String Numero_Portal {get; set;} = String.Empty;
        /// <summary>
        /// Starts as "H" until Carregar replaces it with the stored value; it is sent as Char on
        /// save.
        /// </summary>
        public String Ambiente {get; set;} = "H";
        public String Client_ID {get; set;} = String.Empty;
        public String Client_Secret_Cifrado {get; set;} = String.Empty;
        public String Chave_Aplicativo {get; set;} = String.Empty;
        public Boolean Ativa {get; set;} = true;
        public List<String> Produtos {get; set;} = new List<String>();

        public clsBanco_API_Aplicacao(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsBanco_API_Aplicacao(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsBanco_API_Aplicacao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        private void Salvar()
        {

        }

        public Boolean Carregar()
        {
            if (ID == Int32.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsBanco_API_Aplicacao_Carregar");

            objSP.Adicionar_Parametro("@bapa_id", SqlDbType.Int, ID, false);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // When nothing matches, false is returned before any property or myCarregado is
            // touched.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                return false;
            }

            // Text columns are trimmed before they are stored, except the client secret, which is
            // copied exactly as returned.
            DataRow linha = objSP.Retorno_DataSet.Tables[0].Rows[0];

            this.Filial_ID = linha["bapa_site"].ToString().Trim();
            this.Banco = linha["bapa_banco"].ToString().Trim();
            this.Nome = linha["bapa_nome"].ToString().Trim();
            this.Numero_Portal = linha["bapa_numero_portal"].ToString().Trim();
            this.Ambiente = linha["bapa_ambiente"].ToString().Trim();
            this.Client_ID = linha["bapa_client_id"].ToString().Trim();
            this.Client_Secret_Cifrado = linha["bapa_client_secret"].ToString();
            this.Chave_Aplicativo = linha["bapa_chave_aplicativo"].ToString().Trim();
            // Convert.ToBoolean throws if bapa_ativa comes back as DBNull, so the column must hold
            // a value.
            this.Ativa = Convert.ToBoolean(linha["bapa_ativa"]);

            // Product codes come from the second result table, one per row, and replace the whole
            // list; an empty second table gives an empty list, and the procedure must return two
            // tables or the Tables[1] lookup throws.
            this.Produtos = objSP.Retorno_DataSet.Tables[1].Rows.Cast<DataRow>()
                                                 .Select(x => x["bapp_produto"].ToString().Trim())
                                                 .ToList();

            this.myCarregado = true;

            return true;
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

            Stored_Procedure objSP = new Stored_Procedure("sp_clsBanco_API_Aplicacao_Salvar");

            // The marker ID is sent as DBNull so the procedure receives NULL; any other value is
            // boxed to Object so both branches of the conditional share one type.
            objSP.Adicionar_Parametro("@bapa_id", SqlDbType.Int, this.ID == Int32.MinValue ? DBNull.Value : (Object)this.ID, false);
            objSP.Adicionar_Parametro("@bapa_site", SqlDbType.Char, this.Filial_ID, false);
            objSP.Adicionar_Parametro("@bapa_banco", SqlDbType.Char, this.Banco, false);
            objSP.Adicionar_Parametro("@bapa_nome", SqlDbType.VarChar, this.Nome.Trim(), false);
            objSP.Adicionar_Parametro("@bapa_numero_portal", SqlDbType.VarChar, this.Numero_Portal.Trim(), false);
            objSP.Adicionar_Parametro("@bapa_ambiente", SqlDbType.Char, this.Ambiente, false);
            objSP.Adicionar_Parametro("@bapa_client_id", SqlDbType.VarChar, this.Client_ID.Trim(), false);
            objSP.Adicionar_Parametro("@bapa_client_secret", SqlDbType.VarChar, this.Client_Secret_Cifrado ?? String.Empty, false);
            objSP.Adicionar_Parametro("@bapa_chave_aplicativo", SqlDbType.VarChar, this.Chave_Aplicativo.Trim(), false);
            objSP.Adicionar_Parametro("@bapa_ativa", SqlDbType.Bit, this.Ativa, false);
            // Products are joined with ';', e.g. {"A","B"} becomes "A;B"; a null list is sent as
            // an empty string.
            objSP.Adicionar_Parametro("@produtos", SqlDbType.VarChar, String.Join(";", (this.Produtos ?? new List<String>())), false);
            objSP.Adicionar_Parametro("@bapa_alteracao_cuse_fkey", SqlDbType.Char, sUsuario_ID, false);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (SqlException e) when (e.Number == cntERRO_PRODUTO_EM_OUTRA_APLICACAO)
            {
                throw new MensagemInformativa_Exception(e.Message);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // The first row of the first result table must carry bapa_id; it overwrites ID, so a
            // new record gets its key here and later calls send that key.
            this.ID = Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[0]["bapa_id"]);
        }
    }
}

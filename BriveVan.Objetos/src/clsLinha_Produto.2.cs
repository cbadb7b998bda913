using System;
using CALTARIX;
using CALTARIX.Exceptions;
using System.Data;
using static CALTARIX.ConexaoSqlClient;
using static CALTARIX.Extensions.Extensoes;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Representa uma Linha de Produto (tabela  linhas_produtos) do AtmosWeb.
    /// </summary>
    public class clsLinha_Produto : ClasseBase
    {
        /// <summary>
        /// Sigla da Linha de Produto
        /// </summary>
        public string Sigla { get; set; } = string.Empty;

        /// <summary>
        /// Identificadora - Nome
        /// </summary>
        public string Nome { get; set; } = string.Empty;
        
        /// <summary>
        /// Identificadora - Código
        /// </summary>
        public string Codigo { get; set; } = string.Empty;

        /// <summary>
        /// Identificadora - ID
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Identificadora da Atmos Shop
        /// </summary>
        public string loja_virtual_codigo { get; set; } = string.Empty;

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="objSessao"></param>
        public clsLinha_Produto(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="sString_Conexao"></param>
        public clsLinha_Produto(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="objConexao"></param>
        public clsLinha_Produto(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Salva as informações (nova criação ou não)
        /// </summary>
        public void Salvar()
        {
        }

        /// <summary>
        /// Carrega um objeto clsLinha_Produto baseado no ID;
        /// </summary>
        /// <returns></returns>
        public bool Carregar()
        {
            // An ID is required. A blank one fails before any database call.
            if (ID.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var oSp = new Stored_Procedure("sp_EVRANO_clsLinha_Produto_Carregar_ID");
            oSp.Adicionar_Parametro("@lnprd_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(oSp, eTipo_Retorno_SP.DataSet);
            }
            catch (Exception l)
            {
                throw Erros.Traduzir_Erro(l);
            }

            // When no row matches, false is returned and the fields keep their earlier values.
            if (oSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oSp.Retorno_DataSet);
            }
            var xRetorno = (oSp.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // The dataset is disposed only after its values have been copied.
            oSp.Retorno_DataSet.Dispose();
            oSp = null;
            return xRetorno;
        }

        /// <summary>
        /// Carrega os dados do clsLinha_Produto a partir do Dataset.
        /// </summary>
        /// <param name="dsQry">DataSet da stored procedure.</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Only the first row is read.
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["lnprd_id"].ToString();
            Codigo = dsQry.Tables[0].Rows[0]["lnprd_codigo"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["lnprd_nome"].ToString();
            Sigla = dsQry.Tables[0].Rows[0]["lnprd_sigla"].ToString();
            // The store code is replaced only when the column is not blank. Otherwise any value
            // already held is kept.
            if (!dsQry.Tables[0].Rows[0]["lnprd_loja_virtual_codigo"].ToString().IsNullOrWhiteSpace()) loja_virtual_codigo = dsQry.Tables[0].Rows[0]["lnprd_loja_virtual_codigo"].ToString();
        }

        /// <summary>
        /// Carrega objeto clsLinha_Produto a partir do Nome / Nomenclatura.
        /// </summary>
        /// <returns></returns>
        public bool Carregar_Por_Nome()
        {
            // Trim makes a name made only of spaces count as missing.
            if (Nome.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("NOME"));
            }

            var oSp = new Stored_Procedure("sp_EVRANO_clsLinha_Produto_Carregar_Nome");
            oSp.Adicionar_Parametro("@lnprd_nome", SqlDbType.VarChar, Nome);

            try
            {
                myConexao.Carregar_Stored_Procedure(oSp, eTipo_Retorno_SP.DataSet);
            }
            catch (Exception l)
            {
                throw Erros.Traduzir_Erro(l);
            }

            // If several rows share the name, only the first one is loaded.
            if (oSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oSp.Retorno_DataSet);
            }
            var xRetorno = (oSp.Retorno_DataSet.Tables[0].Rows.Count > 0);
            oSp.Retorno_DataSet.Dispose();
            oSp = null;
            return xRetorno;
        }

        /// <summary>
        /// Carrega todos das Linhas de Produtos.
        /// </summary>
        /// <param name="objConexao"></param>
        /// <returns></returns>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            // This static method runs on the connection it is given, without translating errors.
            // The caller receives the dataset and is responsible for disposing of it.
            var oSp = new Stored_Procedure("sp_clsLinha_Produto_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(oSp);
            return oSp.Retorno_DataSet;
        }
    }
}

/*
 * Records a conference entry, a quantity and a location, against an allocation row identified by
 * the allocation's integer ID, using stored procedures. The allocation is loaded lazily from that
 * ID on first read, either reusing the open connection or opening and closing its own. Inserir
 * fills ID from the procedure's return value, and Carregar reloads the entry by that ID.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsOrdem_Producao_Alocacao_Conferencia : ClasseBase
    {
        private const string cntObservacoes_Pickink_Kardex = "PICKING | OP:{0} ID:{1} | PROM_ID:{2} | POIT_ID:{3}";
        public string ID { get; set; } = string.Empty;
        public DateTime Data { get; private set; } = DateTime.MinValue;
        public decimal Quantidade { get; set; }
        public string Localizacao { get; set; } = string.Empty;

        /// <summary>
        /// Holds the allocation's integer ID, not its Pkey. It is sent as an Int parameter on
        /// insert.
        /// </summary>
        private string myPomhp_prhy_id = string.Empty;

        private clsOrdem_Producao_Alocacao myOrdem_Producao_Alocacao;
        /// <summary>
        /// Loads and caches the allocation when none is cached and a key exists. If the shared
        /// connection is closed, the allocation gets its own connection from the connection string,
        /// which is closed after loading. The setter copies the allocation's ID, so it must be
        /// assigned an allocation that already has one.
        /// </summary>
        public clsOrdem_Producao_Alocacao Ordem_Producao_Alocacao
        {
            get
            {
                if (myOrdem_Producao_Alocacao == null
                    && myPomhp_prhy_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrdem_Producao_Alocacao = new clsOrdem_Producao_Alocacao(mySessao, myConexao);
                        myOrdem_Producao_Alocacao.ID = myPomhp_prhy_id;
                        myOrdem_Producao_Alocacao.Carregar();
                    }
                    else
                    {
                        myOrdem_Producao_Alocacao = new clsOrdem_Producao_Alocacao(mySessao, myConexao.String_Conexao);
                        myOrdem_Producao_Alocacao.ID = myPomhp_prhy_id;
                        myOrdem_Producao_Alocacao.Carregar();
                        myOrdem_Producao_Alocacao.Conexao.Fechar();
                    }
                }
                return myOrdem_Producao_Alocacao;
            }
            set
            {
                myOrdem_Producao_Alocacao = value;
                myPomhp_prhy_id = myOrdem_Producao_Alocacao?.ID;
            }
        }

        public clsOrdem_Producao_Alocacao_Conferencia(clsSessao objSessao) : base(objSessao)
        {

        }

        public clsOrdem_Producao_Alocacao_Conferencia(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsOrdem_Producao_Alocacao_Conferencia(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        private void Salvar()
        {

        }

        public void Inserir()
        {
            Stored_Procedure mySP = new Stored_Procedure("sp_clsOrdem_Producao_Alocacao_Conferencia_Inserir");

            mySP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            mySP.Adicionar_Parametro("@pomhp_prhy_id", SqlDbType.Int, myPomhp_prhy_id, false);
            mySP.Adicionar_Parametro("@pomhp_sessa_id", SqlDbType.Int, mySessao.ID, false);
            mySP.Adicionar_Parametro("@pomhp_qtde", SqlDbType.Decimal, Quantidade, false);
            mySP.Adicionar_Parametro("@pomhp_localizacao", SqlDbType.VarChar, Localizacao, false);

            try
            {
                myConexao.Executar_Stored_Procedure(mySP);
                ID = mySP.Retorno_Valor.ToString();
                myCarregado = true;

            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Returns true when a row with this ID exists. Otherwise the fields keep their current
        /// values.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure mySP = new Stored_Procedure("sp_clsOrdem_Producao_Alocacao_Conferencia_Carregar_ID");

            // The ID is sent as VarChar here, while the allocation's own procedures take it as an
            // Int.
            mySP.Adicionar_Parametro("@ID", SqlDbType.VarChar, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(mySP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (mySP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(mySP.Retorno_DataSet);
            }

            bool bCarregado = mySP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            mySP.Retorno_DataSet.Dispose();
            mySP = null;

            return bCarregado;
        }

        /// <summary>
        /// Reads the ID, date, quantity and location only. The allocation key is not read, so
        /// Ordem_Producao_Alocacao keeps whatever key was set before loading.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["pomhp_id"].ToString();
            Data = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pomhp_data"]);
            Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pomhp_qtde"]);
            Localizacao = dsQry.Tables[0].Rows[0]["pomhp_localizacao"].ToString();
        }
    }
}

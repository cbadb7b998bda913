/*
 * Holds one certificate-template attribute and writes or reads it through stored procedures. The
 * parent template is kept as a key and becomes a clsModelo_Certificado only when
 * Modelo_Certificado is first read, using the shared connection if it is open or a separate one
 * that is closed afterward. Inserir requires that parent key and stores the key the procedure
 * returns, and Carregar fills all fields from one row looked up by ID.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsModelo_Certificado_Atributo : ClasseBase
    {
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Parent key, set by the Modelo_Certificado setter or by _Carregar_Campos and required by
        /// Inserir.
        /// </summary>
        private string myAtrc_mdcq_id = string.Empty;
        private clsModelo_Certificado myModelo_Certificado = null;
        public clsModelo_Certificado Modelo_Certificado
        {
            get
            {
                // When the parent row exists, loading it also runs its attribute query, so this
                // first read costs at least two procedure calls.
                if (myModelo_Certificado == null
                    && myAtrc_mdcq_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myModelo_Certificado = new clsModelo_Certificado(mySessao, myConexao);
                        myModelo_Certificado.ID = myAtrc_mdcq_id;
                        myModelo_Certificado.Carregar();
                    }
                    else
                    {
                        myModelo_Certificado = new clsModelo_Certificado(mySessao, myConexao.String_Conexao);
                        myModelo_Certificado.ID = myAtrc_mdcq_id;
                        myModelo_Certificado.Carregar();
                        myModelo_Certificado.Conexao.Fechar();
                    }
                }
                return myModelo_Certificado;
            }
            set
            {
                myModelo_Certificado = value;
                // Copies the parent's current ID; an unsaved parent gives an empty key, and
                // Inserir then throws.
                myAtrc_mdcq_id = myModelo_Certificado?.ID ?? string.Empty;
            }
        }

        public string Nome { get; set; } = string.Empty;

        public string Formula_RPT { get; set; } = string.Empty;

        public string Valor_Padrao { get; set; } = string.Empty;

        public string Especificacao { get; set; } = string.Empty;

        public clsModelo_Certificado_Atributo(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsModelo_Certificado_Atributo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsModelo_Certificado_Atributo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public void Inserir()
        {
            // Only the parent key is checked; name, formula, default value and specification are
            // sent as they are, empty strings included.
            if (myAtrc_mdcq_id.IsNullOrWhiteSpace()) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Campo"));

            Stored_Procedure SP = new Stored_Procedure("sp_clsModelo_Certificado_Atributo_Inserir");

            SP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            SP.Adicionar_Parametro("@atrc_mdcq_id", SqlDbType.Int, myAtrc_mdcq_id, false);
            SP.Adicionar_Parametro("@atrc_nome", SqlDbType.VarChar, Nome, false);
            SP.Adicionar_Parametro("@atrc_nome_formula_crystal", SqlDbType.VarChar, Formula_RPT, false);
            SP.Adicionar_Parametro("@atrc_valor_default", SqlDbType.VarChar, Valor_Padrao, false);
            SP.Adicionar_Parametro("@atrc_especificacao", SqlDbType.VarChar, Especificacao, false);

            try
            {
                myConexao.Executar_Stored_Procedure(SP);
                // ID and the loaded flag are set only after the procedure returns, so a failing
                // call leaves ID unchanged.
                ID = SP.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        public bool Carregar()
        {
            // A blank ID throws before querying.
            if (ID.Trim() == string.Empty) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure SP = new Stored_Procedure("sp_clsModelo_Certificado_Atributo_Carregar_ID");

            SP.Adicionar_Parametro("@atrc_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // With zero rows the method returns false and every field keeps its value.
            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(SP.Retorno_DataSet);
            }

            bool bResult = SP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            SP.Retorno_DataSet.Dispose();
            SP = null;

            return bResult;
        }

        #region Funções Privadas
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["atrc_id"].ToString();
            myAtrc_mdcq_id = dsQry.Tables[0].Rows[0]["atrc_mdcq_id"].ToString();
            // Clearing the cached parent makes the getter load the template for the newly read
            // key.
            myModelo_Certificado = null;
            Nome = dsQry.Tables[0].Rows[0]["atrc_nome"].ToString();
            Formula_RPT = dsQry.Tables[0].Rows[0]["atrc_nome_formula_crystal"].ToString();
            Valor_Padrao = dsQry.Tables[0].Rows[0]["atrc_valor_default"].ToString();
            Especificacao = dsQry.Tables[0].Rows[0]["atrc_especificacao"].ToString();
        }
        #endregion
    }
}

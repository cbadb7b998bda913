/*
 * Reads and writes one product record, keyed by Codigo, through stored procedures on the
 * connection given to the constructor. Salvar inserts the current property values. Carregar looks
 * the record up by Codigo and fills the properties through _Carregar_Campos. The two Atualiza
 * methods update either the send date or the situation and image flag of the record with that
 * Codigo. Codigo must be set before Carregar or either update, since all three reject a blank
 * code.
 */
using System;
using System.Data;
using CALTARIX;

namespace BriveVan._Especifico.FENVETOR.VTEX
{
    public class clsProduct_Excel_Vtex
    {
        /// <summary>
        /// Set only by the constructor and used by every database call.
        /// </summary>
        private ConexaoSqlClient myConexao;

        public string Codigo { get; set; } = String.Empty;
        /// <summary>
        /// Filled only by _Carregar_Campos; no method here sends it to the database.
        /// </summary>
        public int Codigo_Resumido { get; set; }
        public string Descricao { get; set; } = String.Empty;
        public decimal Preco { get; set; }
        public bool Loja_Virtual_Enviar { get; set; }
        public bool Loja_Virtual_Imagem { get; set; }
        /// <summary>
        /// Stays MinValue until a load finds a non-null send date or a caller sets it.
        /// </summary>
        public DateTime Loja_Virtual_Data_Envio { get; set; } = DateTime.MinValue;
        public string Unidade { get; set; } = string.Empty;
        public decimal Cubagem_Altura { get; set; } = decimal.Zero;
        public decimal Cubagem_Largura { get; set; } = decimal.Zero;
        public decimal Cubagem_Comprimento { get; set; } = decimal.Zero;
        public string Fal3_Descricao { get; set; } = String.Empty;
        public string Loja_Virtual_Situacao { get; set; } = String.Empty;
        public int Linha_Produto_ID { get; set; }
        public string Codigo_Loja_Virtual_Categoria_Vtex { get; set; } = String.Empty;
        public string Tipo_Cadastro { get; set; } = String.Empty;

        public clsProduct_Excel_Vtex(ConexaoSqlClient objConexao)
        {
            myConexao = objConexao;
        }

        public void Salvar()
        {
            // Ten values are sent; Unidade, Loja_Virtual_Enviar, Loja_Virtual_Situacao,
            // Loja_Virtual_Data_Envio and Codigo_Resumido are not passed, and Codigo is not
            // checked for blank here.
            Stored_Procedure mySP = new Stored_Procedure("sp_clsProduct_Excel_Vtex_Salvar_Inserir");
            mySP.Adicionar_Parametro("@pvtx_codigo", SqlDbType.VarChar, Codigo);
            mySP.Adicionar_Parametro("@pvtx_descricao", SqlDbType.VarChar, Descricao);
            mySP.Adicionar_Parametro("@pvtx_categoria_vtex", SqlDbType.VarChar, Codigo_Loja_Virtual_Categoria_Vtex);
            mySP.Adicionar_Parametro("@pvtx_preco", SqlDbType.Decimal, Preco);
            mySP.Adicionar_Parametro("@pvtx_cubagem_altura", SqlDbType.Decimal, Cubagem_Altura);
            mySP.Adicionar_Parametro("@pvtx_cubagem_largura", SqlDbType.Decimal, Cubagem_Largura);
            mySP.Adicionar_Parametro("@pvtx_cubagem_comprimento", SqlDbType.Decimal, Cubagem_Comprimento);
            mySP.Adicionar_Parametro("@pvtx_linha_produto_id", SqlDbType.VarChar, Linha_Produto_ID);
            // This fixed text is sent in place of the Tipo_Cadastro property.
            mySP.Adicionar_Parametro("@pvtx_tipo_cadastro", SqlDbType.VarChar, "Produto Sem Cadastro");
            mySP.Adicionar_Parametro("@pvtx_loja_virtual_imagem", SqlDbType.VarChar, Loja_Virtual_Imagem);

            try
            {
                myConexao.Executar_Stored_Procedure(mySP);
            }
            catch (Exception myExcept)
            {
                // Database errors are rethrown after Traduzir_Erro converts them.
                throw (Exceptions.Erros.Traduzir_Erro(myExcept));
            }
        }

        public bool Carregar()
        {
            // A blank code is rejected before any database call is made.
            if (String.IsNullOrWhiteSpace(Codigo))
            {
                throw (Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Codigo")));
            }

            Stored_Procedure mySP = new Stored_Procedure("sp_clsProduct_Excel_Vtex_Carregar_Codigo");
            mySP.Adicionar_Parametro("@pvtx_codigo", SqlDbType.VarChar, Codigo);
            try
            {
                myConexao.Carregar_Stored_Procedure(mySP, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);

            }

            catch (Exception myExcept)
            {
                throw (Exceptions.Erros.Traduzir_Erro(myExcept));
            }

            // Fields are overwritten only when a row comes back; otherwise they keep their current
            // values and the method returns false.
            if (mySP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(mySP.Retorno_DataSet);
            }

            bool bRetorno = mySP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The row count is captured before the result set is disposed, so nothing from it is
            // kept.
            mySP.Retorno_DataSet.Dispose();
            mySP = null;

            return bRetorno;
        }

        public void Atualiza_Loja_Virtual_Data_Envio()
        {
            // The exception names the field ID, although Codigo is what is checked.
            if (String.IsNullOrWhiteSpace(Codigo))
            {
                throw (Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure mySP = new Stored_Procedure("sp_EVRANO_clsProduct_Excel_Vtex_Atualizar_Virtual_Data_Envio");
            mySP.Adicionar_Parametro("@pvtx_codigo", SqlDbType.VarChar, Codigo);
            // Sends the current Loja_Virtual_Data_Envio, so callers set it first; if unset it
            // still holds DateTime.MinValue.
            mySP.Adicionar_Parametro("@pvtx_loja_virtual_data_envio", SqlDbType.DateTime, Loja_Virtual_Data_Envio);

            // Unlike in Carregar and Salvar, database errors here propagate without passing
            // through Traduzir_Erro.
            myConexao.Executar_Stored_Procedure(mySP);
        }
        public void Atualiza_Loja_Virtual_Situacao()
        {
            if (String.IsNullOrWhiteSpace(Codigo))
            {
                throw (Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure mySP = new Stored_Procedure("sp_EVRANO_clsProduct_Excel_Vtex_Atualizar_Virtual_Situacao");
            mySP.Adicionar_Parametro("@pvtx_codigo", SqlDbType.VarChar, Codigo);
            mySP.Adicionar_Parametro("@pvtx_loja_virtual_situacao", SqlDbType.VarChar, Loja_Virtual_Situacao);
            // The situation and the image flag are written together, so the current
            // Loja_Virtual_Imagem is sent even when only the situation changes.
            mySP.Adicionar_Parametro("@pvtx_loja_virtual_imagem", SqlDbType.Bit, Loja_Virtual_Imagem);

            myConexao.Executar_Stored_Procedure(mySP);
        }
        /// <summary>
        /// Reads the first row of the first table; Carregar checks the row exists first. Only the
        /// send date is null-checked: Convert.ToDecimal, ToBoolean and ToInt32 throw on DBNull,
        /// while ToString turns it into an empty string.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            Codigo = dsQry.Tables[0].Rows[0]["pvtx_codigo"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["pvtx_descricao"].ToString();

            // A null send date keeps the previous property value instead of resetting it.
            if (dsQry.Tables[0].Rows[0]["pvtx_loja_virtual_data_envio"] != DBNull.Value)
            {
                Loja_Virtual_Data_Envio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pvtx_loja_virtual_data_envio"]);
            }

            Unidade = dsQry.Tables[0].Rows[0]["pvtx_unit"].ToString();
            Preco = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pvtx_preco"]);
            Loja_Virtual_Enviar = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["pvtx_loja_virtual_enviar"]);
            Loja_Virtual_Imagem = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["pvtx_loja_virtual_imagem"]);
            Loja_Virtual_Situacao = dsQry.Tables[0].Rows[0]["pvtx_loja_virtual_situacao"].ToString();
            Cubagem_Altura = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pvtx_cubagem_altura"]);
            Cubagem_Largura = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pvtx_cubagem_largura"]);
            Cubagem_Comprimento = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pvtx_cubagem_comprimento"]);
            Codigo_Loja_Virtual_Categoria_Vtex = dsQry.Tables[0].Rows[0]["pvtx_categoria_vtex"].ToString();
            Tipo_Cadastro = dsQry.Tables[0].Rows[0]["pvtx_tipo_cadastro"].ToString();
            Codigo_Resumido = Convert.ToInt32(dsQry.Tables[0].Rows[0]["pvtx_codigo_resumido"]);
            // A direct cast unboxes, so the column must hold an Int32 exactly; unlike the Convert
            // calls above, a null or any other numeric type throws.
            Linha_Produto_ID = (int)dsQry.Tables[0].Rows[0]["pvtx_linha_produto_id"];
        }
    }
}

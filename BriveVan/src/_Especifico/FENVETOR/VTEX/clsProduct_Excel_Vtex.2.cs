/*
 * Holds one product's data for a VTEX spreadsheet and moves it to and from the database through
 * stored procedures on the connection given at construction. Carregar needs Codigo set first: it
 * looks the row up by that code, copies its columns into the properties when found and reports
 * whether it exists. Salvar inserts the current values, while the two Atualiza methods write just
 * the send date, or the status and image flag, for the same Codigo. Loaded and saved fields
 * differ, so a load followed by Salvar does not carry over every column.
 */
using System;
using System.Data;

namespace BriveVan._Especifico.FENVETOR.VTEX
{
    public class clsProduct_Excel_Vtex
    {
        private CALTARIX.ConexaoSqlClient myConexao;

        /// <summary>
        /// Lookup and update key for all four procedures; Carregar and both Atualiza methods reject
        /// it when blank.
        /// </summary>
        public string Codigo { get; set; } = String.Empty;

        public int Codigo_Resumido { get; set; } = 0;

        public string Descricao { get; set; } = String.Empty;

        public DateTime Loja_Virtual_Data_Envio { get; set; } = DateTime.MinValue;

        public Boolean Loja_Virtual_Enviar { get; set; } = false;

        public bool Loja_Virtual_Imagem { get; set; } = false;

        public String Loja_Virtual_Situacao { get; set; } = String.Empty;

        public String Unidade { get; set; } = String.Empty;

        public String Fal3_Descricao { get; set; } = String.Empty;

        private decimal myPreco = 0;
        public decimal Preco
        {
            get { return myPreco; }
            set { myPreco = value; }
        }

        private decimal myCubagem_Altura = 0;
        public decimal Cubagem_Altura
        {
            get { return myCubagem_Altura; }
            set { myCubagem_Altura = value; }
        }

        private decimal myCubagem_Largura = 0;
        public decimal Cubagem_Largura
        {
            get { return myCubagem_Largura; }
            set { myCubagem_Largura = value; }
        }

        private decimal myCubagem_Comprimento = 0;
        public decimal Cubagem_Comprimento
        {
            get { return myCubagem_Comprimento; }
            set { myCubagem_Comprimento = value; }
        }

        public int Linha_Produto_ID
        {
            get; set;
        } = 0;

        public string Codigo_Loja_Virtual_Categoria_Vtex
        {
            get; set;
        } = string.Empty;

        public string Tipo_Cadastro
        {
            get; set;
        } = string.Empty;

        public clsProduct_Excel_Vtex(CALTARIX.ConexaoSqlClient objConexao)
        {
            myConexao = objConexao;
        }

        public void Salvar()
        {
            var objSP = new CALTARIX.Stored_Procedure("sp_clsProduct_Excel_Vtex_Salvar_Inserir");
            // Only these ten values are passed; Unidade, Codigo_Resumido, Loja_Virtual_Enviar, the
            // send date and the status are not sent by Salvar.
            objSP.Adicionar_Parametro("@pvtx_codigo", System.Data.SqlDbType.VarChar, this.Codigo, false);
            objSP.Adicionar_Parametro("@pvtx_descricao", System.Data.SqlDbType.VarChar, this.Descricao, false);
            objSP.Adicionar_Parametro("@pvtx_categoria_vtex", System.Data.SqlDbType.VarChar, this.Codigo_Loja_Virtual_Categoria_Vtex, false);
            objSP.Adicionar_Parametro("@pvtx_preco", System.Data.SqlDbType.Decimal, this.Preco, false);
            objSP.Adicionar_Parametro("@pvtx_cubagem_altura", System.Data.SqlDbType.Decimal, this.Cubagem_Altura, false);
            objSP.Adicionar_Parametro("@pvtx_cubagem_largura", System.Data.SqlDbType.Decimal, this.Cubagem_Largura, false);
            objSP.Adicionar_Parametro("@pvtx_cubagem_comprimento", System.Data.SqlDbType.Decimal, this.Cubagem_Comprimento, false);
            objSP.Adicionar_Parametro("@pvtx_linha_produto_id", System.Data.SqlDbType.VarChar, this.Linha_Produto_ID, false);
            // Always sends this fixed text; the Tipo_Cadastro property is filled by Carregar but
            // never written by Salvar.
            objSP.Adicionar_Parametro("@pvtx_tipo_cadastro", System.Data.SqlDbType.VarChar, "Produto Sem Cadastro", false);
            objSP.Adicionar_Parametro("@pvtx_loja_virtual_imagem", System.Data.SqlDbType.VarChar, this.Loja_Virtual_Imagem, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        public Boolean Carregar()
        {
            // Codigo is the lookup key, so an empty or whitespace value fails before any database
            // call.
            if (string.IsNullOrWhiteSpace(Codigo))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Codigo"));
            }
            var objSP = new CALTARIX.Stored_Procedure("sp_clsProduct_Excel_Vtex_Carregar_Codigo");
            objSP.Adicionar_Parametro("@pvtx_codigo", System.Data.SqlDbType.VarChar, this.Codigo, false);
            try
            {
                // The result is read afterwards from objSP.Retorno_DataSet, which this call fills.
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            // Properties are only overwritten when a row comes back; with none they keep their
            // previous values and the method returns false.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            Boolean bExiste = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bExiste;
        }

        public void Atualiza_Loja_Virtual_Data_Envio()
        {
            // The check is on Codigo even though the exception reports the field as ID.
            if (string.IsNullOrWhiteSpace(Codigo))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            var objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsProduct_Excel_Vtex_Atualizar_Virtual_Data_Envio");
            objSP.Adicionar_Parametro("@pvtx_codigo", System.Data.SqlDbType.VarChar, this.Codigo, false);
            objSP.Adicionar_Parametro("@pvtx_loja_virtual_data_envio", System.Data.SqlDbType.DateTime, this.Loja_Virtual_Data_Envio, false);
            // Unlike Salvar and Carregar, errors here are not passed through Traduzir_Erro and
            // reach the caller as raised.
            myConexao.Executar_Stored_Procedure(objSP);
        }

        public void Atualiza_Loja_Virtual_Situacao()
        {
            if (string.IsNullOrWhiteSpace(Codigo))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            var objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsProduct_Excel_Vtex_Atualizar_Virtual_Situacao");
            objSP.Adicionar_Parametro("@pvtx_codigo", System.Data.SqlDbType.VarChar, this.Codigo, false);
            objSP.Adicionar_Parametro("@pvtx_loja_virtual_situacao", System.Data.SqlDbType.VarChar, this.Loja_Virtual_Situacao, false);
            // The image flag is written together with the status, so a caller changing only one
            // must set both properties first.
            objSP.Adicionar_Parametro("@pvtx_loja_virtual_imagem", System.Data.SqlDbType.Bit, this.Loja_Virtual_Imagem, false);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            Codigo = dsQry.Tables[0].Rows[0]["pvtx_codigo"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["pvtx_descricao"].ToString();
            // A null send date leaves the property unchanged, which is MinValue on a fresh object.
            if (dsQry.Tables[0].Rows[0]["pvtx_loja_virtual_data_envio"] != System.DBNull.Value)
                Loja_Virtual_Data_Envio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pvtx_loja_virtual_data_envio"]);
            Unidade = dsQry.Tables[0].Rows[0]["pvtx_unit"].ToString();
            // Convert.ToDecimal and Convert.ToBoolean throw on DBNull, so these columns must hold
            // values whenever a row is found.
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
            // The unboxing cast needs the column to be exactly an int, so a bigint or NULL value
            // throws InvalidCastException. Convert.ToInt32 above also accepts other numeric types,
            // such as a smallint 5.
            Linha_Produto_ID = (int)dsQry.Tables[0].Rows[0]["pvtx_linha_produto_id"];
        }


    }
}

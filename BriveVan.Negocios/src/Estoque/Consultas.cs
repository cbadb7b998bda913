using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;
using CALTARIX.Extensions;


namespace BriveVan.Negocios.Estoque
{
    public static class Consultas
    {
        /// <summary>
        /// Localiza um número de série no estoque.
        /// </summary>
        /// <param name="objConexao">Conexão com o Banco de Dados.</param>
        /// <param name="sNumero_Serie">Número de Série a ser localizado.</param>
        /// <returns>
        ///     <para>Item1: Exception - A exceção caso algo de errado tenha ocorrido.</para>
        ///     <para>Item2: (prod_pkey) - A chave do produto caso tenha sido localizado um único estoque com este número de série específico.</para>
        ///     <para>Item3: (prod_bar__code) - O código de produto caso tenha sido localizado um único estoque com este número de série específico.</para>
        ///     <para>Item4: (prod_desc) - A descrição do produto caso tenha sido localizado um único estoque com este número de série específico.</para>
        ///     <para>Item5: (loax_almx_fkey) - O Almoxarifado ID caso tenha sido localizado um único estoque com este número de série específico.</para>
        ///     <para>Item6: (almx_desc) - O Nome do Almoxarifado caso tenha sido localizado um único estoque com este número de série específico.</para>
        ///     <para>Item7: NúmeroSerie (loax_numero) - O Número do de Série.</para>
        /// </returns>
        public static (Exception, string, string, string, string, string, string) Localizar_Numero_de_Serie(ConexaoSqlClient objConexao, string sNumero_Serie)
        {

            string sProduto_ID = string.Empty;
            string sCodigo = string.Empty;
            string sProduto_Descricao = string.Empty;
            string sAlmoxarifado_ID = string.Empty;
            string sAlmoxarifado_Descricao = string.Empty;

            Exception exReturn = null;

            // A blank number returns this error with every other field empty, and the procedure is
            // not called.
            if (sNumero_Serie.IsNullOrWhiteSpace())
            {
                exReturn = new Exception("Número de série vazio é inválido.");
            }
            else
            {
                try
                {
                    Stored_Procedure objProc = new Stored_Procedure("sp_Negocios_Estoque_Consultas_Localizar_Numero_de_Serie");
                    objProc.Adicionar_Parametro("@loax_numero", SqlDbType.VarChar, sNumero_Serie, false);

                    objConexao.Carregar_Stored_Procedure(objProc);

                    // Success needs exactly one row with a balance of exactly 1. Zero rows,
                    // several rows, or any other balance return a message and leave product and
                    // warehouse fields empty.
                    if (objProc.Retorno_DataSet.Tables[0].Rows.Count == 1)
                    {
                        DataRow drRegistro = objProc.Retorno_DataSet.Tables[0].Rows[0];
                        // Compared as decimal, so 1.0 passes while 0.5 or 2 are rejected.
                        if (Convert.ToDecimal(drRegistro["loax_saldo"]) == 1)
                        {
                            sProduto_ID = drRegistro["prod_pkey"].ToString();
                            sCodigo = drRegistro["prod_bar__code"].ToString();
                            sProduto_Descricao = drRegistro["prod_desc"].ToString();
                            sAlmoxarifado_ID = drRegistro["loax_almx_fkey"].ToString();
                            sAlmoxarifado_Descricao = drRegistro["almx_desc"].ToString();
                        }
                        else if (Convert.ToDecimal(drRegistro["loax_saldo"]) > 1)
                        {
                            exReturn = new MensagemInformativa_Exception("Este número de série [" + sNumero_Serie + "] está com saldo maior do que 1 e precisa ser corrigido.");
                        }
                        else if (Convert.ToDecimal(drRegistro["loax_saldo"]) < 1)  // Em tese se já entrou na condição acima, esta é redundante. Mas por precaução, vai ficar aqui.
                        {
                            exReturn = new MensagemInformativa_Exception("Este número de série [" + sNumero_Serie + "] está com saldo inválido e precisa ser corrigido.");
                        }

                    }
                    else if (objProc.Retorno_DataSet.Tables[0].Rows.Count == 0)
                    {
                        exReturn = new MensagemInformativa_Exception("Número de série [" + sNumero_Serie + "] não encontrado.");
                    }
                    else  //Maior do que 1 (duplicado no estoque)
                    {
                        exReturn = new MensagemInformativa_Exception("Este número de série [" + sNumero_Serie + "] foi encontrado em mais de um almoxarifado e precisa ser corrigido.");
                    }
                }
                catch (Exception ex)
                {
                    // Fields are reset so an exception never comes back together with a partly
                    // filled result.
                    exReturn = ex;
                    sProduto_ID = string.Empty;
                    sCodigo = string.Empty;
                    sProduto_Descricao = string.Empty;
                    sAlmoxarifado_ID = string.Empty;
                    sAlmoxarifado_Descricao = string.Empty;
                }

            }

            // Item7 always echoes the number as passed in, even on failure.
            return (exReturn, sProduto_ID, sCodigo, sProduto_Descricao, sAlmoxarifado_ID, sAlmoxarifado_Descricao, sNumero_Serie);

        }

    }
}

using System;
using System.Collections.Generic;
using System.Data;
using BriveVan.Negocios.Faturamento;
using BriveVan.Negocios.Fiscal.Impostos;
using BriveVan.Global;
using CALTARIX.Exceptions;
using Microsoft.Data.SqlClient;
using CALTARIX;

namespace BriveVan.Negocios.DFe.Nota_Fiscal_Propria
{
    /// <summary>
    /// Inclusão direta de item na nota por código do produto.
    /// Cria o cabeçalho da nota, inclui o item, grava a descrição e recalcula a nota.
    /// Tudo (criar cabeçalho + item + recalcular) acontece em UMA transação, este método não faz
    /// gravação parcial e não tem commit intermediário.
    /// O tamanho máximo do texto de descrição do item (fiot_prod_desc) é 240 caracteres.
    /// </summary>
    public static class Nota_Fiscal_Propria_Inclusao_Codigo
    {
        /// <summary>
        /// The limit applies to the trimmed text, so 240 characters pass and 241 are rejected
        /// before any connection is opened.
        /// </summary>
        private const int cntTamanho_Descricao_Item = 240;
        /// <summary>
        /// SQL Server gives number 50000 to errors raised by RAISERROR with a message text.
        /// </summary>
        private const int cntErro_Regra_SP = 50000;
        private const string cntFonte = "Nota_Fiscal_Propria_Inclusao_Codigo.Incluir";

        /// <summary>
        /// Inclui um item na nota por produto + quantidade + preço.
        /// Retorna null em sucesso, retorna a Exception preenchida (com a mensagem explicativa) em falha.
        /// sFilial = valor do campo fiou_site.
        /// sSerie = valor do campo fiou_seri.
        /// objConexao é opcional: se não for informada, a rotina abre a própria conexão.
        /// </summary>
        public static Exception Incluir(string sFilial, string sSerie, string sTipo_Movimento, string sCliente, string sVendedor, 
            string sProduto, decimal dQuantidade, decimal dUnitario, string sDescricao_Item, out int iFiou_ID, ConexaoSqlClient objConexao = null)
        {
            // Zeroed first so that every early return and every failure leaves 0; it gets the note
            // ID only after the commit.
            iFiou_ID = 0;

            // A null description is treated as empty, and only the trimmed text is measured and
            // stored.
            string strDescricao = (sDescricao_Item ?? string.Empty).Trim();
            
            // These checks return before a connection or transaction exists, so invalid input
            // never touches the database.
            if (strDescricao == string.Empty)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Informe o texto da descrição do item da nota.");
            
            if (strDescricao.Length > cntTamanho_Descricao_Item)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("O texto da descrição do item tem {0} caracteres e o limite é {1}. Reduza o texto e tente de novo.", strDescricao.Length, cntTamanho_Descricao_Item));
            
            if (dQuantidade <= 0)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("A quantidade do item precisa ser maior que zero.");
            
            if (dUnitario <= 0)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("O preço unitário do item precisa ser maior que zero.");

            bool blnAbriu_Conexao = false;
            // If an exception comes before the level is read, the value stays 0 and _Desfazer
            // rolls back every open level.
            int iNivel_Entrada = 0;

            try
            {
                //Reaproveita a conexão recebida; se não veio nenhuma, abre a própria.
                if (objConexao is null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    // Only a connection opened here is closed in finally; a connection passed in
                    // by the caller is left open.
                    blnAbriu_Conexao = true;
                }

                string strProduto = (sProduto ?? string.Empty).Trim();

                //Grava o próprio nível de entrada pra desfazer só esta operação em caso de falha
                iNivel_Entrada = objConexao.Contador_Transacoes;
                // The level is read before Begin, so it counts the caller's own transactions. For
                // example, a caller at level 1 goes to 2 here, and _Desfazer rolls back only down
                // to 1.
                objConexao.Transacao_Begin();

                //1. Cabeçalho
                DataRow drNota = _Incluir_Cabecalho(objConexao, sFilial, sSerie, sTipo_Movimento, sCliente, sVendedor, strProduto);
                // The header is already written inside the transaction, so every failure path
                // below must call _Desfazer or the header would remain.
                int iNota_ID = Convert.ToInt32(drNota["fiou_id"]);
                string strNota_Pkey = drNota["fiou_pkey"].ToString();

                //2. Confere o documento do cadastro do cliente e valida o item
                Exception exFalha = _Conferir_Documento(drNota) ?? _Validar_Item(objConexao, iNota_ID, strProduto, dQuantidade, dUnitario);
                // The ?? runs the item validation only when the document check passes, so only one
                // set of messages is returned.
                if (exFalha != null)
                { 
                    _Desfazer(objConexao, iNivel_Entrada); 
                    return exFalha; 
                }

                //4. Item
                DataRow drLinha = Nota_Fiscal_Propria_Item_Inclusao.Incluir_Linha(objConexao, strNota_Pkey, strProduto, dQuantidade, dUnitario, Nota_Fiscal_Propria_Item_Inclusao._Pegar_CEST(objConexao, strProduto));

                // A null row means the note was not editable; the header created above is rolled
                // back with it.
                if (drLinha is null)
                { 
                    _Desfazer(objConexao, iNivel_Entrada); 
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("O item não foi incluído porque a nota não ficou editável. Nada foi gravado."); 
                }

                string strLinha_Pkey = drLinha["fiot_pkey"].ToString();

                //5. Descrição do item, gravada pela key da linha
                Stored_Procedure spDesc = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Item_Gravar_Descricao");
                // The description is written in its own step, after the line exists, and is keyed
                // by the new line's fiot_pkey.
                spDesc.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, strLinha_Pkey, false);
                spDesc.Adicionar_Parametro("@fiot_prod_desc", SqlDbType.VarChar, strDescricao, false);
                objConexao.Executar_Stored_Procedure(spDesc);

                //6. Grava o item novo e recalcula a nota
                Nota_Fiscal_Propria_Recalculo objRecalculo = new Nota_Fiscal_Propria_Recalculo(GlobalUtil.Sessao.Sessao_Atual, objConexao);

                // Observations are kept, the IPI on returns stays as it is, and duplicates are not
                // updated by this recalculation.
                Nota_Fiscal_Propria_Recalculo.Parametros objParametros_Default = new Nota_Fiscal_Propria_Recalculo.Parametros();
                objParametros_Default.Observacoes = Nota_Fiscal_Propria_Recalculo.eObservacoes.Manter;
                objParametros_Default.IPI_Devolucao = Nota_Fiscal_Propria_Recalculo.eIPI_Devolucao.Como_Esta;
                objParametros_Default.Atualizar_Duplicatas = false;

                Calculo_Tributario_Item objCalculo_Item;
                Exception exFalhaCusto = objRecalculo.Gravar_Item_Novo(
                    iNota_ID, 
                    strLinha_Pkey, 
                    Convert.ToInt32(drLinha["fiot_id"]), 
                    strProduto, 
                    dQuantidade, 
                    dUnitario, 
                    out objCalculo_Item);

                // The note is recalculated only when writing the item succeeded; a failure from
                // either step rolls everything back.
                if (exFalhaCusto is null)
                {
                    Nota_Fiscal_Propria_Recalculo.Resultado objResultado;
                    exFalhaCusto = objRecalculo
                        .Recalcular(iNota_ID, objParametros_Default, cntFonte, out objResultado);
                }

                if (exFalhaCusto != null)
                {
                    _Desfazer(objConexao, iNivel_Entrada); 
                    return exFalhaCusto;
                }

                objConexao.Transacao_Commit(false);
                // The ID is set only after the commit, so callers see a nonzero ID only for a note
                // that was saved.
                iFiou_ID = iNota_ID;

                return null;
            }
            catch (Exception ex)
            {
                // Rollback runs only on an open connection; a closed one has no transaction left
                // to undo.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    _Desfazer(objConexao, iNivel_Entrada);

                // Errors numbered 50000 become informative messages; any other exception is
                // returned unchanged.
                return _Traduzir_Erro_Banco(ex) ?? ex;
            }
            finally
            {
                //Se abriu a conexão, fecha também (rollback se a transação ainda estiver aberta)
                if (blnAbriu_Conexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar_e_Rollback();
            }
        }


        private static DataRow _Incluir_Cabecalho(ConexaoSqlClient objConexao, string sFilial, string sSerie, string sTipo_Movimento, 
            string sCliente, string sVendedor, string sProduto_Pkey)
        {
            Stored_Procedure spCabecalho = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Incluir");

            spCabecalho.Adicionar_Parametro("@fiou_site", SqlDbType.Char, (sFilial ?? string.Empty).Trim(), false);
            spCabecalho.Adicionar_Parametro("@fiou_seri", SqlDbType.Char, (sSerie ?? string.Empty).Trim(), false);
            spCabecalho.Adicionar_Parametro("@fiou_moty_fkey", SqlDbType.Char, (sTipo_Movimento ?? string.Empty).Trim(), false);
            spCabecalho.Adicionar_Parametro("@fiou_cust_fkey", SqlDbType.Char, (sCliente ?? string.Empty).Trim(), false);
            spCabecalho.Adicionar_Parametro("@fiou_sell_fkey", SqlDbType.Char, (sVendedor ?? string.Empty).Trim(), false);
            spCabecalho.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, (object)sProduto_Pkey, false);
            spCabecalho.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, (object)GlobalUtil.Logon.Usuario_Logado.ID, false);

            objConexao.Carregar_Stored_Procedure(spCabecalho);

            // The procedure must return at least one row; an empty result throws here and
            // Incluir's catch rolls back.
            return spCabecalho.Retorno_DataSet.Tables[0].Rows[0];
        }

        /// <summary>
        /// Confere o CPF/CNPJ do cadastro do cliente.
        /// </summary>
        private static Exception _Conferir_Documento(DataRow drNota)
        {
            // When the row's flag is false, the customer's document is not checked at all.
            if (!Convert.ToBoolean(drNota["Conferir_Documento"]))
                return null;

            string strDocumento = drNota["Documento"].ToString().Trim();

            if (Convert.ToBoolean(drNota["Pessoa_Juridica"]))
            {
                // The CNPJ is passed as trimmed, while the CPF goes through Pegar_Numeros first.
                if (!CALTARIX.Funcoes.Documentos.Eh_CNPJ_Valido(strDocumento))
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception( "A nota fiscal não foi incluída: o CNPJ do cadastro do cliente é inválido.");
            }
            else if (!CALTARIX.Funcoes.Documentos.Eh_CPF_Valido(CALTARIX.Funcoes.Texto.Pegar_Numeros(strDocumento)))
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("A nota fiscal não foi incluída: o CPF do cadastro do cliente é inválido.");

            return null;
        }

        private static Exception _Validar_Item(ConexaoSqlClient objConexao, int iNota_ID, string sProduto_Pkey, decimal dQuantidade, decimal dUnitario)
        {
            Stored_Procedure spValidar = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Item_Incluir_Validar");
            List<string> lstProblemas = new List<string>();

            spValidar.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iNota_ID, false);
            spValidar.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, (object)sProduto_Pkey, false);
            spValidar.Adicionar_Parametro("@fiot_qty", SqlDbType.Decimal, dQuantidade, false);
            spValidar.Adicionar_Parametro("@fiot_unit_pric", SqlDbType.Decimal, dUnitario, false);

            objConexao.Carregar_Stored_Procedure(spValidar);

            // Each returned row is one problem; no rows means the item is valid.
            foreach (DataRow dr in spValidar.Retorno_DataSet.Tables[0].Rows)
                lstProblemas.Add(dr["Problema"].ToString().Trim());

            if (lstProblemas.Count > 0)
            {
                // With two problems the text reads "O item não foi incluído:", then a blank line,
                // then "- first", a newline, and "- second".
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("O item não foi incluído:" + System.Environment.NewLine + System.Environment.NewLine + "- " + string.Join(System.Environment.NewLine + "- ", lstProblemas));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Rollback respeitando o nível próprio de entrada da operação.
        /// Não chama rollback às cegas e não volta transação que já existia aberta antes.
        /// </summary>
        private static void _Desfazer(ConexaoSqlClient objConexao, int iNivel_Entrada)
        {
            try
            {
                // Rollback errors are swallowed so that the caller still returns the original
                // failure.
                while (objConexao.Contador_Transacoes > iNivel_Entrada)
                    objConexao.Transacao_Rollback();
            }
            catch 
            { 
            }
        }

        private static Exception _Traduzir_Erro_Banco(Exception ex)
        {
            // Only the exception itself and its direct inner exception are checked.
            SqlException objSQL = ex as SqlException ?? ex.InnerException as SqlException;

            //50000 é erro levantado propositalmente pelo banco, a própria mensagem já diz ao usuário.
            if (objSQL != null && objSQL.Number == cntErro_Regra_SP)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception(objSQL.Message);

            return null;
        }
    }
}

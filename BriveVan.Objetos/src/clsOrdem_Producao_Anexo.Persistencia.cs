/*
 * Writes production-order attachment records through stored procedures on the connection in
 * myConexao. Inserir requires non-blank Caminho and Arquivo, sends the order id held in
 * myOpanx_pror_id with the text fields, and reads the new key from the procedure's return value
 * into ID. Excluir needs that ID and deletes by it. Every failure during execution is rethrown
 * after passing through Erros.Traduzir_Erro.
 */
namespace BriveVan.Objetos
{
    using System;
    using System.Data;
    using CALTARIX.Exceptions;

    partial class clsOrdem_Producao_Anexo
    {
        #region "Métodos Privados"
        private void Salvar()
        {

        }
        #endregion

        #region "Métodos Públicos"
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(Caminho)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho")); }
            if (string.IsNullOrWhiteSpace(Arquivo)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo")); }

            var objQry = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Anexo_Inserir");
            // The return parameter carries the generated key, which is read back after execution.
            objQry.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objQry.Adicionar_Parametro("@opanx_pror_id", SqlDbType.Int, myOpanx_pror_id, false);
            objQry.Adicionar_Parametro("@opanx_caminho", SqlDbType.VarChar, Caminho, false);
            objQry.Adicionar_Parametro("@opanx_arquivo", SqlDbType.VarChar, Arquivo, false);
            objQry.Adicionar_Parametro("@opanx_extensao", SqlDbType.VarChar, Extensao, false);
            objQry.Adicionar_Parametro("@opanx_descricao", SqlDbType.VarChar, Descricao, false);
            objQry.Adicionar_Parametro("@opanx_observacoes", SqlDbType.VarChar, Observacoes, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objQry);
                // ID and the loaded flag are set only after the procedure succeeds, so a failed
                // insert leaves the object as it was.
                ID = objQry.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
        }
        public void Excluir()
        {
            // ID is a string but is sent as an Int parameter; a blank ID throws before any query
            // is built.
            if (string.IsNullOrWhiteSpace(ID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

            var objQry = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Anexo_Excluir");
            objQry.Adicionar_Parametro("@opanx_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objQry);
            }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
        }



        #endregion
    }
}

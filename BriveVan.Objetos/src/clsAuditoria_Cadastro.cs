/*
 * Loads audit data for a record (creation time, last change time and who made the change) and
 * turns it into a short Portuguese sentence through Texto. Carregar is the only way to fill an
 * instance, since every setter is private.
 */
using CALTARIX;
using System;
using System.Data;


namespace BriveVan.Objetos
{
    public class clsAuditoria_Cadastro
    {
        public DateTime? Criado_Em { get; private set; }
        public DateTime? Alterado_Em { get; private set; } = null;
        public String Alterado_Por_ID { get; private set; } = string.Empty;
        public String Alterado_Por { get; private set; } = string.Empty;

        /// <summary>
        /// A blank key returns an empty instance without querying. Otherwise the enum name, such as
        /// "Produto", and the trimmed key select the row; if no row comes back, the empty instance
        /// is returned.
        /// </summary>
        public static clsAuditoria_Cadastro Carregar(ConexaoSqlClient objConexao, eCadastro cadastro, String sChave)
        {

            var retorno = new clsAuditoria_Cadastro();
            if (string.IsNullOrWhiteSpace(sChave))
                return retorno;

            var myQry = new Stored_Procedure("sp_clsAuditoria_Cadastro_Carregar");
            myQry.Adicionar_Parametro("@cadastro", SqlDbType.VarChar, cadastro.ToString(), false);
            myQry.Adicionar_Parametro("@chave", SqlDbType.VarChar, sChave.Trim(), false);
            try
            {
                objConexao.Carregar_Stored_Procedure(myQry, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            if (myQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                var rowQry = myQry.Retorno_DataSet.Tables[0].Rows[0];
                retorno.Criado_Em = _Data(rowQry["Criado_Em"]);
                retorno.Alterado_Em = _Data(rowQry["Alterado_Em"]);
                retorno.Alterado_Por_ID = rowQry["Alterado_Por_ID"].ToString().Trim();
                retorno.Alterado_Por = rowQry["Alterado_Por"].ToString().Trim();
            }
            myQry.Retorno_DataSet.Dispose();
            return retorno;
        }

        /// <summary>
        /// Null, DBNull and any date whose year is 1900 or earlier all become null, so such
        /// placeholders read as "no record".
        /// </summary>
        private static DateTime? _Data(object objValor)
        {
            if (objValor == null || objValor == DBNull.Value)
            {
                return null;
            }
            var sData = Convert.ToDateTime(objValor);
            if (sData.Year > 1900)
                return sData;
            else
                return null;
        }

        /// <summary>
        /// Starts with the creation phrase or a no-record phrase, then adds either "Sem alteração
        /// registrada." or the change time followed by "por" and the author. The author falls back
        /// to Alterado_Por_ID, and when both are empty the sentence ends at the time.
        /// </summary>
        public String Texto()
        {
            var texto = Criado_Em.HasValue ? $"Criado em {Criado_Em.Value:dd/MM/yyyy HH:mm}." : "Criado em: sem registro.";

            if (!Alterado_Em.HasValue)
            {
                texto += " Sem alteração registrada.";
            }
            else
            {
                String sAlteradoPor = Alterado_Por != string.Empty ? Alterado_Por : Alterado_Por_ID;
                texto += $" Alterado em {Alterado_Em.Value:dd/MM/yyyy HH:mm}" +
                    (sAlteradoPor == string.Empty ? "." : $" por { sAlteradoPor }.");
            }

            return texto;
        }

        /// <summary>
        /// Carregar sends the member name as text, so renaming a member changes the value the
        /// procedure receives.
        /// </summary>
        public enum eCadastro
        {
            Cliente,
            Fornecedor,
            Produto,
        }
    }
}

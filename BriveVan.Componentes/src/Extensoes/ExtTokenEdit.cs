using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Objetos.Repositorio;
using DevExpress.XtraEditors;
using System.Globalization;

namespace BriveVan.Componentes.Extensoes
{
    /// <summary>
    /// Ext token edit.
    /// </summary>
    public static class ExtTokenEdit
    {
        /// <summary>
        /// Carregar colaboradores.
        /// </summary>
        /// <param name="tokenEdit"> O <see cref="DevExpress.XtraEditors.TokenEdit"/>.</param>
        /// <param name="objConexao"> A conexão ao banco de dados.</param>
        public static void CALTARIX_Carregar_Colaboradores(this TokenEdit tokenEdit, ConexaoSqlClient objConexao)
        {
            // The procedure's first table must have the columns Nome and ID. Each ID becomes the
            // token value as a string.
            Stored_Procedure stored_Procedure = new Stored_Procedure("sp_ExtTokenEdit_CALTARIX_Carregar_Colaboradores");
            objConexao.Carregar_Stored_Procedure(stored_Procedure);

            // The query runs before BeginUpdate, so if loading fails the existing tokens are left
            // as they were.
            tokenEdit.Properties.BeginUpdate();
            // Cleared first, so repeated calls replace the list instead of appending duplicates.
            tokenEdit.Properties.Tokens.Clear();

            foreach (System.Data.DataRow item in stored_Procedure.Retorno_DataSet.Tables[0].Rows)
            {
                tokenEdit.Properties.Tokens.Add(new TokenEditToken
                {
                    Description = item["Nome"].ToString(),
                    Value = item["ID"].ToString()
                });
            }

            tokenEdit.Properties.EndUpdate();
        }

        /// <summary>
        /// Carregar etiquetas.
        /// </summary>
        /// <param name="tokenEdit"> O <see cref="DevExpress.XtraEditors.TokenEdit"/>.</param>
        /// <param name="objConexao_Repositorio"> A conexão ao repositório.</param>
        /// <param name="sIdioma">Idioma das etiquetas que deseja buscar (Obs.: "en" ou "pt" ... De preferência os 2 primeiros caracteres do idioma)</param>
        public static void CALTARIX_Carregar_Etiquetas(this TokenEdit tokenEdit, ConexaoSqlClient objConexao_Repositorio, string sIdioma = "")
        {
            if (sIdioma.IsNullOrWhiteSpace())
            {
                // A blank language falls back to the two-letter code of the UI culture, e.g. "pt"
                // under pt-BR.
                sIdioma = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            }
            System.Data.DataSet dtsEtiquetas = clsEtiqueta.Carregar_Todos(objConexao_Repositorio, sIdioma, false);

            tokenEdit.Properties.BeginUpdate();
            tokenEdit.Properties.Tokens.Clear();
            // The first table must have the columns etiq_nome_exibicao and etiq_id. The id becomes
            // the token value as a string.
            foreach (System.Data.DataRow item in dtsEtiquetas.Tables[0].Rows)
                tokenEdit.Properties.Tokens.Add(new TokenEditToken
                {
                    Description = item["etiq_nome_exibicao"].ToString(),
                    Value = item["etiq_id"].ToString()
                });
            tokenEdit.Properties.EndUpdate();
        }
    }
}

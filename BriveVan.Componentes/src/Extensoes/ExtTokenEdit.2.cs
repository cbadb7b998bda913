using CALTARIX;
using BriveVan.Objetos.Repositorio;
using DevExpress.XtraEditors;
using System.Data;

namespace BriveVan.Componentes.Extensoes
{
    /// <summary>
    /// Extensão para a classe TokenEdit.
    /// Esta classe estende funcionalidades da classe TokenEdit, fornecendo
    /// métodos para carregar informações, como colaboradores, diretamente
    /// em um componente TokenEdit.
    /// </summary>
    /// <remarks>
    /// A classe ExtTokenEdit utiliza o conceito de métodos de extensão do C#, 
    /// permitindo que novos métodos sejam adicionados à classe TokenEdit sem
    /// necessidade de herdar ou modificar a classe original.
    /// </remarks>
    public static class ExtTokenEdit
    {
        /// <summary>
        /// Método CALTARIX para carregar colaboradores em um TokenEdit.
        /// Este método busca os colaboradores do sistema e os adiciona como
        /// tokens em um componente TokenEdit.
        /// </summary>
        /// <param name="tokenEdit">
        /// O TokenEdit ao qual o método estende funcionalidades.
        /// Este parâmetro representa o componente onde os colaboradores
        /// serão carregados como tokens.
        /// </param>
        /// <param name="objConexao">
        /// Conexão ao banco de dados.
        /// Este parâmetro representa o objeto de conexão que será utilizado
        /// para executar a stored procedure de carregar colaboradores.
        /// </param>
        /// <remarks>
        /// O método busca os colaboradores por meio de uma stored procedure
        /// chamada 'sp_ExtTokenEdit_CALTARIX_Carregar_Colaboradores', limpa os
        /// tokens existentes no TokenEdit e adiciona novos tokens com base
        /// nos colaboradores retornados.
        /// </remarks>
        public static void CALTARIX_Carregar_Colaboradores(this TokenEdit tokenEdit, ConexaoSqlClient objConexao)
        {
            // Configura a stored procedure que será executada para buscar os colaboradores
            Stored_Procedure storedProcedure = new Stored_Procedure("sp_ExtTokenEdit_CALTARIX_Carregar_Colaboradores");

            // Executa a stored procedure para buscar os dados
            objConexao.Carregar_Stored_Procedure(storedProcedure);

            // Inicia a atualização do TokenEdit, limpando os itens existentes
            tokenEdit.Properties.BeginUpdate();
            // The existing tokens are replaced, not merged. Clearing between BeginUpdate and
            // EndUpdate means the editor is refreshed once, after the new list is complete.
            tokenEdit.Properties.Tokens.Clear();

            // Itera sobre os resultados da stored procedure e adiciona os colaboradores como tokens
            foreach (DataRow item in storedProcedure.Retorno_DataSet.Tables[0].Rows)
            {
                // Value holds the ID column as a string, so callers reading the selected tokens
                // get strings, not numbers. A DBNull in ID or Nome becomes an empty string.
                tokenEdit.Properties.Tokens.Add(new TokenEditToken
                {
                    Description = item["Nome"].ToString(),  // Exibe o nome do colaborador
                    Value = item["ID"].ToString()          // Armazena o ID do colaborador como valor do token
                });
            }

            // Finaliza a atualização do TokenEdit
            tokenEdit.Properties.EndUpdate();
        }

        /// <summary>
        /// Método CALTARIX para carregar Etiquetas em um TokenEdit.
        /// Este método busca os etiquetas do sistema e os adiciona como
        /// tokens em um componente TokenEdit.
        /// </summary>
        /// <param name="tokenEdit">
        /// O TokenEdit ao qual o método estende funcionalidades.
        /// Este parâmetro representa o componente onde as etiquetas
        /// serão carregadas como tokens.
        /// </param>
        /// <param name="objConexao_Repositorio">
        /// Conexão ao banco de dados de Repositorio onde estão as Etiquetas.
        /// Este parâmetro representa o objeto de conexão que será utilizado
        /// para carregar as etiquetas.
        /// </param>
        /// <param name="sIdioma">
        /// Idioma das etiquetas. Se não informado, é utilizado o idioma da interface atual.
        /// </param>
        /// <remarks>
        /// O método busca as etiquetas por meio de <c>clsEtiqueta.Carregar_Todos</c>, limpa os
        /// tokens existentes no TokenEdit e adiciona novos tokens com base
        /// nas etiquetas retornadas.
        /// </remarks>
        public static void CALTARIX_Carregar_Etiquetas(this TokenEdit tokenEdit, ConexaoSqlClient objConexao_Repositorio, string sIdioma = "")
        {
            // When no language is given, the two-letter code of the current UI culture is used;
            // for example, a pt-BR UI gives "pt".
            if (string.IsNullOrWhiteSpace(sIdioma)) sIdioma = System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;

            //Executa a query para buscar os dados
            DataSet dsQry = clsEtiqueta.Carregar_Todos(objConexao_Repositorio, sIdioma, false);

            // Inicia a atualização do TokenEdit, limpando os itens existentes
            tokenEdit.Properties.BeginUpdate();
            tokenEdit.Properties.Tokens.Clear();

            // Itera sobre os resultados da query e preenchendo o tokenEdit
            foreach (DataRow drQry in dsQry.Tables[0].Rows)
            {
                // Value holds etiq_id as a string and Description holds etiq_nome_exibicao. Only
                // the first table of the DataSet is read.
                tokenEdit.Properties.Tokens.Add(new TokenEditToken
                {
                    Description = drQry["etiq_nome_exibicao"].ToString(),  // Exibe o nome da Etiqueta
                    Value = drQry["etiq_id"].ToString()                    // Armazena o ID da Etiqueta como valor do token
                });
            }

            // Finaliza a atualização do TokenEdit
            tokenEdit.Properties.EndUpdate();
        }
    }
}

using System;
using System.Collections.Generic;
using CALTARIX;
using CALTARIX.Resources.Idiomas;
using BriveVan.Objetos;
using DevExpress.XtraEditors;

namespace BriveVan.Componentes.Extensoes
{
    /// <summary>
    /// Extensão para a classe <see cref="CheckedComboBoxEdit"/> do DevExpress.
    /// Esta classe fornece métodos auxiliares para trabalhar com listas de itens
    /// que podem ser marcados/desmarcados (checkbox-like behavior).
    /// </summary>
    /// <remarks>
    /// Esta classe pode ser usada para agilizar o trabalho com componentes de entrada
    /// permitindo selecionar múltiplas opções de maneira prática e estruturada.
    /// </remarks>
    public static class ExtCheckedComboBoxEdit
    {
        /// <summary>
        /// Método estendido para retornar os itens selecionados no formato SQL IN.
        /// Converte os valores dos itens marcados no combo para um formato compatível
        /// com uma consulta SQL, utilizando a cláusula IN.
        /// </summary>
        /// <param name="objCheckedComboBoxEdit">
        /// O componente do tipo <see cref="CheckedComboBoxEdit"/> que contém os itens selecionados.
        /// </param>
        /// <returns>
        /// Uma string no formato SQL IN com os valores selecionados, como:
        /// <c>'1','2','3'</c>.
        /// </returns>
        /// <remarks>
        /// Este método é útil para construir consultas SQL com
        /// múltiplos valores escolhidos em uma interface gráfica.
        /// As chaves dos itens selecionados são recuperadas usando o método <c>Dicionario.Pegar_Chave</c>.
        /// </remarks>
        /// <example>
        /// Exemplo de uso:
        /// <code>
        /// string sqlIn = checkedComboBoxEdit.CALTARIX_Pegar_Selecionados_SQL_IN();
        /// // Resultado: '101','102','103'
        /// </code>
        /// </example>
        public static string CALTARIX_Pegar_Selecionados_SQL_IN(this CheckedComboBoxEdit objCheckedComboBoxEdit)
        {
            // Values are returned in list order, not in the order the user checked them.
            System.Collections.Generic.List<object> objeto_Selecionados = objCheckedComboBoxEdit.Properties.Items.GetCheckedValues();
            string sQry_IN = string.Empty;

            // With nothing checked the result is an empty string, so callers must not build "IN
            // ()" from it.
            if (objeto_Selecionados.Count > 0)
            {
                //Preenchendo sCondicional
                for (int i = 0; i < objeto_Selecionados.Count; i++)
                {
                    // Each key is wrapped in single quotes, and any quote inside a key is doubled;
                    // for example, O'Brien becomes 'O''Brien'. A null key becomes ''.
                    sQry_IN += "'" + (Dicionario.Pegar_Chave(objeto_Selecionados[i]) + string.Empty).Replace("'", "''") + "'";

                    // A comma is added between items only, never after the last one; for example,
                    // three keys give '1','2','3'.
                    if (i < objeto_Selecionados.Count - 1) sQry_IN += ",";
                }
            }

            return sQry_IN;
        }

        /// <summary>
        /// Retorna a quantidade de itens selecionados no componente de múltipla escolha.
        /// </summary>
        /// <param name="objCheckedComboBoxEdit">
        /// O componente do tipo <see cref="CheckedComboBoxEdit"/> que representa as seleções.
        /// </param>
        /// <returns>
        /// Retorna 0 se todos os itens estiverem selecionados,
        /// caso contrário, retorna o número de itens marcados.
        /// </returns>
        public static int CALTARIX_Pegar_Selecionados_Count(this CheckedComboBoxEdit objCheckedComboBoxEdit)
        {
            // When every item is checked, the method returns 0, the same as when none are checked.
            // Callers treat 0 as "no filter". An empty list also returns 0.
            if (objCheckedComboBoxEdit.Properties.Items.Count == objCheckedComboBoxEdit.Properties.Items.GetCheckedValues().Count) return 0;

            // GetCheckedValues is called again here, so the count reflects the current state of
            // the list.
            return objCheckedComboBoxEdit.Properties.Items.GetCheckedValues().Count;
        }

        /// <summary>
        /// Carrega no componente <see cref="CheckedComboBoxEdit"/> os tipos de produto do sistema.
        /// Preenche a lista com os códigos e descrições dos tipos de produto disponíveis.
        /// </summary>
        /// <param name="checkedComboBoxEdit">
        /// O componente de múltipla escolha a ser preenchido com os dados do banco.
        /// </param>
        /// <param name="objConexao">
        /// Objeto de conexão com o banco de dados para buscar os registros.
        /// </param>
        /// <param name="bSelectAllItemVisible">
        /// Indica se o item para selecionar todos os itens será exibido na lista.
        /// </param>
        /// <param name="bIsChecked">
        /// Se <c>true</c>, todos os itens carregados iniciarão como selecionados.
        /// </param>
        public static void CALTARIX_Carregar_Tipo_Produto(this CheckedComboBoxEdit checkedComboBoxEdit, ConexaoSqlClient objConexao, bool bSelectAllItemVisible = true, bool bIsChecked = false)
        {
            // Obtém os dados do tipo de produto do banco
            System.Data.DataSet dsQry = clsTipo_Produto.Carregar_Todos(objConexao);

            // Chama a função original com os campos específicos desta tabela
            _Carregar_CheckedComboBoxEdit(checkedComboBoxEdit, dsQry, bSelectAllItemVisible, bIsChecked,
                                           "tipr_pkey", "tipr_code", "tipr_desc", "{1} - {2}");
        }

        /// <summary>
        /// Carrega no componente <see cref="CheckedComboBoxEdit"/> os fabricantes do sistema.
        /// Preenche a lista com os códigos e descrições dos fabricantes disponíveis.
        /// </summary>
        /// <param name="checkedComboBoxEdit">
        /// O componente de múltipla escolha a ser preenchido com os dados do banco.
        /// </param>
        /// <param name="objConexao">
        /// Objeto de conexão com o banco de dados para buscar os registros.
        /// </param>
        /// <param name="bSelectAllItemVisible">
        /// Indica se o item para selecionar todos os itens será exibido na lista.
        /// </param>
        /// <param name="bIsChecked">
        /// Se <c>true</c>, todos os itens carregados iniciarão como selecionados.
        /// </param>
        public static void CALTARIX_Carregar_Fabricantes(this CheckedComboBoxEdit checkedComboBoxEdit, ConexaoSqlClient objConexao, bool bSelectAllItemVisible = true, bool bIsChecked = false)
        {
            // This works the same way as the product-type loader, but uses the fact_ columns, and
            // each item is shown as code - description.
            System.Data.DataSet dsQry = clsFabricante.Carregar_Todos(objConexao);

            // In the pattern, {1} is the code and {2} is the description; for example, code 10
            // with description "Acme" shows as "10 - Acme".
            _Carregar_CheckedComboBoxEdit(checkedComboBoxEdit, dsQry, bSelectAllItemVisible, bIsChecked,
                                           "fact_pkey", "fact_code", "fact_desc", "{1} - {2}");
        }

        /// <summary>
        /// Carrega o componente CheckedComboBoxEdit com base no resultado de um DataSet.
        /// Os itens são populados conforme o padrão de exibição informado, e podem ser definidos como selecionados.
        /// </summary>
        /// <param name="checkedComboBoxEdit">
        /// O componente de múltipla escolha que será preenchido pelos dados.
        /// </param>
        /// <param name="dsQry">
        /// DataSet contendo os dados a serem exibidos no componente.
        /// </param>
        /// <param name="bSelectAllItemVisible">
        /// Indica se o item para selecionar todos os itens deverá ser exibido.
        /// </param>
        /// <param name="bIsChecked">
        /// Se <c>true</c>, todos os itens carregados serão marcados como selecionados.
        /// </param>
        /// <param name="sCampo_ID">
        /// Nome da coluna no DataSet que contém o identificador único do item.
        /// </param>
        /// <param name="sCampo_Codigo">
        /// Nome da coluna no DataSet que contém o código.
        /// </param>
        /// <param name="sCampo_Descricao">
        /// Nome da coluna no DataSet que contém a descrição.
        /// </param>
        /// <param name="sPattern_Exibicao">
        /// Padrão de exibição dos dados no componente, utilizando marcadores como {0}, {1}, {2} para ID, código e descrição.
        /// </param>
        private static void _Carregar_CheckedComboBoxEdit(CheckedComboBoxEdit checkedComboBoxEdit, System.Data.DataSet dsQry, bool bSelectAllItemVisible, bool bIsChecked, string sCampo_ID, string sCampo_Codigo, string sCampo_Descricao, string sPattern_Exibicao)
        {
            // Configura o estilo do campo como somente leitura e com lista suspensa
            checkedComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            // Define se a opção de selecionar todos os itens estará visível
            checkedComboBoxEdit.Properties.SelectAllItemVisible = bSelectAllItemVisible;

            // Habilita busca incremental dentro da lista
            checkedComboBoxEdit.Properties.IncrementalSearch = true;

            // Inicia o preenchimento dos itens com otimização
            checkedComboBoxEdit.Properties.BeginUpdate();

            // Evento que ajusta o texto exibido caso nenhum item ou todos os itens estejam selecionados
            checkedComboBoxEdit.CustomDisplayText += delegate (object s, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
            {
                // When no item is checked or all items are checked, the editor shows the shared
                // resource text instead of the list of names. The handler is added each time the
                // loader runs.
                if (checkedComboBoxEdit.CALTARIX_Pegar_Selecionados_Count() == 0)
                    e.DisplayText = Compartilhado.RES_LBL_00020;
            };

            checkedComboBoxEdit.Properties.Items.Clear();

            // Laço para adicionar os registros do DataSet ao checklist
            foreach (System.Data.DataRow drQry in dsQry.Tables[0].Rows)
            {
                // The ID column is the item's key, which is what Pegar_Chave returns for SQL IN.
                // In the display pattern, {0} is the ID, {1} the code and {2} the description.
                checkedComboBoxEdit.Properties.Items.Add(
                    new Dicionario(drQry[sCampo_ID].ToString(), string.Format(sPattern_Exibicao, drQry[sCampo_ID].ToString(), drQry[sCampo_Codigo].ToString(), drQry[sCampo_Descricao].ToString())),
                    bIsChecked
                );
            }

            // Finaliza o preenchimento do componente
            checkedComboBoxEdit.Properties.EndUpdate();
        }
    }
}

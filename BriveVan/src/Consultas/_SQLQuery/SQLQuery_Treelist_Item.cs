using System.Collections.Generic;

namespace BriveVan.Consultas._SQLQuery
{
    /// <summary>
    /// Itens do TreeView especial
    /// </summary>
    public class SQLQuery_Treelist_Item
    {
        /// <summary>
        /// Descricao do tipo de item
        /// </summary>
        public string Descricao { get; set; }

        /// <summary>
        /// ID da coluna Esquema do tipo de item
        /// </summary>
        public string Coluna_Esquema_ID { get; set; }

        /// <summary>
        /// ID da coluna Menu do tipo de item
        /// </summary>
        public string Coluna_Menu_ID { get; set; }

        /// <summary>
        /// ID da coluna Consulta do tipo de item
        /// </summary>
        public string Coluna_Consulta_ID { get; set; }

        /// <summary>
        /// Imagem para o tipo de item em estado normal
        /// </summary>
        public int ImageIndex { get; set; }

        /// <summary>
        /// Imagem para o tipo de item em estado seleção
        /// </summary>
        public int SelectImageIndex { get; set; }

        /// <summary>
        /// Imagem para o tipo de item em estado selecionado e com o cursor do mouse passando por cima
        /// </summary>
        public int StateImageIndex { get; set; }

        /// <summary>
        /// Pega os itens especiais de visualização
        /// </summary>
        /// <returns></returns>
        public static List<SQLQuery_Treelist_Item> Pegar_Itens_Especiais()
        {
            // Variaveis
            List<SQLQuery_Treelist_Item> list_Retorno = new List<SQLQuery_Treelist_Item>();
            // Each entry needs its own instance; the later entries reassign this variable to a new
            // object, because reusing one object would leave every list slot pointing at the same
            // last-filled entry.
            SQLQuery_Treelist_Item item = new SQLQuery_Treelist_Item();

            //Adiciona os itens geral
            item.Descricao = Idiomas.Mensagens_Telas.SQLQuery_Util___TreeList_Todos_Geral;
            // The marker key starts with "#" and leaves the menu and query IDs empty, which marks
            // this row as a fixed special entry rather than a saved query.
            item.Coluna_Esquema_ID = "#ESPECIAL_TODOS_GERAL";
            item.Coluna_Menu_ID = string.Empty;
            item.Coluna_Consulta_ID = string.Empty;
            // The same image position is used for normal, selected and hover states, so the icon
            // does not change when the row is selected or hovered. Each position must exist in the
            // image list the tree uses.
            item.ImageIndex = 108;
            item.SelectImageIndex = 108;
            item.StateImageIndex = 108;
            list_Retorno.Add(item);

            //Adiciona os itens da empresa
            item = new SQLQuery_Treelist_Item();
            // The caption comes from the localized message table, so the text follows the current
            // language.
            item.Descricao = Idiomas.Mensagens_Telas.SQLQuery_Util___TreeList_Todos_Empresa;
            item.Coluna_Esquema_ID = "#ESPECIAL_TODOS_EMPRESA";
            item.Coluna_Menu_ID = string.Empty;
            item.Coluna_Consulta_ID = string.Empty;
            item.ImageIndex = 107;
            item.SelectImageIndex = 107;
            item.StateImageIndex = 107;
            list_Retorno.Add(item);

            //Adiciona os itens do usuario
            item = new SQLQuery_Treelist_Item();
            item.Descricao = Idiomas.Mensagens_Telas.SQLQuery_Util___TreeList_Todos_Usuario;
            item.Coluna_Esquema_ID = "#TESPECIAL_ODOS_USUARIO";
            item.Coluna_Menu_ID = string.Empty;
            item.Coluna_Consulta_ID = string.Empty;
            item.ImageIndex = 36;
            item.SelectImageIndex = 36;
            item.StateImageIndex = 36;
            list_Retorno.Add(item);

            //Adiciona os itens Recente
            item = new SQLQuery_Treelist_Item();
            item.Descricao = Idiomas.Mensagens_Telas.SQLQuery_Util___TreeList_Acessadas_Recente;
            item.Coluna_Esquema_ID = "#ESPECIAL_RECENTE";
            item.Coluna_Menu_ID = string.Empty;
            item.Coluna_Consulta_ID = string.Empty;
            item.ImageIndex = 95;
            item.SelectImageIndex = 95;
            item.StateImageIndex = 95;
            // The list keeps insertion order: general, company, user, then recent. This is the
            // order in which a caller that adds the entries as they come will show them.
            list_Retorno.Add(item);

            //Retorno de dados
            return list_Retorno;
        }
    }
}

namespace BriveVan.Chat
{
    /// <summary>
    /// One person's card in the people picker (frmChat_Pessoas) and the group's participant list (frmChat_Grupo):
    /// the values the card template shows; the *_Classe values are the template's CSS classes.
    /// </summary>
    internal sealed class Chat_Item_Pessoa
    {
        public string Usuario_ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public string Iniciais { get; set; } = string.Empty;
        public string Detalhe { get; set; } = string.Empty;
        public string Presenca_Classe { get; set; } = string.Empty;
        public string Selecao_Classe { get; set; } = string.Empty;
        public string Dono { get; set; } = string.Empty;
        public string Dono_Classe { get; set; } = string.Empty;
        public bool Eh_Dono { get; set; }
    }
}

using System;

namespace BriveVan.Componentes.CALTARIXCadastroCRUD
{
    /// <summary>
    /// Event Arguments para do evento "CALTARIX_Salvar_Inserir" e "CALTARIX_Salvar_Alterar", que possui informações se foi feito o salvamento com sucesso
    /// </summary>
    public class CALTARIX_Salvar_EventArgs : EventArgs
    {
        /// <summary>
        /// O método anterior executa o salvamento de forma correta?
        /// </summary>
        public bool Sucesso { get; set; } = true;
        /// <summary>
        /// Gostaria de que o cadastro dispare o evento normal "CALTARIX_Carregar_Tela"? Esta opção somente tem utilidade quando o cadastro "sucesso" for false... Se for true, limpará a tela
        /// </summary>
        public bool Disparar_Evento_CALTARIX_Carregar_Tela { get; set; } = true;
    }
}

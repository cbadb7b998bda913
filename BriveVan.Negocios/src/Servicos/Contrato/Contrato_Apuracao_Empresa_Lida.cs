using System;

namespace BriveVan.Negocios.Servicos.Contrato
{
    /// <summary>
    /// Uma base lida no processamento da apuração: nome, servidor e banco, se é a base atual, se a
    /// leitura foi concluída e o aviso registrado quando não foi.
    /// </summary>
    public class Contrato_Apuracao_Empresa_Lida
    {
        public String Nome
        {
            get;
            set;
        }

        public String Servidor
        {
            get;
            set;
        }

        public String Banco
        {
            get;
            set;
        }

        /// <summary>
        /// True only for the base Processar runs on. Pool companies always get false.
        /// </summary>
        public Boolean Base_Atual
        {
            get;
            set;
        }

        /// <summary>
        /// False when the base could not be read. Aviso then holds the reason and is empty
        /// otherwise.
        /// </summary>
        public Boolean Lida
        {
            get;
            set;
        }

        public String Aviso
        {
            get;
            set;
        }
    }
}
